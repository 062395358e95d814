/*
 * Keeps one shared logger that appends timestamped, level-tagged lines to a Shift_JIS text file.
 * LogFileOpen must run first to set the path and reset the counter. Write then counts the file's
 * lines on its first real use, adds one per later call, deletes the file once the count passes
 * 500000, and appends one truncated line. File.AppendAllText opens and closes the file on each
 * call, so LogFileClose has nothing to release.
 */
using System;
using System.IO;

using System.Text;                      // 文字コード  UTF-8  EncodingでShift_JISを指定できるようにする

namespace HSConv
{
    class C_LogOutPut
    {
        private static C_LogOutPut instance;

        // ログ記録文字数
        private const int LOG_REC_LEN = 256;
        private const int LOG_REC_MAX = 500000;

        // ログ出力ファイル名
        private string strFileName;

        // ログ出力件数
        private int intLogCount = 0;

        // ログ書き出しステータス
        private const int LV_INFO = 0;
        private const int LV_WARNING = 1;
        private const int LV_ERROR = 2;

        C_LogOutPut() {
        }

        public static C_LogOutPut Instance {
            get {
                // Creates the shared instance on first access; later reads return the same object,
                // so the path and count set through it are shared.
                if (instance == null) {
                    instance = new C_LogOutPut();
                }
                return instance;
            }
        }

        /// <summary>
        /// ログファイルオープン処理
        /// </summary>
        /// <returns></returns>
        public bool LogFileOpen(string strFName)
        {
            try
            {
                // Only stores the path and zeroes the count; no file is touched here, so a bad
                // path only shows up when Write fails.
                strFileName = strFName;
                intLogCount = 0;

                return true;

            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// ログファイルクローズ
        /// </summary>
        public void LogFileClose()
        {
            try
            {
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// ログの書き出し
        /// </summary>
        /// <param key="logStr">書き出しログデータ</param>
        public void Write(String logStr, int errLevel)
        {
            try
            {
                string strDtMin, ss, ostr;

                // logStr の内容を文字コード Shift_JIS ファイルに記録する
                Encoding encSJIS = Encoding.GetEncoding("shift_jis");

                // 記録した件数を計上する
                // はじめて呼ばれたときは 処理履歴ファイルより　記録件数をカウントする
                if (intLogCount == 0 )
                {
                    // If the file is missing, the count stays 0 and the next call takes this
                    // branch again. Starting empty, the first Write appends one line, the second
                    // reads that line and gets 1, and the third gets 2, so the count equals the
                    // lines written before the current one.
                    if (File.Exists(strFileName) == true)
                    {
                        string[] result1 = File.ReadAllLines(strFileName, encSJIS);
                        intLogCount = result1.Length;
                    }
                }
                else
                {
                    // 初回ではない場合は 履歴計上数をプラス１する
                    intLogCount += 1;
                }

                // 処理履歴の出力件数が最大値を超える場合は　処理履歴ファイルを削除する
                if (intLogCount > LOG_REC_MAX)
                {
                    // The whole file is dropped, not trimmed. The new line starts a fresh file,
                    // and because the count is back to 0, the next call recounts from that file.
                    File.Delete(strFileName);
                    intLogCount = 0;
                }

                // 現在の時刻を取得
                DateTime dt = DateTime.Now;
                // The two spaces make the timestamp 20 characters long.
                strDtMin = dt.ToString("yyyy/MM/dd  HH:mm:ss");

                // ログ出力ステータス
                switch (errLevel)
                {
                    case LV_INFO:
                        ss = "[INF]";
                        break;
                    case LV_WARNING:
                        ss = "[WAR]";
                        break;
                    case LV_ERROR:
                        ss = "[ERR]";
                        break;
                    // An unknown level is written as an information line.
                    default:
                        ss = "[INF]";
                        break;
                }

                // ログ記録文字数（制限あり）
                if (logStr.Length >= LOG_REC_LEN - 28)
                {
                    // Keeps 228 characters. With the 20-character timestamp, the 5-character tag
                    // and two spaces, a line is at most 255 characters before CRLF.
                    ostr = logStr.Substring(0, LOG_REC_LEN - 28);
                }
                else
                {
                    ostr = logStr;
                }

                // ログ出力文字列を作る
                string logText = strDtMin + " " + ss + " " + ostr;

                // A CRLF ending keeps one entry per line, so ReadAllLines in a later first call
                // counts entries correctly.
                logText += "\r\n";
                // ログファイルに書き出す
                File.AppendAllText(strFileName, logText, encSJIS);
            }
            catch (Exception ex)
            {
                // Any failure, such as a null message or an unusable path, is only printed to the
                // console. The line is lost and the caller is not told.
                Console.WriteLine(ex.Message);
            }
        }

    }
}
