/*
 * Copies string input into individual fields of objDM.HbOdds.Uriden, with one private setter per
 * field, and every setter follows the same two-way pattern. Each setter takes the raw text and a
 * type flag. Only the exact flag "0" sends the text through Util.C_Util.ToIntDef, with 0 as its
 * second argument, before storing it; any other flag, including null, empty or "1", stores the
 * text unchanged. The setters share only objDM, read nothing back and may run in any order, but
 * objDM, HbOdds and Uriden must already exist, since each setter dereferences them directly.
 */
using TORMETO.ApplicationIntegration;
using System.Windows.Forms;

namespace HSConv
{
    partial class C_AccUriageJnl
    {
            /// <summary>
            /// セットメソッド群
            /// </summary>
            /// <param name="strValue">プロパティにセットされる値</param>
            /// <param name="strType">  型　0:数値 1:文字</param>
            /// <remarks></remarks>
        private void plBmn5(string strValue, string strType)
        {
            // The flag is compared as an exact string, so " 0" or "00" takes the text branch
            // instead of the numeric one.
            if (strType == "0")
            {
                // 数値型の場合
                objDM.HbOdds.Uriden.lBmn5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字型の場合
                objDM.HbOdds.Uriden.lBmn5 = strValue;
            }
        }
        /// <summary>
        /// Same split for strBName5: flag "0" still runs the text through integer conversion,
        /// although this field also accepts the raw string.
        /// </summary>
        private void pstrBName5(string strValue, string strType)
        {
            if (strType == "0")
            {
                // 数値型の場合
                objDM.HbOdds.Uriden.strBName5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字型の場合
                objDM.HbOdds.Uriden.strBName5 = strValue;
            }
        }
        /// <summary>
        /// For dateDumDat, flag "0" stores whatever ToIntDef returns for the text, and any other
        /// flag stores the text itself.
        /// </summary>
        private void pdateDumDat(string strValue, string strType)
        {
            if (strType == "0")
            {
                // 数値型の場合
                objDM.HbOdds.Uriden.dateDumDat = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字型の場合
                objDM.HbOdds.Uriden.dateDumDat = strValue;
            }
        }
        /// <summary>
        /// Writes only dateDumDat2 and leaves the other numbered date fields untouched.
        /// </summary>
        private void pdateDumDat2(string strValue, string strType)
        {
            if (strType == "0")
            {
                // 数値型の場合
                objDM.HbOdds.Uriden.dateDumDat2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字型の場合
                objDM.HbOdds.Uriden.dateDumDat2 = strValue;
            }
        }
        /// <summary>
        /// Writes only dateDumDat3, overwriting any value an earlier call stored there.
        /// </summary>
        private void pdateDumDat3(string strValue, string strType)
        {
            if (strType == "0")
            {
                // 数値型の場合
                objDM.HbOdds.Uriden.dateDumDat3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字型の場合
                objDM.HbOdds.Uriden.dateDumDat3 = strValue;
            }
        }
        /// <summary>
        /// Writes only dateDumDat4 and follows the same flag rule as the other date setters.
        /// </summary>
        private void pdateDumDat4(string strValue, string strType)
        {
            if (strType == "0")
            {
                // 数値型の場合
                objDM.HbOdds.Uriden.dateDumDat4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字型の場合
                objDM.HbOdds.Uriden.dateDumDat4 = strValue;
            }
        }
        /// <summary>
        /// Writes only dateDumDat5, the last of the numbered date fields set here.
        /// </summary>
        private void pdateDumDat5(string strValue, string strType)
        {
            if (strType == "0")
            {
                // 数値型の場合
                objDM.HbOdds.Uriden.dateDumDat5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字型の場合
                objDM.HbOdds.Uriden.dateDumDat5 = strValue;
            }
        }
        /// <summary>
        /// For dDumKg, flag "0" stores the result of an integer conversion, so the stored value is
        /// whatever ToIntDef yields for text with a decimal part.
        /// </summary>
        private void pdDumKg(string strValue, string strType)
        {
            if (strType == "0")
            {
                // 数値型の場合
                objDM.HbOdds.Uriden.dDumKg = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字型の場合
                objDM.HbOdds.Uriden.dDumKg = strValue;
            }
        }
        /// <summary>
        /// Writes only dDumKg2 and uses the same flag rule as dDumKg.
        /// </summary>
        private void pdDumKg2(string strValue, string strType)
        {
            if (strType == "0")
            {
                // 数値型の場合
                objDM.HbOdds.Uriden.dDumKg2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字型の場合
                objDM.HbOdds.Uriden.dDumKg2 = strValue;
            }
        }
        /// <summary>
        /// Writes only dDumKg3 and overwrites it on every call.
        /// </summary>
        private void pdDumKg3(string strValue, string strType)
        {
            if (strType == "0")
            {
                // 数値型の場合
                objDM.HbOdds.Uriden.dDumKg3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字型の場合
                objDM.HbOdds.Uriden.dDumKg3 = strValue;
            }
        }
        /// <summary>
        /// Writes only dDumKg4 and leaves its sibling fields unchanged.
        /// </summary>
        private void pdDumKg4(string strValue, string strType)
        {
            if (strType == "0")
            {
                // 数値型の場合
                objDM.HbOdds.Uriden.dDumKg4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字型の場合
                objDM.HbOdds.Uriden.dDumKg4 = strValue;
            }
        }
        /// <summary>
        /// Writes only dDumKg5, the last setter in this group.
        /// </summary>
        private void pdDumKg5(string strValue, string strType)
        {
            // A null strType is not "0", so it falls through to the text branch and stores
            // strValue as given.
            if (strType == "0")
            {
                // 数値型の場合
                objDM.HbOdds.Uriden.dDumKg5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字型の場合
                objDM.HbOdds.Uriden.dDumKg5 = strValue;
            }
        }
    }
}
