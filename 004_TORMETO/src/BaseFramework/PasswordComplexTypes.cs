/*
 * Lists password character classes, each with display text.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// Each class is one bit, so classes combine: UpperLetter | Number gives 0x05, and None (0)
    /// sets no class.
    /// </summary>
    [Flags]
    public enum PasswordComplexTypes
    {
        /// <summary>無効</summary>
        [EnumFieldText("無効")]
        None = 0x00,

        /// <summary>英大文字</summary>
        [EnumFieldText("英大文字")]
        UpperLetter = 0x01,

        /// <summary>英小文字</summary>
        [EnumFieldText("英小文字")]
        LowerLetter = 0x02,

        /// <summary>数字</summary>
        [EnumFieldText("数字")]
        Number = 0x04,

        /// <summary>記号（英数字以外）</summary>
        [EnumFieldText("記号（英数字以外）")]
        Symbol = 0x08
    }
}
