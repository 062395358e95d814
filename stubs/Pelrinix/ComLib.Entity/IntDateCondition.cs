// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using TORMETO.BaseFramework;

namespace ComLib.Entity
{
    /// <summary>
    /// 日付抽出条件クラス。値は yyyyMMdd の整数で受け取る。
    /// </summary>
    [Serializable]
    public class IntDateCondition : ConditionBase<IntDate>
    {
        public IntDateCondition(string caption)
            : base(caption, IntDate.Empty)
        {
        }

        public IntDate Single
        {
            get { return SingleValue; }
        }

        public int Single_Int
        {
            get { return SingleValue; }
            set { SingleValue = value; }
        }

        public int From_Int
        {
            get { return FromValue; }
            set { FromValue = value; }
        }

        public int To_Int
        {
            get { return ToValue; }
            set { ToValue = value; }
        }

        /// <summary>
        /// 空の日付は可。それ以外は実在する日付であること。
        /// </summary>
        protected override void ValidateValue(IntDate target, string caption)
        {
            if (!target.IsEmpty() && !IntDate.Validate(target))
            {
                throw new TormetoBEException(string.Format("{0}に指定した値 {1} は、日付の形式として正しくありません。", caption, (int)target));
            }
        }
    }
}
