namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アドイン設定状態
    /// </summary>
    public enum AddinStatus
    {
        /// <summary>
        /// 使用不可能
        /// </summary>
        NotAvailable = 0,
        /// <summary>
        /// 使用可能
        /// </summary>
        Available = 1,
    }
}
