using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 整数抽出条件クラス
    /// </summary>
    [Serializable()]
    internal class IntCondition : ConditionBase<int>
    {
        /// <summary>
        /// Lower bound passed to CheckGreater when validating.
        /// </summary>
        public int MinValue;

        /// <summary>
        /// Upper bound passed to CheckLessThan when validating.
        /// </summary>
        public int MaxValue;

        /// <summary>
        /// 整数基本プロパティ
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="caption"></param>
        public IntCondition(int min, int max, string caption)
            : base(caption, 0)
        {
            this.MinValue = min;
            this.MaxValue = max;
        }

        /// <summary>
        /// 整数値を検証する
        /// </summary>
        /// <param name="target"></param>
        /// <param name="throwOnError"></param>
        /// <param name="tag">検証結果メッセージに付与する</param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="caption">検証結果メッセージに付与するプロパティ名タグ</param>
        public static bool ValidateInt(int target, bool throwOnError, object tag, int min, int max, string caption)
        {
            // Both the lower-bound and upper-bound checks are run through ValidateItemHelper,
            // which decides whether a failure throws or returns false.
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
        protected override void ValidateValue(int target, string caption)
        {
            // Throws on failure so that Validate can catch it and collect the message under this
            // caption.
            ValidateInt(target, true, target, MinValue, MaxValue, caption);
        }
    }
}
