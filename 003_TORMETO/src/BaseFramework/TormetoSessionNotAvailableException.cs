namespace TORMETO.BaseFramework
{
    using System;
    using System.Runtime.Serialization;
    using System.Diagnostics;

    /// <summary>
    /// プログラムの復帰可能なエラーを表す例外クラスです。
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    public class TormetoSessionNotAvailableException : TormetoException
    {
        /// <summary>
        /// 内部の例外を取得します。
        /// </summary>
        public new Exception InnerException { get; private set; }

        /// <summary>
        /// アプリケーション終了を利用者に促すか否かを取得および、設定します。
        /// </summary>
        public bool IsApplicationExited { get; set; }

        /// <summary>
        /// <see cref="TormetoSessionNotAvailableException" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public TormetoSessionNotAvailableException()
            : base()
        {
        }

        /// <summary>
        /// エラーメッセージを指定して、<see cref="TormetoSessionNotAvailableException" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        public TormetoSessionNotAvailableException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// エラーメッセージおよび、入れ子になっている致命的な例外を表す例外の参照を指定して、
        /// <see cref="TormetoSessionNotAvailableException" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="message">エラーメッセージ。</param>
        /// <param name="exp">入れ子になっている致命的な例外を表す。</param>
        public TormetoSessionNotAvailableException(string message, Exception exp)
            : base(message)
        {
            // exp is not passed to the base constructor. It is kept in this class's own
            // InnerException, which hides Exception.InnerException. Code that reads InnerException
            // through an Exception reference gets the base property, not exp. Use a reference of
            // this type to reach the stored exception.
            this.InnerException = exp;
        }

        /// <summary>
        /// 直列化されたデータを使用して、<see cref="TormetoSessionNotAvailableException" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        protected TormetoSessionNotAvailableException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
