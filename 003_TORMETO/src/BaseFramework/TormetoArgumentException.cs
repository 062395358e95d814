using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <para>プログラム作成上の障害に対する例外です。</para>
    /// <para>継承してさらに例外の階層を作っても構いません。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoArgumentException : TormetoException
    {
        #region コンストラクタ / デストラクタ

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        public TormetoArgumentException()
            : base()
        {
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        public TormetoArgumentException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoArgumentException(string message, EventLogEntryType type)
            : base(message, type)
        {
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        public TormetoArgumentException(string message, Exception exp) : base(message, exp)
        {
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoArgumentException(string message, Exception exp, EventLogEntryType type)
            : base(message, exp, type)
        {
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="info">情報を格納したSerializationInfo。</param>
        /// <param name="context">コンテキスト情報。</param>
        protected TormetoArgumentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion コンストラクタ / デストラクタ
    }
}
