// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;

namespace TORMETO.Pelrinix.BusinessEntity
{
    /// <summary>
    /// 列挙型のツール
    /// </summary>
    public static class EnumTools
    {
        /// <summary>
        /// 値が列挙型に定義されているかどうか。列挙型の基になる型に変換して調べる（その型に収まらない値は未定義）。
        /// </summary>
        public static bool IsDefined(Type enumType, int value)
        {
            try
            {
                return Enum.IsDefined(enumType, Convert.ChangeType(value, Enum.GetUnderlyingType(enumType)));
            }
            catch (OverflowException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// 列挙型の拡張ツール
    /// </summary>
    public static class EnumEx
    {
        /// <summary>
        /// 値が列挙型に定義されているかどうか
        /// </summary>
        public static bool IsDefined(Type enumType, int value)
        {
            return EnumTools.IsDefined(enumType, value);
        }
    }
}
