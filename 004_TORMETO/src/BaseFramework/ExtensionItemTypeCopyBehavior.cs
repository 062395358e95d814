namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 拡張表示情報の定義有無が差異ある場合の両者の処置指示
    /// </summary>
    public enum ExtensionItemTypeCopyBehavior
    {
        /// <summary>
        /// 差異は無視する
        /// </summary>
        [EnumFieldText("コピーしない")]
        None = 0,
        /// <summary>
        /// コピー元の情報をコピーする
        /// </summary>
        [EnumFieldText("コピーする")]
        Copy = 1,
    }
}
