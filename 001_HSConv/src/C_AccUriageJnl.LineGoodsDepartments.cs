/*
 * Copies one incoming string value into one field of the detail row that Mei(meiNo) returns from
 * objDM.HbOdds.Uriden, with one setter per field. Each setter branches on strType: "0" stores the
 * result of Util.C_Util.ToIntDef with 0 as its default, and any other code stores the string
 * unchanged.
 */
namespace HSConv
{
    partial class C_AccUriageJnl
    {
        private void pstrSho(string strValue, string strType, int meiNo)
        {
            // Only the exact code "0" converts; null or any other code takes the string branch.
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strSho = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strSho = strValue;
            }
        }


        /// <summary>
        /// Same pattern as pstrSho, so lBmn1 must accept both the int and the raw string.
        /// </summary>
        private void plBmn1(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lBmn1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lBmn1 = strValue;
            }
        }


        /// <summary>
        /// Mirrors plBmn1 for strBName1.
        /// </summary>
        private void pstrBName1(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strBName1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strBName1 = strValue;
            }
        }


        /// <summary>
        /// Mirrors plBmn1 for the second field pair.
        /// </summary>
        private void plBmn2(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lBmn2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lBmn2 = strValue;
            }
        }


        /// <summary>
        /// Mirrors pstrBName1 for strBName2.
        /// </summary>
        private void pstrBName2(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strBName2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strBName2 = strValue;
            }
        }
    }
}
