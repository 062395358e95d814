/*
 * Sets one of five per-line values (dNumCalc9 to dNumCalc12 and dateDateCalc1) on the Mei entry of
 * objDM.HbOdds.Uriden that meiNo selects. Every setter follows one rule: a type code of "0" stores
 * the result of C_Util.ToIntDef(strValue, 0), and any other code stores strValue unchanged.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using TORMETO.ApplicationIntegration;
using Util;

namespace HSConv
{
    partial class C_AccUriageJnl
    {
        private void pdNumCalc9(String strValue, String strType, int meiNo)
        {

            // The comparison is an exact ordinal string match, so null, "00" or " 0" all take the
            // else branch and store the raw string.
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc9 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc9 = strValue;
            }
        }

        private void pdNumCalc10(String strValue, String strType, int meiNo)
        {

            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc10 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc10 = strValue;
            }
        }

        /// <summary>
        /// Uses the same rule as pdNumCalc9, but writes to dNumCalc11 of entry meiNo.
        /// </summary>
        private void pdNumCalc11(String strValue, String strType, int meiNo)
        {

            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc11 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc11 = strValue;
            }
        }

        private void pdNumCalc12(String strValue, String strType, int meiNo)
        {

            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc12 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc12 = strValue;
            }
        }

        /// <summary>
        /// Works exactly like the numeric setters: a "0" code still sends the value through
        /// C_Util.ToIntDef, with no date-specific handling here.
        /// </summary>
        private void pdateDateCalc1(String strValue, String strType, int meiNo)
        {

            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc1 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dateDateCalc1 = strValue;
            }
        }
    }
}
