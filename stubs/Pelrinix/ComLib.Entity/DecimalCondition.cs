// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using TORMETO.BaseFramework;

namespace ComLib.Entity
{
    /// <summary>
    /// 数値抽出条件クラス（下限・上限つき）
    /// </summary>
    [Serializable]
    public class DecimalCondition : ConditionBase<decimal>
    {
        private readonly decimal m_Min;
        private readonly decimal m_Max;

        public DecimalCondition(decimal min, decimal max, string caption)
            : base(caption, decimal.Zero)
        {
            this.m_Min = min;
            this.m_Max = max;
        }

        public decimal Single
        {
            get { return SingleValue; }
            set { SingleValue = value; }
        }

        public decimal From
        {
            get { return FromValue; }
            set { FromValue = value; }
        }

        public decimal To
        {
            get { return ToValue; }
            set { ToValue = value; }
        }

        protected override void ValidateValue(decimal target, string caption)
        {
            ValidateItemHelper(true, () =>
            {
                EntityValidator.CheckGreater(target, m_Min, caption, target);
                EntityValidator.CheckLessThan(target, m_Max, caption, target);
            });
        }
    }
}
