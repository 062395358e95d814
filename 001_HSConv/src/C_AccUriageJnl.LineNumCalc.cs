/*
 * Five near-identical setters each write one numbered dNumCalc field of the entry that
 * objDM.HbOdds.Uriden.Mei(meiNo) returns. strType picks the form: "0" stores
 * Util.C_Util.ToIntDef(strValue, 0), and any other value, null included, stores strValue
 * unchanged. The methods share only objDM and are independent, so call order doesn't matter.
 */
using System.Data.SQLite;

namespace HSConv
{
    partial class C_AccUriageJnl
    {

        private void pdNumCalc4(string strValue, string strType, int meiNo)
        {
            // The comparison is exact and case-sensitive, so values such as " 0" or "00" take the
            // string branch.
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc4 = strValue;
            }
        }
        private void pdNumCalc5(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc5 = strValue;
            }
        }
        private void pdNumCalc6(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc6 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc6 = strValue;
            }
        }
        private void pdNumCalc7(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc7 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc7 = strValue;
            }
        }
        /// <summary>
        /// Uses the same strType rule as pdNumCalc4, but targets dNumCalc8 of entry meiNo.
        /// </summary>
        private void pdNumCalc8(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc8 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc8 = strValue;
            }
        }
    }
}
