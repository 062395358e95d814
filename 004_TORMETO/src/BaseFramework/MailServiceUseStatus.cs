namespace TORMETO.BaseFramework
{
    /// <summary>
    /// メール使用状況
    /// </summary>
    public enum MailServiceUseStatus
    {
        /// <summary>
        /// メール使用可
        /// </summary>
        [EnumFieldText("有効")]
        Enabled = 0,
        /// <summary>
        /// メール使用不可
        /// </summary>
        [EnumFieldText("無効")]
        Disabled = 1,
    }
}
