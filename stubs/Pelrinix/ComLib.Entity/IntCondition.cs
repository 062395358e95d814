// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using TORMETO.BaseFramework;

namespace ComLib.Entity
{
    /// <summary>
    /// 整数抽出条件クラス（下限・上限つき）。DenIdCondition と DennoCondition の元。
    /// </summary>
    [Serializable]
    public abstract class IntCondition : ConditionBase<int>
    {
        private readonly int m_Min;
        private readonly int m_Max;

        protected IntCondition(int min, int max, string caption)
            : base(caption, 0)
        {
            this.m_Min = min;
            this.m_Max = max;
        }

        public int Single
        {
            get { return SingleValue; }
            set { SingleValue = value; }
        }

        public int From
        {
            get { return FromValue; }
            set { FromValue = value; }
        }

        public int To
        {
            get { return ToValue; }
            set { ToValue = value; }
        }

        protected override void ValidateValue(int target, string caption)
        {
            ValidateItemHelper(true, () =>
            {
                EntityValidator.CheckGreater(target, m_Min, caption, target);
                EntityValidator.CheckLessThan(target, m_Max, caption, target);
            });
        }
    }

    /// <summary>
    /// 伝票ID抽出条件クラス
    /// </summary>
    [Serializable]
    public class DenIdCondition : IntCondition
    {
        public DenIdCondition(int min, int max, string caption)
            : base(min, max, caption)
        {
        }
    }

    /// <summary>
    /// 伝票No抽出条件クラス（1～99999999）
    /// </summary>
    [Serializable]
    public class DennoCondition : IntCondition
    {
        public DennoCondition(string caption)
            : base(1, 99999999, caption)
        {
        }
    }
}
