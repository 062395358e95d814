/*
 * Twelve private setters copy one incoming text value onto a matching member of the shared slip
 * detail object objDM.HbOdds.Shiden, and a type code picks how it is stored. A code of exactly "0"
 * passes the text through C_Util.ToIntDef with 0 as its second argument; any other code stores the
 * text as given. The setters share nothing but objDM and never call one another, so they can run
 * in any order, and each call replaces the member's earlier value.
 */
using System.Windows.Forms;

using TORMETO.ApplicationIntegration;

using Util;

namespace HSConv
{
    partial class C_AccShiireJnl
    {
        #region 仕入伝票明細[AccShiireJnl]
        /// <summary>
        /// Because of the two branches, strDumBuf can end up holding either the converted result or
        /// the raw string, so code that reads it later must handle both forms.
        /// </summary>
        private void pstrDumBuf(string strValue, string strType)
        {
            // The match is exact and ordinal: "00", " 0" or a null strType all miss it and take
            // the string branch, and == on a null string does not throw.
            if (strType == "0")
            {
                // For example, strValue "42" with strType "0" stores the result of ToIntDef("42",
                // 0), not the text "42".
                objDM.HbOdds.Shiden.strDumBuf = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Here strValue is kept untouched, so a null or empty value is stored exactly as
                // received.
                objDM.HbOdds.Shiden.strDumBuf = strValue;
            }
        }

        private void pstrDumBuf2(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.strDumBuf2 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.strDumBuf2 = strValue;
            }
        }

        private void pstrDumBuf3(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.strDumBuf3 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.strDumBuf3 = strValue;
            }
        }

        private void pstrDumBuf4(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.strDumBuf4 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.strDumBuf4 = strValue;
            }
        }

        private void pstrDumBuf5(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.strDumBuf5 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.strDumBuf5 = strValue;
            }
        }

        /// <summary>
        /// The five Kbn setters repeat the same two-way rule; only the target member differs.
        /// </summary>
        private void plDumKgKbn(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.lDumKgKbn = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.lDumKgKbn = strValue;
            }
        }

        private void plDumKg2Kbn(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.lDumKg2Kbn = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.lDumKg2Kbn = strValue;
            }
        }

        private void plDumKg3Kbn(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.lDumKg3Kbn = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.lDumKg3Kbn = strValue;
            }
        }

        private void plDumKg4Kbn(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.lDumKg4Kbn = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.lDumKg4Kbn = strValue;
            }
        }

        private void plDumKg5Kbn(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.lDumKg5Kbn = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.lDumKg5Kbn = strValue;
            }
        }

        /// <summary>
        /// With strType "0" the code is kept as ToIntDef's result rather than as text, so
        /// formatting such as the leading zeros of "007" survives only on the string branch.
        /// </summary>
        private void pstrShacode(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.strShacode = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.strShacode = strValue;
            }
        }

        /// <summary>
        /// A repeated call overwrites strBuncode with the latest value, whichever branch set it
        /// before.
        /// </summary>
        private void pstrBuncode(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.strBuncode = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.strBuncode = strValue;
            }
        }

        #endregion
    }
}
