/*
 * Adds GetEraNameEx to DateTimeFormatInfo: for a JapaneseCalendar the era name comes from
 * WarekiDateInfo's table, and for any other calendar the calendar's era number is turned into text
 * by the format info.
 */
using System;
using System.Globalization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <see cref="DateTimeFormatInfo"/>拡張メソッドの定義。
    /// </summary>
    public static class DateTimeFormatInfoExtension
    {
        /// <summary>
        /// 現在のカレンダー年度の名前を取得する。
        /// </summary>
        /// <param name="formatInfo">対象の<see cref="DateTimeFormatInfo"/>。</param>
        /// <param name="time">年度名を取得する時刻。</param>
        /// <returns>F6キーやカレンダーコントロールなどに設定されているカレンダーの年度表記。
        /// カレンダの種類によって和暦, 西暦, 旧字体漢数字が返り、それ以外のカレンダーの場合は
        /// アラビア数字で年度が返る。</returns>
        public static string GetEraNameEx(this DateTimeFormatInfo formatInfo, DateTime time)
        {
            if (formatInfo == null)
            {
                throw new ArgumentNullException(nameof(formatInfo));
            }

            var calendar = formatInfo.Calendar;

            // Exact type match, so a derived JapaneseCalendar falls through to GetEraName;
            // WarekiDateInfo.GetName throws for dates before the first era's start.
            if (calendar.GetType() == typeof(JapaneseCalendar))
            {
                // JapaneseCalendarのGetEraでは実質西暦が返ってくるのでWarekiDateInfoを使用して漢字の和暦年度を取得する。
                return WarekiDateInfo.Instance.GetName(time);
            }

            return formatInfo.GetEraName(calendar.GetEra(time));
        }
    }
}
