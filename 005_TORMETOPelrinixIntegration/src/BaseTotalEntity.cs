namespace TORMETO.Pelrinix.Integration
{
    /// <summary>合計を求める方法を指定します。</summary>
    internal enum BaseTotalEntity
    {
        /// <summary>滞留フィールドの情報を採用して合計を求める場合と、</summary>
        TEntity,

        /// <summary>集計フィールドの情報を使って合計を求める場合</summary>
        ZEntity
    }
}
