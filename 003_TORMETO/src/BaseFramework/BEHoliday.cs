/*
 * Defines one holiday rule and decides, from a list of such rules, whether a given date is a
 * holiday. A rule matches by month and day, by the Nth weekday of a month, by weekday every week,
 * or by a full date, depending on InputMode; Year, WeekIndex and DayOfWeek matter only to the
 * modes that read them. CheckHoliday runs every rule in the list against the date and gathers all
 * matches into a HolidayInfo. If no match is a legal holiday, it calls CheckSubstituteHoliday to
 * look back from the date for a run of legal holidays reaching a Sunday. Both methods resolve
 * Nth-weekday rules through GetDateByWeekIndex for the year being checked.
 */
using System;
using System.Drawing;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 休日情報クラス
    /// </summary>
    [Serializable]
    public class BEHoliday : BusinessEntityBase, IBusinessEntityBase, ICloneable
    {
        #region 定数
        /// <summary>
        /// 物理テーブル名
        /// </summary>
        public const string PhysicalTableName = "Holiday";

        /// <summary>
        /// 名称長さ
        /// </summary>
        public const int NameLength = 30;
        #endregion

        #region プロパティの定義
        /// <summary>
        /// ID
        /// </summary>
        private int m_ID;
        /// <summary>
        /// 名称
        /// </summary>
        private string m_Name = string.Empty;
        /// <summary>
        /// 入力方法
        /// </summary>
        private DateInputMode m_InputMode;
        /// <summary>
        /// 祝日区分
        /// </summary>
        private bool m_LegalClass;
        /// <summary>
        /// 平成年
        /// </summary>
        private int m_Year;
        /// <summary>
        /// 月
        /// </summary>
        private int m_Month;
        /// <summary>
        /// 日
        /// </summary>
        private int m_Day;
        /// <summary>
        /// 第N
        /// </summary>
        private WeekIndex m_WeekIndex;
        /// <summary>
        /// 曜日
        /// </summary>
        private System.DayOfWeek m_DayOfWeek;
        /// <summary>
        /// 表示色
        /// </summary>
        private System.Drawing.Color m_ForeColor;
        /// <summary>
        /// 区分１
        /// </summary>
        private int m_Class1;
        /// <summary>
        /// 区分２
        /// </summary>
        private int m_Class2;
        /// <summary>
        /// 区分３
        /// </summary>
        private int m_Class3;
        /// <summary>
        /// 更新日
        /// </summary>
        private System.DateTime m_UpdateTime;

        /// <summary>
        /// 所轄エンティティ実装エラーのメッセージ.不要になったかも。
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// 各プロパティの初期化
        /// </summary>
        public BEHoliday()
        {
        }

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                this.m_ID = value;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                // A null stored name reads back as empty, so ToString and the name list built by
                // CheckHoliday get a string rather than null.
                if (this.m_Name != null)
                {
                    return this.m_Name;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                // The length check runs before the assignment, so if it throws, the previously
                // stored name is kept.
                EntityValidator.CheckLength(value, NameLength);
                m_Name = value;
            }
        }

        /// <summary>
        /// 入力方法
        /// </summary>
        public DateInputMode InputMode
        {
            get
            {
                return m_InputMode;
            }
            set
            {
                m_InputMode = value;
            }
        }

        /// <summary>
        /// 祝日区分
        /// </summary>
        public bool LegalClass
        {
            get
            {
                return m_LegalClass;
            }
            set
            {
                this.m_LegalClass = value;
            }
        }

        /// <summary>
        /// 平成年
        /// </summary>
        public int Year
        {
            get
            {
                return m_Year;
            }
            set
            {
                this.m_Year = value;
            }
        }

        /// <summary>
        /// 月
        /// </summary>
        public int Month
        {
            get
            {
                return m_Month;
            }
            set
            {
                this.m_Month = value;
            }
        }

        /// <summary>
        /// 日
        /// </summary>
        public int Day
        {
            get
            {
                return m_Day;
            }
            set
            {
                this.m_Day = value;
            }
        }

        /// <summary>
        /// 第N
        /// </summary>
        public WeekIndex WeekIndex
        {
            get
            {
                return m_WeekIndex;
            }
            set
            {
                this.m_WeekIndex = value;
            }
        }

        /// <summary>
        /// 曜日
        /// </summary>
        public System.DayOfWeek DayOfWeek
        {
            get
            {
                return m_DayOfWeek;
            }
            set
            {
                this.m_DayOfWeek = value;
            }
        }

        /// <summary>
        /// 表示色
        /// </summary>
        public System.Drawing.Color ForeColor
        {
            get
            {
                return m_ForeColor;
            }
            set
            {
                m_ForeColor = value;
            }
        }

        /// <summary>
        /// 区分１
        /// </summary>
        public int Class1
        {
            get
            {
                return m_Class1;
            }
            set
            {
                this.m_Class1 = value;
            }
        }

        /// <summary>
        /// 区分２
        /// </summary>
        public int Class2
        {
            get
            {
                return m_Class2;
            }
            set
            {
                this.m_Class2 = value;
            }
        }

        /// <summary>
        /// 区分３
        /// </summary>
        public int Class3
        {
            get
            {
                return m_Class3;
            }
            set
            {
                this.m_Class3 = value;
            }
        }

        /// <summary>
        /// 更新日
        /// </summary>
        public System.DateTime UpdateTime
        {
            get
            {
                return m_UpdateTime;
            }
            set
            {
                this.m_UpdateTime = value;
            }
        }

        #endregion

        /// <summary>
        /// オブジェクトをStringに変換する。
        /// </summary>
        /// <returns>オブジェクトの情報を表す</returns>
        public override string ToString()
        {
            // Only ID and Name are written; an entry with ID 3 prints as "ID=3, Name=" followed by
            // its name.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("ID=" + this.ID.ToString());
            sb.Append(", Name=" + this.Name);

            return sb.ToString();
        }

        /// <summary>
        /// 不当な値を持つプロパティ情報メッセージを取得
        /// </summary>
        /// <returns>不当な値を持つプロパティ情報メッセージが複数行にわたるメッセージ</returns>
        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// プロパティにセットされた値のチェックをする
        /// </summary>
        /// <returns>妥当であればTrue、不当であればFalseを返します</returns>
        public bool Validate()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The message is reset on each call, so GetInvalidMessage reports only the latest
            // result.
            this.m_InvalidMessage = string.Empty;
            if (0 < sb.Length)
            {
                this.m_InvalidMessage = sb.ToString();
                return false;
            }

            return true;
        }

        /// <summary>
        /// データをコピーします
        /// </summary>
        /// <param name="obj">コピー先の休日情報クラス</param>
        public void CopyTo(BEHoliday obj)
        {
            // Copying is left to BusinessEntityBase.CopyTo; this overload only narrows the
            // parameter type to BEHoliday.
            base.CopyTo(obj);
        }

        /// <summary>
        /// ディープコピーを行います
        /// </summary>
        /// <returns>休日情報クラスのディープコピーされたオブジェクト</returns>
        public new BEHoliday Clone()
        {
            // The base clone is cast back, so the base Clone must produce a BEHoliday instance or
            // the cast throws InvalidCastException.
            return (BEHoliday)base.Clone();
        }

        /// <summary>
        /// 休日一覧と日付から、実際の休日を確定する
        /// </summary>
        /// <param name="holidays">休日一覧</param>
        /// <param name="date">検索対象日</param>
        /// <returns>休日情報</returns>
        public static HolidayInfo CheckHoliday(BEHolidayCollection holidays, IntDate date)
        {
            // A new HolidayInfo starts as not a holiday, with empty lists and the window text
            // colour, and is returned that way when nothing matches.
            HolidayInfo info = new HolidayInfo();
            // Set when any matching rule is a legal holiday; only then is the substitute-holiday
            // search skipped.
            bool whetherLegalHoliday = false;

            // Rules are not exclusive: every matching rule is added, so a date covered by both a
            // fixed holiday and a weekly rule gets both entries and both names.
            foreach (BEHoliday holiday in holidays)
            {
                switch (holiday.InputMode)
                {
                    // Matches the same month and day in every year; Year is not compared.
                    case DateInputMode.MonthDay:
                        if (holiday.Month == date.Month && holiday.Day == date.Day)
                        {
                            info.HolidayCollection.Add(holiday);
                            // The colour is copied unless the entry's colour is empty (name "0").
                            // Then the result keeps the default window text colour, or the
                            // colour of an earlier match.
                            if (holiday.ForeColor.Name != "0")
                            {
                                info.ForeColor = holiday.ForeColor;
                            }
                            info.isHoliday = true;
                            info.NameList.Add(holiday.Name);
                            if (holiday.LegalClass)
                            {
                                whetherLegalHoliday = true;
                            }
                        }
                        break;
                    case DateInputMode.MonthWeekDay:
                        // The Nth weekday is computed in the checked date's year, so a rule for a
                        // weekday of January resolves against January of date.Year; when the month
                        // has no such occurrence, the empty IntDate from GetDateByWeekIndex is
                        // what gets compared.
                        IntDate day = GetDateByWeekIndex(date.Year, holiday.Month, holiday.WeekIndex, holiday.DayOfWeek);
                        if (day.Year == date.Year && day.Month == date.Month && day.Day == date.Day)
                        {
                            info.HolidayCollection.Add(holiday);
                            if (holiday.ForeColor.Name != "0")
                            {
                                info.ForeColor = holiday.ForeColor;
                            }
                            info.isHoliday = true;
                            info.NameList.Add(holiday.Name);
                            if (holiday.LegalClass)
                            {
                                whetherLegalHoliday = true;
                            }
                        }
                        break;
                    case DateInputMode.Week:
                        // A weekly rule matches every date with that weekday, whatever the month
                        // and year.
                        if (holiday.DayOfWeek == date.DayOfWeek)
                        {
                            info.HolidayCollection.Add(holiday);
                            if (holiday.ForeColor.Name != "0")
                            {
                                info.ForeColor = holiday.ForeColor;
                            }
                            info.isHoliday = true;
                            info.NameList.Add(holiday.Name);
                            if (holiday.LegalClass)
                            {
                                whetherLegalHoliday = true;
                            }
                        }
                        break;
                    case DateInputMode.Date:
                        // Only this mode compares the year, so such a rule covers one single day.
                        if (holiday.Year == date.Year && holiday.Month == date.Month && holiday.Day == date.Day)
                        {
                            info.HolidayCollection.Add(holiday);
                            if (holiday.ForeColor.Name != "0")
                            {
                                info.ForeColor = holiday.ForeColor;
                            }
                            info.isHoliday = true;
                            info.NameList.Add(holiday.Name);
                            if (holiday.LegalClass)
                            {
                                whetherLegalHoliday = true;
                            }
                        }
                        break;
                }
            }

            //振替休日チェック
            if (whetherLegalHoliday == false)
            {
                // The substitute check also runs when only non-legal rules matched, so a date can
                // carry its own rule names and a substitute entry together.
                BEHoliday substituteHoliday = CheckSubstituteHoliday(holidays, date);
                if (substituteHoliday != null)
                {
                    info.HolidayCollection.Add(substituteHoliday);
                    // As in the loop above, the holiday's colour is copied unless it is empty.
                    if (substituteHoliday.ForeColor.Name != "0")
                    {
                        info.ForeColor = substituteHoliday.ForeColor;
                    }
                    info.isHoliday = true;
                    // The label "振替休日" is added instead of the matched holiday's own name, while
                    // HolidayCollection receives the Sunday holiday that caused the substitute.
                    info.NameList.Add("振替休日");
                }
            }

            // Date is filled only for holidays; a non-holiday result keeps the default IntDate.
            if (info.isHoliday)
            {
                info.Date = date;
            }

            return info;
        }

        /// <summary>
        /// 「第N曜日」から日付を求める。存在しない場合は0を返す。
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="weekIndex">第N</param>
        /// <param name="dayOfWeek">曜日</param>
        /// <returns>「第N曜日」から求めた日付</returns>
        public static IntDate GetDateByWeekIndex(int year, int month, WeekIndex weekIndex, System.DayOfWeek dayOfWeek)
        {
            // A negative year or a month outside 1 to 12 returns an empty IntDate without
            // scanning.
            if (year < 0 || month < 1 || 12 < month)
            {
                return new IntDate();
            }

            // Each day from the 1st to the month's last (28 to 31) is turned into a DateTime to
            // read its weekday.
            int daysOfMonth = System.DateTime.DaysInMonth(year, month);
            // The week counter starts at -1, one step before First, and is raised on each day of
            // the wanted weekday while the days up to the month's last are walked.
            WeekIndex weekAcount = (WeekIndex)(-1);
            System.DayOfWeek dayOfWeekAcount = (System.DayOfWeek)(-1);
            for (int day = 1; day <= daysOfMonth; day++)
            {
                dayOfWeekAcount = new System.DateTime(year, month, day).DayOfWeek;

                if (dayOfWeekAcount == dayOfWeek)
                {
                    weekAcount++;
                }

                // The counter moves only on days with the wanted weekday, so the first day on
                // which it equals weekIndex is one of those days, and that day is returned at
                // once.
                if (weekAcount == weekIndex)
                {
                    return new IntDate(new System.DateTime(year, month, day));
                }
            }

            // Reached when the month has fewer occurrences of the weekday than asked for, for
            // example a fifth occurrence in a month with four.
            return new IntDate();
        }

        /// <summary>
        /// 振替休日チェック
        /// </summary>
        /// <param name="holidays">休日一覧</param>
        /// <param name="date">日付</param>
        /// <returns>振替休日情報</returns>
        private static BEHoliday CheckSubstituteHoliday(BEHolidayCollection holidays, IntDate date)
        {
            // A Sunday itself cannot be a substitute holiday, so no look-back is done.
            if (date.DayOfWeek == System.DayOfWeek.Sunday)
            {
                return null;
            }

            BEHoliday substituteHoliday = null;
            // Looks back at most seven days; the seven days before a non-Sunday date contain
            // exactly one Sunday, so an unbroken run of legal holidays back to it is reached
            // within this window.
            for (int i = 1; i < 8; i++)
            {
                // The date is rebuilt as a DateTime so AddDays can cross month and year borders; a
                // check on January 2 looks back to January 1 and then to December 31 of the
                // previous year.
                System.DateTime befday = new System.DateTime(date.Year, date.Month, date.Day).AddDays(-i);

                foreach (BEHoliday hol in holidays)
                {
                    // Only legal holidays count toward a substitute; other rules are skipped
                    // without being matched.
                    if (hol.LegalClass == true)
                    {
                        switch (hol.InputMode)
                        {
                            case DateInputMode.MonthDay:
                                if (hol.Month == befday.Month && hol.Day == befday.Day)
                                {
                                    substituteHoliday = hol;
                                }
                                break;
                            case DateInputMode.MonthWeekDay:
                                // Nth-weekday rules are resolved in befday's year, which differs
                                // from the checked date's year when the look-back crosses New
                                // Year.
                                IntDate day = GetDateByWeekIndex(befday.Year, hol.Month, hol.WeekIndex, hol.DayOfWeek);
                                if (day.Year == befday.Year && day.Month == befday.Month && day.Day == befday.Day)
                                {
                                    substituteHoliday = hol;
                                }
                                break;
                            case DateInputMode.Week:
                                if (hol.DayOfWeek == befday.DayOfWeek)
                                {
                                    substituteHoliday = hol;
                                }
                                break;
                            case DateInputMode.Date:
                                if (hol.Year == befday.Year && hol.Month == befday.Month && hol.Day == befday.Day)
                                {
                                    substituteHoliday = hol;
                                }
                                break;
                        }
                    }
                    // The first legal rule matching befday ends the scan of the list; later rules
                    // for the same day are not looked at.
                    if (substituteHoliday != null)
                    {
                        break;
                    }
                }

                // An ordinary day (no legal holiday) ends the walk: no substitute.
                if (substituteHoliday == null)
                {
                    substituteHoliday = null;
                    break;
                }

                // Reaching a legal holiday on a Sunday ends the search with that holiday as the
                // result; for a Tuesday whose Monday and Sunday are both legal holidays, i=1 finds
                // Monday and goes on, and i=2 finds Sunday and returns it.
                if (substituteHoliday != null && substituteHoliday.LegalClass && befday.DayOfWeek == System.DayOfWeek.Sunday)
                {
                    break;
                }

                // A legal holiday on a weekday is cleared so the walk continues to the day before
                // it.
                substituteHoliday = null;
            }

            // Null unless the walk reached a Sunday through consecutive legal holidays.
            return substituteHoliday;
        }

        /// <summary>
        /// 比較演算対象のクラスの各プロパティ名
        /// </summary>
        public static class FieldNames
        {
            /// <summary>
            /// ID
            /// </summary>
            public const string ID = "ID";
            /// <summary>
            /// 名称
            /// </summary>
            public const string Name = "Name";
            /// <summary>
            /// 入力方法
            /// </summary>
            public const string InputMode = "InputMode";
            /// <summary>
            /// 祝日区分
            /// </summary>
            public const string LegalClass = "LegalClass";
            /// <summary>
            /// 年
            /// </summary>
            public const string Year = "Year";
            /// <summary>
            /// 月
            /// </summary>
            public const string Month = "Month";
            /// <summary>
            /// 日
            /// </summary>
            public const string Day = "Day";
            /// <summary>
            /// 第N
            /// </summary>
            public const string WeekIndex = "WeekIndex";
            /// <summary>
            /// 曜日
            /// </summary>
            public const string DayOfWeek = "DayOfWeek";
            /// <summary>
            /// 表示色
            /// </summary>
            public const string ForeColor = "ForeColor";
            /// <summary>
            /// 区分1
            /// </summary>
            public const string Class1 = "Class1";
            /// <summary>
            /// 区分2
            /// </summary>
            public const string Class2 = "Class2";
            /// <summary>
            /// 区分3
            /// </summary>
            public const string Class3 = "Class3";
            /// <summary>
            /// 更新日
            /// </summary>
            public const string UpdateTime = "UpdateTime";
        }
    }
}
