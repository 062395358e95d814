namespace TORMETO.BaseFramework
{
    /// <summary>
    /// エディション設定状態
    /// </summary>
    public enum EditionStatus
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
