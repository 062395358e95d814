/*
 * Runs the converter as a Windows Forms application after several start-up guards, and defines a
 * plain holder for per-conversion settings. Main briefly takes and releases the HSSET mutex to
 * check that program is not running, then holds the HSConv mutex until the form closes, so a
 * second copy stops with a message. It stores the command-line arguments and current directory in
 * the C_DataManager singleton, refuses to start while any POS_RUN.TXT exists under that directory,
 * and then runs the main form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;

using System.Data.SQLite;

namespace HSConv
{
    /// <summary>
    /// Settings holder: the constructor copies FNMH2, lDay, lDayF and intClassCount into the four
    /// fields in that order, and the properties read and write them with no checks.
    /// </summary>
    class C_ConvMst
    {
        string fileNameHead2;   // 変換時のFileHead2
        bool lastDateOnly;      // ActIDに最終日を使用するか？
        int lastDateFIdx;       // 最終日を使用するFieldIndex

        int idx;                // 件数情報(n件目)

        public C_ConvMst(string FNMH2, bool lDay, int lDayF, int intClassCount)
        {
            fileNameHead2 = FNMH2;
            lastDateOnly = lDay;
            lastDateFIdx = lDayF;

            idx = intClassCount;
        }

        public string FileNameHead2
        {
            get { return fileNameHead2; }
            set { fileNameHead2 = value; }
        }


        public int LastDateFIdx
        {
            get { return lastDateFIdx; }
            set { lastDateFIdx = value; }
        }


        public bool LastDateOnly
        {
            get { return lastDateOnly; }
            set { lastDateOnly = value; }
        }

        public int Idx
        {
            get { return idx; }
            set { idx = value; }
        }
    }

    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //本クラスのインスタンスを取得する
            C_DataManager Inst = C_DataManager.Instance;

            // 二重起動チェック
            const string mutexName = "HSSET";
            // Passing false opens or creates the named mutex without owning it; ownership comes
            // only from the zero-timeout WaitOne below, which returns false at once if another
            // process holds it.
            Mutex mutex = new Mutex(false, mutexName);
            bool hasHandle = false;
            try
            {
                hasHandle = mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException)
            {
                // An abandoned mutex means its holder exited without releasing it; the wait still
                // grants ownership, so it counts as acquired.
                hasHandle = true;
            }

            if (!hasHandle)
            {
                MessageBox.Show("既にプログラムが起動しています。HSSet");
                return;
            }
            else
            {
                 if (hasHandle) mutex.ReleaseMutex();
                mutex.Close();
                // 二重起動チェック
                const string mutexName2 = "HSConv";
                Mutex mutexConv = new Mutex(false, mutexName2);
                bool hasHandle2 = false;
                try
                {
                    try
                    {
                        // This mutex stays owned for the whole run, and the finally block frees it
                        // on every return path, including the early ones below.
                        hasHandle2 = mutexConv.WaitOne(0, false);
                    }
                    catch (AbandonedMutexException)
                    {
                        hasHandle2 = true;
                    }

                    if (!hasHandle2)
                    {
                        MessageBox.Show("既にプログラムが起動しています。HSConv");
                        return;
                    }
                    else
                    {
                        // オプション取得
                        string[] CmdArgs = Environment.GetCommandLineArgs();
                        // アプリケーションのパスを取得
                        string cdir = System.Environment.CurrentDirectory;
                        // Stored before the POS_RUN.TXT check because the search reads Inst.CDir
                        // from the singleton.
                        Inst.CmdArgs = CmdArgs;
                        Inst.CDir = cdir;


                        // ファイル出力側が終了されていない場合は起動しない
                        IEnumerable<string> files = System.IO.Directory.EnumerateFiles(Inst.CDir, "POS_RUN.TXT", SearchOption.AllDirectories);
                        bool IsStart = false;
                        // EnumerateFiles yields lazily, so breaking on the first match ends the
                        // recursive search as soon as one POS_RUN.TXT is found.
                        foreach (string fi in files)                                     
                        {
                            IsStart = true;
                            break;                                        
                        }
                        if (IsStart == true)
                        {
                            //自動モードの場合
                            if (Inst.IsAUTOMODE == true)
                            {
                                C_LogOutPut Log = C_LogOutPut.Instance;
                                // LOGフォルダが無い場合は作る
                                string LogPath = Inst.CDir + "\\LOG";
                                Directory.CreateDirectory(LogPath);
                                // In automatic mode the refusal goes to this log, framed by start
                                // and end lines carrying the assembly version, instead of a
                                // dialog.
                                Log.LogFileOpen(LogPath + "\\HSConv.log");

                                System.Reflection.Assembly myAssembly = Assembly.GetExecutingAssembly();
                                System.Version version = myAssembly.GetName().Version;

                                Log.Write(String.Format("********* HSConv.exe 起動 {0}", version), stdLSLog.LOG_INFO);
                                Log.Write("ファイル出力中のため連携できません。しばらくたってから起動してください", stdLSLog.LOG_ERROR);
                                Log.Write("********* HSConv.exe 終了", stdLSLog.LOG_INFO);
                                Log.LogFileClose();
                            }
                            else
                            {
                                // ファイル出力側が終了していない場合はメッセージを出力して終了する
                                MessageBox.Show("ファイル出力中のため連携できません。しばらくたってから起動してください");
                            }
                            return;
                        }


                        // This must run before any window is created in the process, so it comes
                        // before the main form is constructed.
                        Application.SetCompatibleTextRenderingDefault(false);
                        // A form whose settings check failed has closed itself in its
                        // constructor and is already disposed: there is nothing to run then.
                        F_HSConvMain mainForm = new F_HSConvMain();
                        if (!mainForm.IsDisposed)
                            Application.Run(mainForm);
                    }
                }
                finally
                {
                     // ReleaseMutex throws if the calling thread does not own the mutex, hence the
                     // guard for the case where WaitOne returned false.
                     if (hasHandle2) mutexConv.ReleaseMutex();
                    mutexConv.Close();
                }
            }
        }
    }
}
