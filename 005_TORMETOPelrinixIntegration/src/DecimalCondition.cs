using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 小数抽出条件クラス
    /// </summary>
    [Serializable()]
    internal class DecimalCondition : ConditionBase<decimal>
    {
        /// <summary>
        /// Lower bound passed to CheckGreater when validating.
        /// </summary>
        public decimal MinValue;

        public decimal MaxValue;

        /// <summary>
        /// 小数基本プロパティ
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="caption"></param>
        public DecimalCondition(decimal min, decimal max, string caption)
            : base(caption, 0)
        {
            this.MinValue = min;
            this.MaxValue = max;
        }

        /// <summary>
        /// 小数値を検証する
        /// </summary>
        /// <param name="target"></param>
        /// <param name="throwOnError"></param>
        /// <param name="tag">検証結果メッセージに付与する</param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="caption">検証結果メッセージに付与するプロパティ名タグ</param>
        public static bool ValidateDecimal(decimal target, bool throwOnError, object tag, decimal min, decimal max, string caption)
        {
            // Both the lower-bound and upper-bound checks are run through ValidateItemHelper.
            return ValidateItemHelper(
                throwOnError,
                () => EntityValidator.CheckGreater(target, min, caption, tag),
                () => EntityValidator.CheckLessThan(target, max, caption, tag));
        }

        /// <summary>
        /// 検証
        /// </summary>
        /// <param name="target"></param>
        /// <param name="caption"></param>
        protected override void ValidateValue(decimal target, string caption)
        {
            // Throws on failure so that Validate can catch it and collect the message.
            ValidateDecimal(target, true, target, MinValue, MaxValue, caption);
        }
    }
}
