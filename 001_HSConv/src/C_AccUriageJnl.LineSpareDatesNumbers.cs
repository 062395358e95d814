/*
 * Writes one spare value into the line that objDM.HbOdds.Uriden.Mei(meiNo) returns. Each setter
 * takes text plus a type flag: flag "0" converts the text through C_Util.ToIntDef, and any other
 * flag stores the text unchanged.
 */
using System;
using System.Data.SQLite;
using System.Data.Common;
using System.Windows.Forms;
using Util;

namespace HSConv
{
    partial class C_AccUriageJnl
    {
        private void pdateDumDat4(String strValue, String strType, int meiNo)
        {
            // Only the exact string "0" selects conversion; a null or other flag goes to the else
            // branch, since string == compares values and accepts null.
            if (strType== "0"){
                objDM.HbOdds.Uriden.Mei(meiNo).dateDumDat4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // The text is stored as given, unchecked, so an empty string stays empty.
                objDM.HbOdds.Uriden.Mei(meiNo).dateDumDat4 = strValue; 
            }
        }

        private void pdateDumDat5(String strValue, String strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dateDumDat5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dateDumDat5 = strValue;
            }
        }

        /// <summary>
        /// Same flag rule, aimed at dDumKg; dDumKg2 and dDumKg3 repeat it.
        /// </summary>
        private void pdDumKg(String strValue, String strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dDumKg = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dDumKg = strValue;
            }
        }
        private void pdDumKg2(String strValue, String strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dDumKg2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dDumKg2 = strValue;
            }
        }
        /// <summary>
        /// meiNo goes straight to Mei with no range check here.
        /// </summary>
        private void pdDumKg3(String strValue, String strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dDumKg3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dDumKg3 = strValue;
            }
        }
    }
}
