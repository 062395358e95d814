/*
 * Copies one value into a numbered detail row of the sales record on objDM, at one of five date or
 * string calculation fields chosen by the method called. Every method follows the same pattern:
 * type code "0" stores the text converted to an integer, and any other code stores the text
 * unchanged.
 */
using System.Data.SQLite;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.Integration;

using Util;


namespace HSConv
{
    partial class C_AccUriageJnl
    {
        /// <summary>
        /// meiNo selects the detail row through Mei, and the row's dateDateCalc7 field is
        /// overwritten either way.
        /// </summary>
        private void pdateDateCalc7(string strValue, string strType, int meiNo)
        {
            // Any other type code, including null or an empty string, falls through to storing the
            // raw string.
            if (strType == "0")
            {
                // 0 is passed as the fallback that ToIntDef uses when the text does not convert.
                objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc7 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc7 = strValue;
            }
        }

        /// <summary>
        /// Same branching as pdateDateCalc7, targeting dateDateCalc8.
        /// </summary>
        private void pdateDateCalc8(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc8 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc8 = strValue;
            }
        }

        private void pstrStrCalc1(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc1 = strValue;
            }
        }

        private void pstrStrCalc2(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc2 = strValue;
            }
        }

        /// <summary>
        /// Same branching again, writing strStrCalc3 on the selected row.
        /// </summary>
        private void pstrStrCalc3(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc3 = strValue;
            }
        }
    }
}
