/*
 * Writes one field of a detail line, picked by meiNo, on the Shiden record reached through
 * objDM.HbOdds, with one setter per field. Every setter follows one rule: a type flag of "0"
 * stores the value converted by C_Util.ToIntDef with 0 as the default, and any other flag, null
 * included, stores the string unchanged.
 */
using Util;

namespace HSConv
{
    partial class C_AccShiireJnl
    {
        private void pstrTani(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" selects conversion, so "12" with type "0" goes through
            // ToIntDef, while "12" with type "1" is stored as the text "12".
            if (strType == "0")
                this.objDM.HbOdds.Shiden.Mei(meiNo).strTani = C_Util.ToIntDef(strValue, 0);
            else
                this.objDM.HbOdds.Shiden.Mei(meiNo).strTani = strValue;
        }
        private void pcyTank(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
                this.objDM.HbOdds.Shiden.Mei(meiNo).cyTank = C_Util.ToIntDef(strValue, 0);
            else
                this.objDM.HbOdds.Shiden.Mei(meiNo).cyTank = strValue;
        }
        private void pcyGtkg(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
                this.objDM.HbOdds.Shiden.Mei(meiNo).cyGtkg = C_Util.ToIntDef(strValue, 0);
            else
                this.objDM.HbOdds.Shiden.Mei(meiNo).cyGtkg = strValue;
        }
        private void pcyGkg(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
                this.objDM.HbOdds.Shiden.Mei(meiNo).cyGkg = C_Util.ToIntDef(strValue, 0);
            else
                this.objDM.HbOdds.Shiden.Mei(meiNo).cyGkg = strValue;
        }
        private void plSuuShoKeta(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
                this.objDM.HbOdds.Shiden.Mei(meiNo).lSuuShoKeta = C_Util.ToIntDef(strValue, 0);
            else
                this.objDM.HbOdds.Shiden.Mei(meiNo).lSuuShoKeta = strValue;
        }
    }
}
