// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using TORMETO.BaseFramework;

namespace ComLib.Entity
{
    /// <summary>
    /// 文字列抽出条件クラス。空文字列は未指定として扱い、末尾の空白は除く。
    /// </summary>
    [Serializable]
    public class StringCondition : ConditionBase<string>
    {
        private readonly int m_Length;

        public StringCondition(int length, string caption)
            : base(caption, string.Empty)
        {
            this.m_Length = length;
        }

        public string Single
        {
            get { return SingleValue; }
            set { if (!string.IsNullOrEmpty(value)) SingleValue = value.TrimEnd(); }
        }

        public string From
        {
            get { return FromValue; }
            set { if (!string.IsNullOrEmpty(value)) FromValue = value.TrimEnd(); }
        }

        public string To
        {
            get { return ToValue; }
            set { if (!string.IsNullOrEmpty(value)) ToValue = value.TrimEnd(); }
        }

        /// <summary>
        /// 文字列の長さを検証する
        /// </summary>
        public static bool ValidateString(string target, bool throwOnError, string tag, int length, string caption)
        {
            return ValidateItemHelper(throwOnError, () => EntityValidator.CheckLength(target, length, caption, tag));
        }

        protected override void ValidateValue(string target, string caption)
        {
            ValidateString(target, true, target, m_Length, caption);
        }
    }
}
