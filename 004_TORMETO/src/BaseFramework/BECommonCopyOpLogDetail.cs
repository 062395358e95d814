/*
 * Carries one row of a copy operation log: the caption of an item plus its value at the copy
 * source and at the copy target, with Tag left free for the caller's execution context.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// コピー時のオペレーションログ用インスタンス
    /// </summary>
    [Serializable]
    public class BECommonCopyOpLogDetail : BusinessEntityBase
    {
        /// <summary>
        /// 属性入力欄のキャプションを取得します。
        /// </summary>
        [ToStringParameter]
        public string ItemName { get; set; }
        /// <summary>
        /// ### からの値
        /// </summary>
        [ToStringParameter]
        public string SourceValue { get; set; }
        /// <summary>
        /// ### へ登録
        /// </summary>
        [ToStringParameter]
        public string TargetValue { get; set; }

        /// <summary>
        /// ログの詳細がイベントする場合の、実行コンテキストのタグ情報
        /// </summary>
        public object Tag { get; set; }
        public BECommonCopyOpLogDetail()
            : base()
        {
        }
        /// <summary>
        /// Chains to the parameterless constructor so base initialisation runs before the three
        /// values are assigned; Tag stays null.
        /// </summary>
        public BECommonCopyOpLogDetail(string itemName, string sourceValue, string targetValue)
            : this()
        {
            this.ItemName = itemName;
            this.SourceValue = sourceValue;
            this.TargetValue = targetValue;
        }
    }
}
