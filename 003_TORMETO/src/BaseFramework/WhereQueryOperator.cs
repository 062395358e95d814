namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 検索条件の演算子
    /// </summary>
    /// <remarks>
    /// 1 つの意味に 1 つのメンバです。別の綴り (Invalid, NotSet, In, Between, BeginsWith など) は
    /// 使用しないでください (対応表は 003_TORMETO/NAMES.md)。
    /// </remarks>
    public enum WhereQueryOperator
    {
        /// <summary>指定なし (条件にしない)</summary>
        None = 0,
        /// <summary>一致</summary>
        Equal,
        /// <summary>不一致</summary>
        NotEqual,
        /// <summary>より大きい</summary>
        Greater,
        /// <summary>以上</summary>
        GreaterOrEqual,
        /// <summary>より小さい</summary>
        Less,
        /// <summary>以下</summary>
        LessOrEqual,
        /// <summary>コレクション一致 (IN)</summary>
        CollectionEqual,
        /// <summary>コレクション不一致 (NOT IN)</summary>
        CollectionNotEqual,
        /// <summary>範囲 (開始～終了)</summary>
        Range,
        /// <summary>あいまい検索 (部分一致)</summary>
        Like,
        /// <summary>前方一致</summary>
        LikeMatchForward,
    }
}
