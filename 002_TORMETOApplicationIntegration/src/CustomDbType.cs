using System;
using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// カスタム API データベース フィールド型を指定します。
    /// </summary>
    [ComVisible(true), Guid("5DC70E9D-9F9D-4EEF-BB25-24B84651443B")]
    public enum CustomDbType
    {
        /// <summary>
        /// 4 バイトの符号付き整数型 (<see cref="Int32"/>) 。
        /// Visual Basic では <c>Long</c> に対応します。
        /// </summary>
        Int32 = 0,

        /// <summary>
        /// 2 バイトの符号付き整数型 (<see cref="Int16"/>) 。
        /// Visual Basic では <c>Integer</c> に対応します。
        /// </summary>
        Int16 = 1,

        /// <summary>
        /// 文字列型 (<see cref="string"/>)。
        /// </summary>
        String = 10,

        /// <summary>
        /// 空白で右埋めされる固定長の文字列型 (<see cref="string"/>) 。
        /// </summary>
        StringFixedLength = 11,

        /// <summary>
        /// 通貨型 (<see cref="decimal"/>) 。
        /// VB の <c>Double</c> 型の代替として利用できます。
        /// </summary>
        Currency = 20,

        /// <summary>
        /// 日時型 (<see cref="DateTime"/>) 。
        /// </summary>
        DateTime = 30,

        /// <summary>
        /// バイト配列 (<c>byte[]</c>) 。
        /// </summary>
        Binary = 40,
    }
}
