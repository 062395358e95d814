/*
 * A string specialization of ConditionBase that normalizes input on the way in: values lose
 * trailing whitespace, empty input unsets the part, and the getters never return null. Validation
 * checks each set part, or the whole list, against Length.
 */
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 文字列抽出条件クラス
    /// </summary>
    [System.Serializable()]
    internal class StringCondition : ConditionBase<string>
    {
        public int Length;

        /// <summary>
        /// 文字列プロパティ（単体指定）
        /// </summary>
        public override string Single
        {
            get
            {
                // A null value is read as an empty string.
                return base.Single ?? string.Empty;
            }
            set
            {
                // base.Single raises SetSingle, so the empty branch must lower it afterwards. For
                // example, "AB  " is stored as "AB", while null or "" leaves the single part
                // unset. Whitespace-only input is not empty, so "  " trims to "" yet still counts
                // as set.
                if (!string.IsNullOrEmpty(value))
                {
                    base.Single = value.TrimEnd();
                }
                else
                {
                    base.Single = string.Empty;
                    base.SetSingle = false;
                }
            }
        }

        /// <summary>
        /// 文字列プロパティ（開始）
        /// </summary>
        public override string From
        {
            get
            {
                return base.From ?? string.Empty;
            }
            set
            {
                // From and To follow the same rule as Single.
                if (!string.IsNullOrEmpty(value))
                {
                    base.From = value.TrimEnd();
                }
                else
                {
                    base.From = string.Empty;
                    base.SetFrom = false;
                }
            }
        }

        /// <summary>
        /// 文字列プロパティ（終了）
        /// </summary>
        public override string To
        {
            get
            {
                return base.To ?? string.Empty;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    base.To = value.TrimEnd();
                }
                else
                {
                    base.To = string.Empty;
                    base.SetTo = false;
                }
            }
        }

        /// <summary>
        /// 文字列配列プロパティ
        /// </summary>
        public override List<string> List
        {
            get
            {
                // Returns a fresh empty list when none is held; anything added to that list is not
                // kept.
                return base.List ?? new List<string>();
            }
            set
            {
                // The list is accepted only if some element is non-null and non-empty; for
                // example, [null, ""] is replaced by an empty list, which makes SetList false.
                if (value != null && 0 < value.Count && value.Exists(be => !string.IsNullOrEmpty(be)))
                {
                    for (int i = 0; i < value.Count; i++)
                    {
                        // Trims the caller's list in place and keeps it by reference; null
                        // elements stay null, so ["A ", null] becomes ["A", null].
                        if (value[i] != null) value[i] = value[i].TrimEnd();
                    }
                    base.List = value;
                }
                else
                {
                    base.List = new List<string>();
                }
            }
        }

        /// <summary>
        /// 文字列基本プロパティ
        /// </summary>
        /// <param name="length"></param>
        /// <param name="caption"></param>
        public StringCondition(int length, string caption)
            : base(caption, string.Empty)
        {
            // Passed to EntityValidator.CheckLength for every part.
            this.Length = length;
        }

        /// <summary>
        /// 文字列の値を検証する
        /// </summary>
        /// <param name="target"></param>
        /// <param name="throwOnError"></param>
        /// <param name="tag">検証結果メッセージに付与する</param>
        /// <param name="length"></param>
        /// <param name="caption">検証結果メッセージに付与するプロパティ名タグ</param>
        public static bool ValidateString(string target, bool throwOnError, object tag, int length, string caption)
        {
            // Both overloads wrap a single EntityValidator.CheckLength call in ValidateItemHelper;
            // the list overload passes the whole list in that one call.
            return ValidateItemHelper(
                throwOnError,
                () => EntityValidator.CheckLength(target, length, caption, tag));
        }

        // 複数項目検証

        public static bool ValidateString(List<string> target, bool throwOnError, object tag, int length, string caption)
        {
            return ValidateItemHelper(
                throwOnError,
                () => EntityValidator.CheckLength(target, length, caption, tag));
        }


        /// <summary>
        /// 検証
        /// </summary>
        /// <param name="target"></param>
        /// <param name="caption"></param>
        protected override void ValidateValue(string target, string caption)
        {
            // throwOnError is true and the value itself is the tag, so a failure can surface in
            // ConditionBase.Validate, which records any TormetoBEException message.
            ValidateString(target, true, target, Length, caption);
        }

        /// <summary>
        /// 複数項目検証
        /// </summary>
        /// <param name="target"></param>
        /// <param name="caption"></param>
        protected override void ValidateValue(List<string> target, string caption)
        {
            // The list is checked as a whole, with the list itself as the tag.
            ValidateString(target, true, target, Length, caption);
        }

    }
}
