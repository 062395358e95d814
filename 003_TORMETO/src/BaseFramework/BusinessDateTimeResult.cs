namespace TORMETO.BaseFramework
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// 時刻についてのビジネス結果情報を保持するビジネスエンティティを表します。
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class BusinessDateTimeResult : BusinessResult
    {
        /// <summary>
        /// 時刻を取得、または設定します。
        /// </summary>
        /// <value>The value.</value>
        public DateTime BusinessValue { get; set; }

        /// <summary>
        /// <see cref="BusinessDateTimeResult"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BusinessDateTimeResult()
        {
        }
    }
}
