/*
 * Repeatable class-level attribute that names one field per use to leave out of equality checks
 * and deep copies; its two flags let a single use exclude the field from just one of the two.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 比較演算を除外するフィールド名を持つクラスである事を示す
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class CustomIgnoredEntityItemAttribute : Attribute
    {
        /// <summary>
        /// 引数付きのコンストラクタ
        /// </summary>
        /// <param name="fieldName">比較演算を除外したいフィールド名</param>
        public CustomIgnoredEntityItemAttribute(string fieldName)
        {
            // Both exclusions start on; a usage turns one off by setting EqualsOperation or
            // CloneOperation to false.
            FieldName = fieldName;
            EqualsOperation = true;
            CloneOperation = true;
        }

        /// <summary>
        /// 比較演算を除外するフィールド名
        /// </summary>
        public string FieldName
        {
            get;
            private set;
        }

        /// <summary>
        /// プロパティの内容が同等かどうかを検査する際に、除外フィールドとして扱うか
        /// </summary>
        public bool EqualsOperation
        {
            get;
            set;
        }

        /// <summary>
        /// プロパティの内容をディープコピーする際に、除外フィールドとして扱うか
        /// </summary>
        public bool CloneOperation
        {
            get;
            set;
        }
    }
}
