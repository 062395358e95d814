/*
 * Stores a value into one of five numbered date-calculation fields on the line item that meiNo
 * selects in objDM.HbOdds.Shiden, one method per field. Each method decides the stored form from
 * strType, so callers pick the method for the field and the type code for the form.
 */
using System.Text;  //for StringBuilder

using Util;

namespace HSConv
{
    partial class C_AccShiireJnl
    {
        private void pdateDateCalc2(string strValue, string strType, int meiNo)
        {
            // Only the exact code "0" takes the numeric path: "15" is stored as the int 15, with 0
            // passed to ToIntDef as its default. Any other code, including null, falls through to
            // the else branch.
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // The text is kept as given, so "15" stays the string "15".
                objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc2 = strValue;
            }
        } 
        private void pdateDateCalc3(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc3 = strValue;
            }
        } 
        private void pdateDateCalc4(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc4 = strValue;
            }
        } 
        private void pdateDateCalc5(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc5 = strValue;
            }
        } 
        private void pdateDateCalc6(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc6 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // The same rule applies here: only code "0" converts the text to an int.
                objDM.HbOdds.Shiden.Mei(meiNo).dateDateCalc6 = strValue;
            }
        } 

    }
}
