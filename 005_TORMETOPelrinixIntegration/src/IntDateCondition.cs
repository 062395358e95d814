/*
 * A date condition over IntDate, with int-typed accessors that convert to and from the IntDate
 * held by ConditionBase.
 */
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 年月日抽出条件クラス
    /// </summary>
    [System.Serializable()]
    internal class IntDateCondition : ConditionBase<IntDate>
    {
        /// <summary>
        /// 年月日抽出条件プロパティ（単体指定）
        /// </summary>
        public int Single_Int
        {
            get
            {
                return (int)base.Single;
            }
            set
            {
                // A value that ValidateTool.ValidateIntDate rejects is stored as IntDate.Empty,
                // but the base setter still marks Single as specified, so Validate treats it as an
                // Equal condition on the empty date.
                base.Single = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 年月日プロパティ（開始）
        /// </summary>
        public int From_Int
        {
            get
            {
                return (int)base.From;
            }
            set
            {
                // The same replacement applies to the lower bound, and To works the same way.
                base.From = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 年月日プロパティ（終了）
        /// </summary>
        public int To_Int
        {
            get
            {
                return (int)base.To;
            }
            set
            {
                base.To = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 年月日基本プロパティ
        /// </summary>
        /// <param name="caption"></param>
        public IntDateCondition(string caption)
            : base(caption, IntDate.Empty)
        {
        }
    }
}
