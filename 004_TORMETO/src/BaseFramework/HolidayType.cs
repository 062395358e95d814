namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 休日種別
    /// </summary>
    public enum HolidayType
    {
        /// <summary>
        /// 休日
        /// </summary>
        Holiday = 0,
        /// <summary>
        /// 稼働日
        /// </summary>
        Workday = 1
    }
}
