/*
 * String search condition that adds a maximum Length, which is passed to EntityValidator for every
 * operator except the two LIKE forms.
 */
namespace TORMETO.BaseFramework.Common
{
    /// <summary>
    /// 検索条件を格納するクラス（文字列）
    /// </summary>
    public class BEConditionString : BEConditionParameter<string>
    {
        /// <summary>
        /// 項目の長さを取得/設定
        /// </summary>
        public int Length { get; }

        /// <summary>
        /// 項目を初期化します。
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="length"></param>
        public BEConditionString(string caption, int length) : base(caption)
        {
            this.Length = length;
        }

        /// <summary>
        /// 値のチェックを行います。
        /// </summary>
        /// <param name="value"></param>
        protected override void ValidateValue(string value)
        {
            // 値がnullでないかチェックします。
            EntityValidator.CheckNull(value, Caption, value);
            // 値が空でないかチェックします。
            EntityValidator.CheckEmpty(value, Caption, value);

            // 長さをチェックします。
            if (Operator != WhereQueryOperator.Like && Operator != WhereQueryOperator.LikeMatchForward)
            {
                // LIKE patterns skip this length check, so text longer than Length is not limited
                // here, while the null and empty checks above still apply.
                EntityValidator.CheckLength(value, Length, Caption, value);
            }
        }
    }
}
