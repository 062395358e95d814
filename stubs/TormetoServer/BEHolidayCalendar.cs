// Stand-in for the TORMETO server's holiday calendar entity (TORMETO.BaseFramework.BEHolidayCalendar),
// with the members the Pelrinix integration uses.
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>休日カレンダー</summary>
    [Serializable]
    public class BEHolidayCalendar
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 休日カレンダーIDを検証します。負の値は不正です。条件として使うとき (isCondition) は 0 を「指定なし」として認めます。
        /// </summary>
        public static void ValidateId(int id, bool isCondition, int value)
        {
            if (value < 0 || (!isCondition && value == 0))
            {
                throw new TormetoBEException(string.Format("休日カレンダーID '{0}' が正しくありません。", value));
            }
        }
    }
}
