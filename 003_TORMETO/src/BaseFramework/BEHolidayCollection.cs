/*
 * A list of holiday rules with lookup by ID added; CheckHoliday walks it in list order.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{

    /// <summary>
    /// 休日一覧クラス
    /// </summary>
    [Serializable]
    public class BEHolidayCollection : List<BEHoliday>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEHolidayCollection()
        {

        }

        /// <summary>
        /// ID指定して休日情報を取得
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns>休日情報</returns>
        public BEHoliday Get(int ID)
        {
            // Linear scan in list order: with duplicate IDs the first entry wins, and null is
            // returned when none matches.
            foreach (BEHoliday in_beHoliday in this)
            {
                if (in_beHoliday.ID == ID)
                {
                    return in_beHoliday;
                }
            }
            return null;
        }
    }
}
