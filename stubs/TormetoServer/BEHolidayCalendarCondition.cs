// Stand-in for the TORMETO server's holiday calendar search condition
// (TORMETO.BaseFramework.BEHolidayCalendarCondition), with the members the Pelrinix integration uses.
using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    /// <summary>休日カレンダーの検索条件</summary>
    [Serializable]
    public class BEHolidayCalendarCondition
    {
        /// <summary>並び順の項目</summary>
        public enum OrderByType
        {
            CALENDAR_CODE,
        }

        public int Id { get; set; }

        public WhereQueryOperator IdOperator { get; set; }

        public string Code { get; set; }

        public List<string> CodeCollection { get; set; }

        public WhereQueryOperator CodeOperator { get; set; }

        public OrderByType OrderBy { get; set; }

        /// <summary>true で昇順</summary>
        public bool OrderByDirection { get; set; } = true;
    }
}
