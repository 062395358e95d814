/*
 * Extension methods on DateTime: two sentinel values with equality checks for them, and two text
 * conversions that both reject a null or empty format and choose between composite and direct
 * formatting by testing the format against IntDate.CustomDateFormatPattern.
 */
using System;
using System.Diagnostics;

namespace TORMETO.BaseFramework
{
    /// <summary>System.DateTimeを拡張するクラス。</summary>
    [DebuggerStepThrough]
    public static class DateTimeExtension
    {
        #region 和暦表示用
        /// <summary>空の日にち。</summary>
        public static readonly DateTime Empty = DateTime.MinValue;
        /// <summary> DBの空の日付。</summary>
        public static readonly DateTime DbEmpty = new DateTime(1900, 1, 1);

        /// <summary>空の日付かどうかを判定します。</summary>
        public static bool IsEmpty(this DateTime dt)
        {
            // Exact equality, so only DateTime.MinValue itself counts; default(DateTime) also
            // equals it.
            return dt == DateTimeExtension.Empty;
        }

        /// <summary>DBの空の日付かどうかを判定します。</summary>
        public static bool IsDbEmpty(this DateTime dt)
        {
            // Equality compares ticks, so 1900-01-01 with any time of day other than midnight is
            // not DbEmpty.
            return dt == DateTimeExtension.DbEmpty;
        }

        /// <summary>和暦形式で指定したフォーマットの文字列に変換します。</summary>
        public static string ToWarekiString(this DateTime dt, string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                // An empty format also raises ArgumentNullException rather than ArgumentException.
                throw new ArgumentNullException("format");
            }

            WarekiFormatProvider prov = new WarekiFormatProvider();

            // On a match, format is used as a composite string with dt as argument 0; otherwise
            // the provider formats dt directly with format as the specifier.
            if (IntDate.CustomDateFormatPattern.IsMatch(format))
            {
                return string.Format(prov, format, dt);
            }

            return prov.Format(format, dt, null);
        }

        /// <summary>西暦形式で指定したフォーマットの文字列に変換します。</summary>
        public static string ToSeirekiString(this DateTime dt, string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                throw new ArgumentNullException("format");
            }

            if (IntDate.CustomDateFormatPattern.IsMatch(format))
            {
                // Same split as ToWarekiString, but the non-matching case goes through
                // DateTime.ToString with IntDate.RegularFormatProvider.
                return string.Format(IntDate.RegularFormatProvider, format, dt);
            }

            return dt.ToString(format, IntDate.RegularFormatProvider);
        }
        #endregion

    }
}
