using TORMETO.BaseFramework.Common;
                
namespace TORMETO.BaseFramework
{                               
    /// <summary>
    /// 振替種別
    /// </summary>
    public enum HolidaySubstituteType
    {
        /// <summary>
        /// 特になし
        /// </summary>
        None = 0,
        /// <summary>
        /// 前日にずらす
        /// </summary>
        Previous = 1,
        /// <summary>
        /// 翌日にずらす
        /// </summary>
        Next = 2
    }
}
