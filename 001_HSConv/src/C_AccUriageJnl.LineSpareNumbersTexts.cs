/*
 * Copies one text value into a spare field of the line item that Mei(meiNo) returns from
 * objDM.HbOdds.Uriden, with one method per field. Each method checks strType: "0" stores the
 * result of Util.C_Util.ToIntDef with 0 as its second argument, and any other type code stores the
 * string unchanged.
 */
using System.Windows.Forms;

using System.Data.SQLite;


namespace HSConv
{
    internal partial class C_AccUriageJnl
    {
        private void pdDumKg4(string strValue, string strType, int meiNo)
        {
            // The comparison is an ordinal, case-sensitive string match, so " 0" or a null type
            // code takes the string branch.
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dDumKg4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // This field gets a string here and an int in the branch above, so the member
                // accepts either type.
                objDM.HbOdds.Uriden.Mei(meiNo).dDumKg4 = strValue;
            }
        }

        private void pdDumKg5(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dDumKg5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dDumKg5 = strValue;
            }
        }

        /// <summary>
        /// The strDumBuf family follows the same pattern as the dDumKg setters.
        /// </summary>
        private void pstrDumBuf(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strDumBuf = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strDumBuf = strValue;
            }
        }

        private void pstrDumBuf2(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strDumBuf2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strDumBuf2 = strValue;
            }
        }

        private void pstrDumBuf3(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strDumBuf3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strDumBuf3 = strValue;
            }
        }
    }
}
