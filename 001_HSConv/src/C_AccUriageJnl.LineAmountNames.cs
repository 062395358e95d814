/*
 * Each of these five setters writes one incoming text value into a named field of the line item
 * that Mei(meiNo) returns from objDM.HbOdds.Uriden. A type code of "0" converts the text with
 * Util.C_Util.ToIntDef, passing 0 as the default, and any other code stores the text as given.
 */
namespace HSConv
{
    internal partial class C_AccUriageJnl
    {
        private void plDumKg4Kbn(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" selects conversion, so null, empty or any other code goes
            // to the else branch. With strValue "12", type "0" stores the ToIntDef result while
            // type "1" stores the text "12".
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lDumKg4Kbn = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lDumKg4Kbn = strValue;
            }
        }

        private void plDumKg5Kbn(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lDumKg5Kbn = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lDumKg5Kbn = strValue;
            }
        }

        /// <summary>
        /// Uses the same rule as the two setters above, applied to the cyKg field.
        /// </summary>
        private void pcyKg(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).cyKg = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).cyKg = strValue;
            }
        }

        private void pstrName(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strName = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strName = strValue;
            }
        }

        /// <summary>
        /// Uses the same rule again for strName2, ending the set of setters that share one pattern.
        /// </summary>
        private void pstrName2(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strName2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strName2 = strValue;
            }
        }
    }
}
