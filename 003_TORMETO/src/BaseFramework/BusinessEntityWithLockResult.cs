namespace TORMETO.BaseFramework
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// ビジネス処理結果を格納するクラスです。
    /// ビジネスエンティティをコンテンツとして持ち、さらに他ユーザによるロックの状態がセットされています。
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class BusinessEntityWithLockResult<T> : BusinessEntityResult<T> where T : class
    {
        /// <summary>
        /// ExclusiveRecord and IsRepeatedLock are set separately. Neither is derived from the
        /// other, so callers must fill both.
        /// </summary>
        private BEExclusiveRecord m_BEExclusiveRecord;

        /// <summary>
        /// 排他エンティティを取得、または設定します。
        /// </summary>
        public BEExclusiveRecord ExclusiveRecord
        {
            get { return m_BEExclusiveRecord; }
            set { m_BEExclusiveRecord = value; }
        }

        /// <summary>
        /// 現在のユーザによるレコードロックか否か。
        /// Nullable かつ false の場合は、他のユーザによるレコードロック。
        /// </summary>
        public Boolean? IsRepeatedLock { get; set; }

        /// <summary>
        /// <see cref="BusinessEntityWithLockResult{T}"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BusinessEntityWithLockResult()
        {
        }
    }
}
