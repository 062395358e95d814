using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 日付抽出条件クラス
    /// </summary>
    [Serializable()]
    internal class DateTimeCondition : ConditionBase<DateTime>
    {
        /// <summary>
        /// 年月日基本プロパティ
        /// </summary>
        /// <param name="caption"></param>
        public DateTimeCondition(string caption)
            : base(caption, DateTime.MinValue)
        {
        }
    }
}
