using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <para>簡便な入力チェックの失敗に関係する例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoCPException : TormetoException
    {
        #region パブリックメソッド

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        public TormetoCPException() : this(null, EventLogEntryType.Warning)
        {

        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public TormetoCPException(string message) : this(message, EventLogEntryType.Warning)
        {

        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoCPException(string message, EventLogEntryType type)
            : base(message, type)
        {
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        public TormetoCPException(string message, Exception exp) : this(message, exp, EventLogEntryType.Warning)
        {

        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoCPException(string message, Exception exp, EventLogEntryType type)
            : base(message, exp, type)
        {
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="info">情報を格納したSerializationInfo。</param>
        /// <param name="context">コンテキスト情報。</param>
        protected TormetoCPException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #endregion パブリックメソッド
    }
}
