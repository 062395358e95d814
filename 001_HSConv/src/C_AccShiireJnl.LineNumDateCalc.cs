/*
 * Five setters copy one text value into a field of the entry returned by
 * objDM.HbOdds.Shiden.Mei(meiNo). Type code "0" stores the value converted by C_Util.ToIntDef with
 * 0 as its fallback; any other code stores the text unchanged, so each field takes both forms.
 */
using System;
using System.Data.SQLite;

using Util;

namespace HSConv
{
    internal partial class C_AccShiireJnl
    {
        private void pdNumCalc9(String strValue, String strType, int meiNo)
        {
            // The comparison is exact, so null, " 0" or "00" all count as other codes and keep the
            // raw text.
            if (strType == "0")
            {
                // For example, "12" with code "0" stores the converted number, while "12" with
                // code "1" stores the string "12".
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc9 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc9 = strValue;
            }
        }

        private void pdNumCalc10(String strValue, String strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc10 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc10 = strValue;
            }
        }

        private void pdNumCalc11(String strValue, String strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc11 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc11 = strValue;
            }
        }

        private void pdNumCalc12(String strValue, String strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc12 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc12 = strValue;
            }
        }

        /// <summary>
        /// The date field follows the same rule, so code "0" turns date text into a number too.
        /// </summary>
        private void pdateDateCalc1(String strValue, String strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc1 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc1 = strValue;
            }
        }
    }
}
