/*
 * Adds GetYearEx to Calendar so that a JapaneseCalendar yields the Japanese-era year from
 * WarekiDateInfo's table, while a GregorianCalendar answers with its own GetYear.
 */
using System;
using System.Globalization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <see cref="Calendar"/>拡張メソッドの定義。
    /// </summary>
    public static class CalendarExtension
    {
        /// <summary>
        /// カレンダーの年度を取得する。
        /// 和暦を設定した<see cref="Calendar"/>を指定したとき、西暦から和暦に変換した値が返る。
        /// </summary>
        /// <param name="calendar">対象のカレンダー。
        /// <see cref="GregorianCalendar"/>か<see cref="JapaneseCalendar"/>のいずれかを指定する。</param>
        /// <param name="time">年度を取得する時刻。</param>
        /// <returns>指定した時刻が属するカレンダーの年度。
        /// <see cref="JapaneseCalendar"/>を指定したとき、和暦の値が返る。</returns>
        /// <exception cref="ArgumentNullException">calendarがnullである。</exception>
        /// <exception cref="ArgumentException">指定したcalendarがGregorianCalendar型でもJapaneseCalendar型でもない。</exception>
        public static int GetYearEx(this Calendar calendar, DateTime time)
        {
            if (calendar == null)
            {
                throw new ArgumentNullException(nameof(calendar));
            }

            // The check compares exact types, so a class derived from either calendar is rejected
            // too.
            if (calendar.GetType() != typeof(GregorianCalendar) && calendar.GetType() != typeof(JapaneseCalendar))
            {
                throw new ArgumentException("指定したカレンダーは日本語カルチャーでサポートされていません。");
            }

            // With the built-in era table, 2000-05-01 gives 2000 - 1989 + 1 = 12; dates before the
            // first era's start make WarekiDateInfo throw ArgumentOutOfRangeException.
            if (calendar.GetType() == typeof(JapaneseCalendar))
            {
                // JapaneseCalendarのGetYearでは実質西暦が返ってくるのでWarekiDateInfoを使用して和暦年度を取得する。
                return WarekiDateInfo.Instance.GetYear(time);
            }

            return calendar.GetYear(time);
        }
    }
}
