/*
 * Base exception of the framework, which can also record its message in the Windows event log. A
 * static constructor reads the event-log source name once from the server configuration. The
 * constructors that take an EventLogEntryType call WriteEventLog. WriteEventLog appends the
 * stack-trace line that called the outermost exception constructor. A missing configuration file,
 * a SecurityException, or a Win32Exception while writing is absorbed, so building the exception
 * does not fail on those.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Security;
using System.ComponentModel;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <para>PCAアプリケーション開発フレームワークの例外の基本クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoException : Exception
    {
        #region プライベート・メンバー

        /// <summary>
        /// <para>イベントログのソース名。</para>
        /// </summary>
        private static string s_LogSource;

        #endregion プライベート・メンバー

        #region コンストラクタ / デストラクタ

        /// <summary>
        /// <para>静的初期化を行います。</para>
        /// </summary>
        static TormetoException()
        {
            // Tries the non-web configuration first. Only a FileNotFoundException leads to the web
            // retry. If the retry also fails, s_LogSource stays null and WriteEventLog returns
            // without writing.
            try
            {
                LoadLogSource(false);
            }
            catch (FileNotFoundException)
            {
                // 構成ファイルが見つからない場合は、Web 環境として読み込みを試みる
                try
                {
                    LoadLogSource(true);
                }
                catch
                {
                    // ログソースを取得できなくても処理を継続する
                }
            }
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        public TormetoException() : base()
        {

        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        public TormetoException(string message) : base(message)
        {

        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoException(string message, EventLogEntryType type)
            : base(message)
        {
            // Only this overload and the one that also takes an inner exception write to the log.
            // A SecurityException raised while checking or writing is dropped, and the exception
            // is still built.
            try
            {
                WriteEventLog(message, type);
            }
            catch (SecurityException)
            {
                // 記録できなかっただけであるので、処理を継続する
            }
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        public TormetoException(string message, Exception exp) : base(message, exp)
        {
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoException(string message, Exception exp, EventLogEntryType type)
            : base(message, exp)
        {
            try
            {
                WriteEventLog(message, type);
            }
            catch (SecurityException)
            {
                // 記録できなかっただけであるので、処理を継続する
            }
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="info">情報を格納したSerializationInfo。</param>
        /// <param name="context">コンテキスト情報。</param>
        protected TormetoException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion コンストラクタ / デストラクタ

        #region プライベート・メソッド

        /// <summary>
        /// <para>サーバーの構成ファイルからログ　ソースを取り出す。</para>
        /// </summary>
        /// <param name="webEnvironment">Web 環境の構成ファイルを読み込むかどうか</param>
        private static void LoadLogSource(bool webEnvironment)
        {
            using (ApplicationConfigReader config = ApplicationConfigReader.FromServer(webEnvironment))
            {
                if (config != null)
                {
                    // The configured source name is used when present. The application ID is used
                    // only when the source is null or empty.
                    s_LogSource = config.EventLogSource;
                    // ソース名が与えられていない場合は、代わりに　アプリ　IDを使う
                    if (string.IsNullOrEmpty(s_LogSource))
                    {
                        s_LogSource = config.AppId;
                    }
                }
            }
        }
        #endregion プライベート・メソッド

        #region イベントログ

        /// <summary>
        /// <para>イベントログへメッセージの記録する。</para>
        /// </summary>
        private static void WriteEventLog(string message, EventLogEntryType type)
        {
            if (string.IsNullOrEmpty(s_LogSource) || string.IsNullOrEmpty(message))
            {
                return;
            }
            // A source that is not registered ends the call silently, and no attempt is made to
            // create it.
            if (!EventLog.SourceExists(s_LogSource))
            {
                // Win2k で、管理者の権限では無い場合に書き込もうとすると、
                // Source exists の中で System.Security.SecurityException 
                // が発生するため、ここで処理を終了する。
                return;
            }

            EventLog eventLog = new EventLog();
            // スタックトレースから、直接の呼び出し元のメソッドを取得する
            string methodFullName = GetDirectCallerMethod(Environment.StackTrace);

            eventLog.Source = s_LogSource;
            try
            {
                // The caller line is appended after a newline. When GetDirectCallerMethod finds no
                // caller it returns null, which string concatenation treats as empty, leaving the
                // message and a trailing newline.
                eventLog.WriteEntry(message + Environment.NewLine + methodFullName, type);
            }
            catch (Win32Exception)
            {
                // メッセージが長すぎる場合はログの書き込みはあきらめる
            }
        }

        /// <summary>
        /// <para>スタックトレースから、明示的なコンストラクタの呼び出しを解析し、直接の呼出しもとのメソッドを返す。</para>
        /// </summary>
        /// <param name="stackTrace">文字列で表現したスタックトレース</param>
        private static string GetDirectCallerMethod(string stackTrace)
        {
            // Splits into at most 100 pieces, with the last piece holding the rest of the trace
            // unsplit. CRLF line endings produce an empty piece between lines, which the loop
            // skips.
            string[] splited = stackTrace.Split(new char[] { '\r', '\n' },
                            100); // ユーザ定義の例外派生クラスが1つ追加されるごとにスタックが2行ずつ増える
            int ctorIndex = -1;
            bool inCtor = false;

            foreach (string line in splited)
            {
                // スタックトレースには空行がふくまれているため、
                // 次の行の判定処理が例外となる。ので継続
                if (line != null && line.Length == 0)
                {
                    continue;
                }

                // コンストラクタの行かどうか
                ctorIndex = line.IndexOf(".ctor(", StringComparison.Ordinal);

                // まだ、コンストラクタの呼出しをみつけていない
                if (!inCtor)
                {
                    // Lines before the first line containing ".ctor(" are ignored. After it, the
                    // first line without ".ctor(" is returned. For example, with frames
                    // get_StackTrace, WriteEventLog, TormetoException..ctor,
                    // TormetoBCException..ctor and then Foo.Save, the result is the Foo.Save line,
                    // including its leading "at". If no constructor line appears, or constructors
                    // run to the end, the method returns null.
                    if (0 <= ctorIndex)
                    {
                        inCtor = true;
                    }
                }
                else if (ctorIndex < 0)
                {
                    // 検索済みですでに条件に合うメソッドが見つかっている
                    return line;
                }
            }

            // 条件に合うメソッドが見つけられなかった
            return null;
        }

        #endregion イベントログ
    }
}
