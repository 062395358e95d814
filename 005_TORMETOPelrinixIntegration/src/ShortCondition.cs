using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 小整数抽出条件クラス
    /// </summary>
    [Serializable()]
    internal class ShortCondition : ConditionBase<short>
    {
        /// <summary>
        /// Lower bound passed to CheckGreater when validating.
        /// </summary>
        public short MinValue;

        public short MaxValue;

        /// <summary>
        /// 小整数基本プロパティ
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="caption"></param>
        public ShortCondition(short min, short max, string caption)
            : base(caption, 0)
        {
            this.MinValue = min;
            this.MaxValue = max;
        }

        /// <summary>
        /// 小整数値を検証する
        /// </summary>
        /// <param name="target"></param>
        /// <param name="throwOnError"></param>
        /// <param name="tag">検証結果メッセージに付与する</param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="caption">検証結果メッセージに付与するプロパティ名タグ</param>
        public static bool ValidateShort(short target, bool throwOnError, object tag, short min, short max, string caption)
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
        protected override void ValidateValue(short target, string caption)
        {
            // Throws on failure so that Validate can catch it and collect the message.
            ValidateShort(target, true, target, MinValue, MaxValue, caption);
        }
    }
}
