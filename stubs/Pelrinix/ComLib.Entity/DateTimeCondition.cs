// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;

namespace ComLib.Entity
{
    /// <summary>
    /// 日時抽出条件クラス（入力期間など）
    /// </summary>
    [Serializable]
    public class DateTimeCondition : ConditionBase<DateTime>
    {
        public DateTimeCondition(string caption)
            : base(caption, DateTime.MinValue)
        {
        }

        public DateTime Single
        {
            get { return SingleValue; }
        }

        public DateTime From
        {
            get { return FromValue; }
            set { FromValue = value; }
        }

        public DateTime To
        {
            get { return ToValue; }
            set { ToValue = value; }
        }
    }
}
