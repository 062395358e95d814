using TORMETO.BaseFramework.Common;
                
namespace TORMETO.BaseFramework
{                               
    /// <summary>
    /// 祝日規則・対象日付方式
    /// </summary>
    public enum HolidayRuleDateType
    {
        /// <summary>
        /// 日付指定
        /// </summary>
        Day = 0,
        /// <summary>
        /// 週＋曜日をもって指定
        /// </summary>
        Week = 1,
        /// <summary>
        /// 春分の日を特別に求める
        /// </summary>
        AutoSpring = 2,
        /// <summary>
        /// 秋分の日を特別に求める
        /// </summary>
        AutoAutumn = 3,
        /// <summary>
        /// 振替休日を特別に求める
        /// </summary>
        AutoSubstitute = 4,
        /// <summary>
        /// 国民の休日を特別に求める
        /// </summary>
        AutoNational = 5
    }
}
