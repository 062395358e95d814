namespace TORMETO.BaseFramework
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// 型付きビジネスエンティティの処理結果を格納するためのクラスです。
    /// </summary>
    /// <typeparam name="T">ビジネスエンティティの型。</typeparam>
    [Serializable]
    [DebuggerStepThrough]
    public class BusinessEntityResult<T> : BusinessResult where T : class
    {
        /// <summary>
        /// T is restricted to reference types, so an absent target is null. The setter does not
        /// check the value.
        /// </summary>
        private T m_BETarget;

        /// <summary>
        /// 結果の処理データを取得、または設定します。
        /// </summary>
        /// <value>The target.</value>
        public T Target
        {
            get { return m_BETarget; }
            set { m_BETarget = value; }
        }

        /// <summary>
        /// <see cref="BusinessEntityResult{T}"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BusinessEntityResult()
        {
        }
    }
}
