/*
 * Five setters each write a text value into one field of the detail entry that Mei(meiNo) returns
 * from objDM.HbOdds.Shiden. All follow one rule: a type code of "0" stores the value converted to
 * an integer, and any other code stores the raw string. They keep no state of their own, so they
 * can be called in any order, and each call touches only its own field of the chosen entry.
 */
using System.Data.SQLite;

namespace HSConv
{
    partial class C_AccShiireJnl
    {
        #region 内部再現

        /// <summary>
        /// TG10_４品１Ｋ区分クリアセット
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void plDumKg4Kbn(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" selects numeric storage; null, empty or "1" all fall
            // through to the string branch.
            if (strType == "0")
            {
                // ToIntDef is given 0 as its fallback value, so text such as "12" is stored as 12.
                objDM.HbOdds.Shiden.Mei(meiNo).lDumKg4Kbn = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // The same field takes a string here and an int above, so what it holds after a
                // call depends on strType.
                objDM.HbOdds.Shiden.Mei(meiNo).lDumKg4Kbn = strValue;
            }
        }

        /// <summary>
        /// TG10_トン区分クリアセット
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void plDumKg5Kbn(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // This is the same conversion rule as the four-item field, applied to its own
                // field.
                objDM.HbOdds.Shiden.Mei(meiNo).lDumKg5Kbn = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).lDumKg5Kbn = strValue;
            }
        }

        /// <summary>
        /// TG10_袋重量クリアセット
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void pcyKg(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // As in the other setters, meiNo picks the entry, and a value like "25" with
                // strType "0" is stored as 25.
                objDM.HbOdds.Shiden.Mei(meiNo).cyKg = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).cyKg = strValue;
            }
        }

        /// <summary>
        /// TG10_名称１クリアセット
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void pstrName(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // The numeric branch applies to this field too, because the choice rests only on
                // strType and not on which field is being set.
                objDM.HbOdds.Shiden.Mei(meiNo).strName = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).strName = strValue;
            }
        }

        /// <summary>
        /// TG10_名称２クリアセット
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void pstrName2(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).strName2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // meiNo is passed straight to Mei, so Mei decides which entry changes and what
                // happens for a number out of range.
                objDM.HbOdds.Shiden.Mei(meiNo).strName2 = strValue;
            }
        }

        #endregion
    }
}
