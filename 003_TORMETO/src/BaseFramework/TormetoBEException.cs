using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <para>ビジネスエンティティに対する不正な入力に関する例外です。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEException : TormetoException
    {
        /// <summary>
        /// 例外が発生した対象項目
        /// </summary>
        private string m_Target;

        /// <summary>
        /// 任意のオブジェクトへの参照
        /// </summary>
        private object m_Tag;

        #region コンストラクタ

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        public TormetoBEException() : base() { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        public TormetoBEException(string message) : base(message) { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="target">対象項目</param>
        /// <param name="message">説明文</param>
        /// <param name="tag">任意のオブジェクト</param>
        public TormetoBEException(string target, string message, object tag) : base(message)
        {
            // Target and Tag are set only by this constructor. All the other constructors leave
            // them null.
            this.m_Target = target;
            this.m_Tag = tag;
        }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoBEException(string message, EventLogEntryType type) : base(message, type) { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        public TormetoBEException(string message, Exception exp) : base(message, exp) { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoBEException(string message, Exception exp, EventLogEntryType type) : base(message, exp, type) { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="info">情報を格納したSerializationInfo。</param>
        /// <param name="context">コンテキスト情報。</param>
        protected TormetoBEException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The keys Target and Tag must match the names written in GetObjectData. A derived
            // class adds its own keys next to these.
            if (null != info)
            {
                this.m_Target = info.GetString("Target");
                // Tag is read back as object, so whatever was stored must itself be serializable
                // for the round trip to work.
                this.m_Tag = info.GetValue("Tag", typeof(object));
            }
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// <para>例外が発生した対象項目を取得する。</para>
        /// </summary>
        public string Target
        {
            get { return this.m_Target; }
        }

        /// <summary>
        /// <para>任意のオブジェクトを取得する。</para>
        /// </summary>
        public object Tag
        {
            get { return this.m_Tag; }
        }

        /// <summary>
        /// <para>シリアル化オブジェクトに情報を格納する。</para>
        /// </summary>
        /// <param name="info">シリアル化に必要なデータを格納したオブジェクト</param>
        /// <param name="context">コンテキスト情報（ストリーム等）</param>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (null != info)
            {
                // AddValue is called before base.GetObjectData. A derived override adds its values
                // first and then calls this method, so all the keys end up in one info.
                info.AddValue("Target", this.Target);
                info.AddValue("Tag", this.Tag);
            }
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// <para>オブジェクトの文字列表現を取得する。</para>
        /// </summary>
        public override string ToString()
        {
            // ToString is overridden to show only Target and Tag. The message and stack trace that
            // Exception.ToString would give are not included.
            return string.Format("対象項目={0} 任意のオブジェクト={1}", this.Target, this.Tag);
        }

        #endregion メソッド
    }

    /// <summary>
    /// <para>範囲チェックに関する例外を表すクラス。</para>
    /// </summary>
    [Serializable]
    [Obsolete("TormetoOutOfRangeExceptionメソッドの利用は推奨されていません。代わりにPcaBERangeException<T>クラスを使用するようにしてください。")]
    public class TormetoOutOfRangeException : TormetoBEException
    {
        #region コンストラクタ

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        public TormetoOutOfRangeException() : base() { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        public TormetoOutOfRangeException(string message) : base(message) { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoOutOfRangeException(string message, EventLogEntryType type) : base(message, type) { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        public TormetoOutOfRangeException(string message, Exception exp) : base(message, exp) { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoOutOfRangeException(string message, Exception exp, EventLogEntryType type) : base(message, exp, type) { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="info">情報を格納したSerializationInfo。</param>
        /// <param name="context">コンテキスト情報。</param>
        protected TormetoOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #endregion コンストラクタ
    }

    /// <summary>
    /// <para>長さに関する例外を表すクラス。</para>
    /// </summary>
    [Serializable]
    [Obsolete("TormetoLengthExceptionメソッドの利用は推奨されていません。代わりにPcaBEStringLengthExceptionクラスを使用するようにしてください。")]
    public class TormetoLengthException : TormetoBEException
    {
        #region コンストラクタ

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        public TormetoLengthException() : base() { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        public TormetoLengthException(string message) : base(message) { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoLengthException(string message, EventLogEntryType type) : base(message, type) { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        public TormetoLengthException(string message, Exception exp) : base(message, exp) { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">内部の例外（innerException）に指定する例外。</param>
        /// <param name="type">イベントログに記録する種類を示す、EventLogEntryType</param>
        public TormetoLengthException(string message, Exception exp, EventLogEntryType type) : base(message, exp, type) { }

        /// <summary>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        /// <param name="info">情報を格納したSerializationInfo。</param>
        /// <param name="context">コンテキスト情報。</param>
        protected TormetoLengthException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #endregion コンストラクタ
    }
}
