/*
 * Integer search condition whose optional MinValue and MaxValue are checked, through
 * EntityValidator, against every value that the base Validate selects for the current operator.
 */
namespace TORMETO.BaseFramework.Common
{
    /// <summary>
    /// 検索条件を格納するクラス（整数）
    /// </summary>
    public class BEConditionInt : BEConditionParameter<int>
    {
        /// <summary>
        /// 項目の最小値を取得/設定
        /// </summary>
        public int? MinValue { get; }

        /// <summary>
        /// 項目の最大値を取得/設定
        /// </summary>
        public int? MaxValue { get; }

        /// <summary>
        /// 項目を初期化します。
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        public BEConditionInt(string caption, int? minValue = null, int? maxValue = null) : base(caption)
        {
            // Bounds are fixed at construction, and leaving one null skips its check.
            this.MinValue = minValue;
            this.MaxValue = maxValue;
        }

        /// <summary>
        /// 値のチェックを行います。
        /// </summary>
        /// <param name="value"></param>
        protected override void ValidateValue(int value)
        {
            EntityValidator.CheckNull(value, Caption, value);

            // 最大値のチェック
            if (MaxValue.HasValue)
            {
                // For SetBetween(5, 20) with MaxValue 10, both 5 and 20 go through this call
                // separately, so bounds apply to each element and never to the range as a pair.
                EntityValidator.CheckLessThan(value, MaxValue.Value, Caption, value);
            }
            // 最小値のチェック
            if (MinValue.HasValue)
            {
                EntityValidator.CheckGreater(value, MinValue.Value, Caption, value);
            }
        }
    }
}
