/*
 * Result of BEHoliday.CheckHoliday for one date: whether it is a holiday, the names and entries of
 * the matching rules, the colour to show it in, and the date itself. A new instance is the empty
 * result, not a holiday and in the system window text colour, and CheckHoliday fills it in place.
 * Date is set only when the date turns out to be a holiday.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 休日情報クラス
    /// </summary>
    [Serializable]
    public class HolidayInfo
    {
        /// <summary>
        /// 日付
        /// </summary>
        private IntDate m_Date;
        /// <summary>
        /// 休日であるか
        /// </summary>
        private bool m_isHoliday;
        /// <summary>
        /// 名称リスト
        /// </summary>
        private List<string> m_NameList = new List<string>();
        /// <summary>
        /// 表示色
        /// </summary>
        private Color m_ForeColor = SystemColors.WindowText;
        /// <summary>
        /// 休日情報リスト
        /// </summary>
        private BEHolidayCollection m_beHolidays = new BEHolidayCollection();

        /// <summary>
        /// 各プロパティの初期化
        /// </summary>
        public HolidayInfo()
        {
        }

        /// <summary>
        /// 日付
        /// </summary>
        public IntDate Date
        {
            get
            {
                return m_Date;
            }
            set
            {
                this.m_Date = value;
            }
        }

        /// <summary>
        /// 休日であるか
        /// </summary>
        public bool isHoliday
        {
            get
            {
                return m_isHoliday;
            }
            set
            {
                this.m_isHoliday = value;
            }
        }

        /// <summary>
        /// 名称リスト
        /// </summary>
        public List<string> NameList
        {
            get
            {
                // The getter returns the live list, which CheckHoliday appends to directly;
                // assigning replaces the list as a whole.
                return m_NameList;
            }
            set
            {
                this.m_NameList = value;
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
                this.m_ForeColor = value;
            }
        }

        /// <summary>
        /// 休日情報リスト（BE）
        /// </summary>
        public BEHolidayCollection HolidayCollection
        {
            get
            {
                // The entries are the rule objects themselves, so changing one here changes the
                // rule in the list it came from.
                return m_beHolidays;
            }
            set
            {
                this.m_beHolidays = value;
            }
        }
    }
}
