/*
 * Writes one value into one of five spare fields on the Uriden detail line numbered meiNo. Each
 * field has its own setter, and all five follow the same rule: type code "0" stores the value as
 * an integer, and any other code stores the string unchanged.
 */
namespace HSConv
{
    internal partial class C_AccUriageJnl
    {
        private void pstrDumBuf4(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" selects conversion. Null, empty or any other code falls to
            // the else branch and keeps the raw text.
            if (strType == "0")
            {
                // ToIntDef gets 0 as its default, so "12" stores 12.
                objDM.HbOdds.Uriden.Mei(meiNo).strDumBuf4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strDumBuf4 = strValue;
            }
        }

        private void pstrDumBuf5(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strDumBuf5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strDumBuf5 = strValue;
            }
        }

        /// <summary>
        /// lDumKgKbn uses the same "0"-means-integer rule as the buffers above.
        /// </summary>
        private void plDumKgKbn(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lDumKgKbn = Util.C_Util.ToIntDef((strValue),0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lDumKgKbn = strValue;
            }
        }

        private void plDumKg2Kbn(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lDumKg2Kbn = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lDumKg2Kbn = strValue;
            }
        }

        /// <summary>
        /// lDumKg3Kbn follows the same rule.
        /// </summary>
        private void plDumKg3Kbn(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lDumKg3Kbn = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lDumKg3Kbn = strValue;
            }
        }
    }
}
