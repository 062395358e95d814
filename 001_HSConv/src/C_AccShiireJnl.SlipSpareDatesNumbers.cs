/*
 * Writes single fields of objDM.HbOdds.Shiden from a string value, and a type flag picks the
 * stored form. Each of the twelve methods sets one distinct field by the same rule: when strType
 * is "0" the value goes through Util.C_Util.ToIntDef with a second argument of 0, otherwise the
 * string is stored as given. No method reads another's field, so they can be called in any order,
 * and a repeated call overwrites the earlier value.
 */
using Util;

namespace HSConv
{
    internal partial class C_AccShiireJnl
    {
        /// <param name="strValue"></param>
        private void plBmn5(string strValue, string strType)
        {
            // This is an exact ordinal string match, so only "0" selects conversion. "00", " 0",
            // an empty string or null all fall to the else branch and keep the raw text.
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.lBmn5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // strValue is stored unchanged, even when it is null or empty.
                objDM.HbOdds.Shiden.lBmn5 = strValue;
            }
        }

        /// <param name="strValue"></param>
        private void pstrBName5(string strValue, string strType)
        {
            // The field name has a str prefix, but a strType of "0" still stores the ToIntDef
            // result here, as in every sibling method.
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.strBName5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.strBName5 = strValue;
            }
        }

        /// <param name="strValue"></param>
        private void pdateDumDat(string strValue, string strType)
        {
            // The five dateDumDat setters differ only in the field they target, so a change to the
            // conversion rule must be repeated in each one.
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.dateDumDat = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.dateDumDat = strValue;
            }
        }

        /// <param name="strValue"></param>
        private void pdateDumDat2(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.dateDumDat2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.dateDumDat2 = strValue;
            }
        }

        /// <param name="strValue"></param>
        private void pdateDumDat3(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.dateDumDat3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.dateDumDat3 = strValue;
            }
        }

        /// <param name="strValue"></param>
        private void pdateDumDat4(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.dateDumDat4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.dateDumDat4 = strValue;
            }
        }

        /// <param name="strValue"></param>
        private void pdateDumDat5(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.dateDumDat5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.dateDumDat5 = strValue;
            }
        }


        /// <summary>
        /// dDumKg through dDumKg5 use the same ToIntDef conversion as the date setters.
        /// </summary>
        private void pdDumKg(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.dDumKg = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.dDumKg = strValue;
            }
        }

        private void pdDumKg2(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.dDumKg2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.dDumKg2 = strValue;
            }
        }

        private void pdDumKg3(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.dDumKg3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.dDumKg3 = strValue;
            }
        }

        private void pdDumKg4(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.dDumKg4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.dDumKg4 = strValue;
            }
        }

        private void pdDumKg5(string strValue, string strType)
        {
            if (strType == "0")
            {
                // For example, pdDumKg5("12", "0") stores the result of ToIntDef("12", 0), while
                // pdDumKg5("12", "1") stores the text "12".
                objDM.HbOdds.Shiden.dDumKg5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.dDumKg5 = strValue;
            }
        }
    }
}
