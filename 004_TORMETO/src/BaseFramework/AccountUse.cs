namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 口座情報利用の定義
    /// </summary>
    public enum AccountUse
    {
        /// <summary>
        /// 有効
        /// </summary>
        [EnumFieldText("有効")]
        Valid = 0,
        /// <summary>
        /// 無効
        /// </summary>
        [EnumFieldText("無効")]
        Invalid = 1,
        /// <summary>
        /// 未設定
        /// </summary>
        [EnumFieldText("未設定")]
        NotSetting = 9,
    }
}
