/*
 * Marker attribute for business-entity fields that need special handling during Clone; it
 * optionally carries a Type to treat the field's value as, and only stores that Type.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 値型データを参照保持するBusinessEntityを示すAttribute。
    /// Cloneメソッド実施時に特殊な制御を行う。
    /// シリアライスだとモジュール間に参照型の値参照に食い違いが起こってしまう為、その対策
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class CustomClonableEntityItemsAttribute : Attribute
    {
        public CustomClonableEntityItemsAttribute()
            : base()
        {
        }

        /// <summary>
        /// シリアライズクラスをプリミティブな型として扱う。
        /// </summary>
        /// <param name="type">シリアライズクラスをプリミティブな型とした場合の型情報</param>
        public CustomClonableEntityItemsAttribute(Type type)
            : base()
        {
            // With the parameterless constructor Type stays null, and the private setter fixes it
            // after construction.
            this.Type = type;
        }

        /// <summary>
        /// シリアライズクラスをプリミティブな型として扱う場合の型情報
        /// </summary>
        public Type Type
        {
            get; private set;
        }
    }
}
