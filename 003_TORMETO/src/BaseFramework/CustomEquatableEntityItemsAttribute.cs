/*
 * Marker attribute for business-entity fields that get special handling in Equals, with an
 * optional Type to treat the field's value as.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// メンバ変数の比較が可能なオブジェクトを保持するBusinessEntityを示すAttribute。
    /// Equalsメソッド実施時に特殊な制御を行う。
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class CustomEquatableEntityItemsAttribute : Attribute
    {
        public CustomEquatableEntityItemsAttribute()
            : base()
        {
        }

        /// <summary>
        /// シリアライズクラスをプリミティブな型として扱う。
        /// </summary>
        /// <param name="type">シリアライズクラスをプリミティブな型とした場合の型情報</param>
        public CustomEquatableEntityItemsAttribute(Type type)
            : base()
        {
            // Without this constructor Type stays null; the private setter fixes it at
            // construction.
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
