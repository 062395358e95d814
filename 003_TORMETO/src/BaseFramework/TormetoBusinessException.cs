namespace TORMETO.BaseFramework
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// 業務処理レイヤで発生する例外クラス。
    /// </summary>
    public class TormetoBusinessException : TormetoException
    {
        /// <summary>
        /// 業務処理結果を取得します。
        /// </summary>
        public BusinessResult Result { get; private set; }

        /// <summary>
        /// <see cref="TormetoBusinessException" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="businessResult">業務処理結果。エラーメッセージが格納</param>
        public TormetoBusinessException(BusinessResult businessResult)
            : this(businessResult, null)
        {
        }

        /// <summary>
        /// <see cref="TormetoBusinessException" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="businessResult">エラーメッセージを含む業務結果。</param>
        /// <param name="innerException">入れ子になっていた例外。</param>
        public TormetoBusinessException(BusinessResult businessResult, Exception innerException)
            : base(businessResult != null ? businessResult.ErrorMessage : null, innerException)
        {
            // businessResult is required. The conditional in the base call only avoids a
            // NullReferenceException, so that this check can be the one that throws.
            if (businessResult == null)
            {
                throw new ArgumentNullException("businessResult");
            }

            // Result has a private setter, so it cannot change after construction.
            this.Result = businessResult;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TormetoBusinessException" /> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected TormetoBusinessException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
