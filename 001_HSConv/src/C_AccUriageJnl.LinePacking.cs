/*
 * Copies one incoming text value into a field of the entry returned by
 * objDM.HbOdds.Uriden.Mei(meiNo), with one method per field. All five methods follow the same
 * rule: type code "0" sends the text through C_Util.ToIntDef with 0 as the fallback argument, and
 * any other code stores the text unchanged. The methods keep no state of their own and pass meiNo
 * on without checking it.
 */
using System.Windows.Forms;
using TORMETO.ApplicationIntegration;
using Util;
using TORMETO.Pelrinix.Integration;
namespace HSConv
{
    internal partial class C_AccUriageJnl
    {
        private void pstrName5_2(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" selects conversion, so null, empty or "00" fall through
            // and store the raw text.
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strName5_2 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strName5_2 = strValue;
            }
        }
        private void plSetFlg(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lSetFlg = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // When the code is not "0", lSetFlg is given strValue itself, so it holds text
                // rather than a converted number.
                objDM.HbOdds.Uriden.Mei(meiNo).lSetFlg = strValue;
            }
        }
        private void plIri(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lIri = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lIri = strValue;
            }
        }
        private void plHako(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lHako = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lHako = strValue;
            }
        }
        private void plUseCalc(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lUseCalc = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lUseCalc = strValue;
            }
        }
    }
}
