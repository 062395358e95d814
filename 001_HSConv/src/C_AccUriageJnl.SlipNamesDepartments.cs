/*
 * Sets single fields of the objDM.HbOdds.Uriden record from a text value, with one private method
 * per field. Each method takes the value and a type code. Under code "0" it stores the result of
 * Util.C_Util.ToIntDef with 0 as its second argument. Under any other code it stores the string as
 * given. The methods share no state beyond that record and need no call order, and each call
 * overwrites what its field held.
 */
using System.Windows.Forms;
using System.Data.SQLite;

namespace HSConv
{
    partial class C_AccUriageJnl
    {

        #region プロパティメソッド
        /// <summary>
        /// Both branches write the same field, so strNm2 gets an int under code "0" and a string
        /// otherwise; code that reads it later must handle either kind.
        /// </summary>
        private void pstrNm2(string strValue, string strType)
        {
            // A null strType matches no case label and falls to default, as does an empty or
            // unknown code.
            switch (strType)
            {
                // Example: strValue "25" with strType "0" stores the int result of ToIntDef("25",
                // 0); with strType "1" it stores the text "25".
                case "0":
                    objDM.HbOdds.Uriden.strNm2 = Util.C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    // The string goes in as given, null or empty included, with no trimming or
                    // check.
                    objDM.HbOdds.Uriden.strNm2 = strValue;
                    break;
            }
        }
        /// <summary>
        /// Same two-way rule as pstrNm2, applied to strKei.
        /// </summary>
        private void pstrKei(string strValue, string strType)
        {
            switch (strType)
            {
                case "0":
                    objDM.HbOdds.Uriden.strKei = Util.C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Uriden.strKei = strValue;
                    break;
            }
        }
        private void pstrTek(string strValue, string strType)
        {
            switch (strType)
            {
                // The match on "0" is an exact string comparison, so " 0" or "00" takes the string
                // branch.
                case "0":
                    objDM.HbOdds.Uriden.strTek = Util.C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Uriden.strTek = strValue;
                    break;
            }
        }
        private void pstrTanNm(string strValue, string strType)
        {
            switch (strType)
            {
                case "0":
                    objDM.HbOdds.Uriden.strTanNm = Util.C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Uriden.strTanNm = strValue;
                    break;
            }
        }
        /// <summary>
        /// Despite its different prefix, lBmn1 follows the same rule: under any code but "0" it
        /// still receives the raw string.
        /// </summary>
        private void plBmn1(string strValue, string strType)
        {
            switch (strType)
            {
                case "0":
                    objDM.HbOdds.Uriden.lBmn1 = Util.C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Uriden.lBmn1 = strValue;
                    break;
            }
        }
        private void pstrBName1(string strValue, string strType)
        {
            switch (strType)
            {
                case "0":
                    objDM.HbOdds.Uriden.strBName1 = Util.C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Uriden.strBName1 = strValue;
                    break;
            }
        }
        /// <summary>
        /// The remaining setters repeat this pattern field by field, so a change to the conversion
        /// rule has to be made in each of them to keep them consistent.
        /// </summary>
        private void plBmn2(string strValue, string strType)
        {
            switch (strType)
            {
                case "0":
                    objDM.HbOdds.Uriden.lBmn2 = Util.C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Uriden.lBmn2 = strValue;
                    break;
            }
        }
        private void pstrBName2(string strValue, string strType)
        {
            switch (strType)
            {
                case "0":
                    objDM.HbOdds.Uriden.strBName2 = Util.C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Uriden.strBName2 = strValue;
                    break;
            }
        }
        private void plBmn3(string strValue, string strType)
        {
            switch (strType)
            {
                case "0":
                    objDM.HbOdds.Uriden.lBmn3 = Util.C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Uriden.lBmn3 = strValue;
                    break;
            }
        }
        private void pstrBName3(string strValue, string strType)
        {
            switch (strType)
            {
                case "0":
                    objDM.HbOdds.Uriden.strBName3 = Util.C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Uriden.strBName3 = strValue;
                    break;
            }
        }
        private void plBmn4(string strValue, string strType)
        {
            switch (strType)
            {
                case "0":
                    objDM.HbOdds.Uriden.lBmn4 = Util.C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Uriden.lBmn4 = strValue;
                    break;
            }
        }
        /// <summary>
        /// Like the others, this setter returns nothing and gives the caller no sign of how the
        /// conversion went.
        /// </summary>
        private void pstrBName4(string strValue, string strType)
        {
            switch (strType)
            {
                case "0":
                    objDM.HbOdds.Uriden.strBName4 = Util.C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Uriden.strBName4 = strValue;
                    break;
            }
        }
        #endregion
    }
}
