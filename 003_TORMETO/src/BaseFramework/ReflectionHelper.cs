/*
 * Answers questions about a field's or property's declared type: whether it implements the
 * non-generic IDictionary or IEnumerable interface, or is an array. Only the declared type is
 * examined, never the runtime value. The tests overlap, because dictionaries and arrays are
 * enumerable too, so callers test for a dictionary or an array before the broader enumerable test.
 */
#region UsingStatements
using System;
using System.Collections.Generic;
using System.Reflection;
#endregion

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// リフレクション補助クラス
    /// </summary>
    public static class ReflectionHelper
    {
        #region フィールド反射
        /// <summary>
        /// フィールドの型が辞書かどうかを調べます
        /// </summary>
        /// <param name="field">フィールド情報</param>
        /// <returns>辞書型である場合は<see langword="true"/>;それ以外は<see langword="false"/>。</returns>
        public static bool IsDictionary(FieldInfo field)
        {
            // GetInterface takes the full name System.Collections.IDictionary; Hashtable and
            // Dictionary<TKey,TValue> implement it, while a type that implements only the generic
            // IDictionary<TKey,TValue> reports false.
            return (field.FieldType.GetInterface(typeof(System.Collections.IDictionary).ToString()) != null);
        }

        /// <summary>
        /// プロパティの型が辞書かどうかを調べます。
        /// </summary>
        /// <param name="property">プロパティ情報</param>
        /// <returns>辞書型である場合trueを返す、そうでない場合falseを返す。</returns>
        public static bool IsDictionary(PropertyInfo property)
        {
            return (property.PropertyType.GetInterface(typeof(System.Collections.IDictionary).ToString()) != null);
        }

        /// <summary>
        /// フィールドの型が列挙可能かどうかを調べます
        /// </summary>
        /// <param name="field">フィールド情報</param>
        /// <returns>フィールドの型がEnumerableならtrue;それ以外はfalseを返します</returns>
        public static bool IsEnumerable(FieldInfo field)
        {
            Type fieldType = field.FieldType;
            // Primitives never implement IEnumerable; this test returns early for them.
            if (fieldType.IsPrimitive)
            {
                return false;
            }
            // string is excluded because it implements IEnumerable over its characters but is
            // meant to be treated as a single value.
            if (fieldType == typeof(string))
            {
                return false;
            }
            // Arrays, lists and dictionaries all return true here.
            return (fieldType.GetInterface(typeof(System.Collections.IEnumerable).ToString()) != null);
        }

        /// <summary>
        /// プロパティの型が列挙可能かどうかを調べます
        /// </summary>
        /// <param name="property">プロパティ情報</param>
        /// <returns>プロパティの型がEnumerableならtrue;それ以外はfalseを返します</returns>
        public static bool IsEnumerable(PropertyInfo property)
        {
            Type fieldType = property.PropertyType;
            if (fieldType.IsPrimitive)
            {
                return false;
            }
            if (fieldType == typeof(string))
            {
                return false;
            }
            // This applies the same primitive and string exclusions as the field version, to the
            // property's declared type.
            return (fieldType.GetInterface(typeof(System.Collections.IEnumerable).ToString()) != null);
        }

        /// <summary>
        /// フィールドの型が配列かどうかを調べます
        /// </summary>
        /// <param name="field">フィールド情報</param>
        /// <returns>フィールドの型が配列ならtrue;それ以外はfalseを返します</returns>
        public static bool IsArray(FieldInfo field)
        {
            // True for arrays of any rank, including multidimensional ones.
            return field.FieldType.IsArray;
        }

        /// <summary>
        /// プロパティの型が配列かどうかを調べます
        /// </summary>
        /// <param name="property">プロパティ情報</param>
        /// <returns>プロパティの型が配列ならtrue;それ以外はfalseを返します</returns>
        public static bool IsArray(PropertyInfo property)
        {
            return property.PropertyType.IsArray;
        }
        #endregion
    }
}
