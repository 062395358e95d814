/*
 * Search condition for a DateTime column with optional bounds: Validate in the base class routes
 * Value, or each Collection element, through ValidateValue here, which passes the value, Caption
 * and any set bounds to EntityValidator.
 */
using System;

namespace TORMETO.BaseFramework.Common
{
    public class BEConditionDateTime : BEConditionParameter<DateTime>
    {
        /// <summary>
        /// 項目の最小値
        /// </summary>
        public DateTime? MinValue { get; }

        /// <summary>
        /// 項目の最大値
        /// </summary>
        public DateTime? MaxValue { get; }

        /// <summary>
        /// 項目を初期化します。
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        public BEConditionDateTime(string caption, DateTime? minValue = null, DateTime? maxValue = null) : base(caption)
        {
            // A null bound means that side is not checked, and both may stay null.
            this.MinValue = minValue;
            this.MaxValue = maxValue;
        }

        /// <summary>
        /// 値のチェックを行います。
        /// </summary>
        /// <param name="value"></param>
        protected override void ValidateValue(DateTime value)
        {
            // This override replaces the base null check, so these EntityValidator calls are all
            // the checking a DateTime condition gets.
            EntityValidator.CheckNull(value, Caption, value);

            // 最大値のチェック
            if (MaxValue.HasValue)
            {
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
