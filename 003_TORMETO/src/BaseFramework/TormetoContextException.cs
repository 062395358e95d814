using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <para>ビジネスロジックに関係する例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoContextException : TormetoException
    {
        #region パブリックメソッド

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        public TormetoContextException() : this(null, EventLogEntryType.Warning)
        {

        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public TormetoContextException(string message) : this(message, EventLogEntryType.Warning)
        {

        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoContextException(string message, EventLogEntryType type)
            : base(message, type)
        {
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        public TormetoContextException(string message, Exception exp) : this(message, exp, EventLogEntryType.Warning)
        {

        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoContextException(string message, Exception exp, EventLogEntryType type)
            : base(message, exp, type)
        {
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="info">情報を格納したSerializationInfo。</param>
        /// <param name="context">コンテキスト情報。</param>
        protected TormetoContextException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #endregion パブリックメソッド
    }
}
