/*
 * Twelve private setters each copy one incoming value into a field of the Sho object reached
 * through objDM.HbOdds: sales-quantity calculations 3 to 12 and sales-date calculations 1 and 2.
 * Every setter follows the same rule, keyed on strType. Exactly "0" sends strValue through
 * Util.C_Util.ToIntDef with 0 as its second argument and stores the result, while any other type
 * code stores strValue itself as text. Because both branches assign to the same target, each Sho
 * field must accept an int as well as a string. No setter reads or depends on another, so they can
 * be called in any order.
 */
using System.Data.OleDb;

namespace HSConv
{
    internal partial class C_AccGoodsMst
    {
        /// <summary>
        /// 売上数計算3を設定する。
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:数値 ⇔ それ以外:文字列</param>
        private void pdUriNumCalc3(string strValue, string strType)
        {
            // The test is an exact, case-sensitive string comparison, so a null strType, "00" or "
            // 0" all take the text branch rather than the numeric one.
            if (strType == "0")
            {
                // For strValue "25" with strType "0", ToIntDef receives "25" and 0, and its int
                // result, not the text "25", becomes dUriNumCalc3.
                this.objDM.HbOdds.Sho.dUriNumCalc3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // strValue is stored unchanged here, so a null or empty value stays null or empty
                // in the field instead of being turned into 0.
                this.objDM.HbOdds.Sho.dUriNumCalc3 = strValue;
            }
        }

        /// <summary>
        /// 売上数計算4を設定する。
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:数値 ⇔ それ以外:文字列</param>
        private void pdUriNumCalc4(string strValue, string strType)
        {
            // Same type-code rule as pdUriNumCalc3; only the target field, dUriNumCalc4, differs.
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.dUriNumCalc4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dUriNumCalc4 = strValue;
            }
        }

        /// <summary>
        /// 売上数計算5を設定する。
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:数値 ⇔ それ以外:文字列</param>
        private void pdUriNumCalc5(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.dUriNumCalc5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dUriNumCalc5 = strValue;
            }
        }

        /// <summary>
        /// 売上数計算6を設定する。
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:数値 ⇔ それ以外:文字列</param>
        private void pdUriNumCalc6(string strValue, string strType)
        {
            if (strType == "0")
            {
                // Calling this again overwrites dUriNumCalc6, so the last value passed wins,
                // whatever its type code.
                this.objDM.HbOdds.Sho.dUriNumCalc6 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dUriNumCalc6 = strValue;
            }
        }

        /// <summary>
        /// 売上数計算7を設定する。
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:数値 ⇔ それ以外:文字列</param>
        private void pdUriNumCalc7(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.dUriNumCalc7 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dUriNumCalc7 = strValue;
            }
        }

        /// <summary>
        /// 売上数計算8を設定する。
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:数値 ⇔ それ以外:文字列</param>
        private void pdUriNumCalc8(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.dUriNumCalc8 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dUriNumCalc8 = strValue;
            }
        }

        /// <summary>
        /// 売上数計算9を設定する。
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:数値 ⇔ それ以外:文字列</param>
        private void pdUriNumCalc9(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.dUriNumCalc9 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dUriNumCalc9 = strValue;
            }
        }

        /// <summary>
        /// 売上数計算10を設定する。
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:数値 ⇔ それ以外:文字列</param>
        private void pdUriNumCalc10(string strValue, string strType)
        {
            if (strType == "0")
            {
                // Whatever ToIntDef returns for text it cannot read as a number, such as "abc", is
                // what dUriNumCalc10 holds, since no further check follows.
                this.objDM.HbOdds.Sho.dUriNumCalc10 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dUriNumCalc10 = strValue;
            }
        }

        /// <summary>
        /// 売上数計算11を設定する。
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:数値 ⇔ それ以外:文字列</param>
        private void pdUriNumCalc11(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.dUriNumCalc11 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dUriNumCalc11 = strValue;
            }
        }

        /// <summary>
        /// 売上数計算12を設定する。
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:数値 ⇔ それ以外:文字列</param>
        private void pdUriNumCalc12(string strValue, string strType)
        {
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.dUriNumCalc12 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dUriNumCalc12 = strValue;
            }
        }

        /// <summary>
        /// 売上日計算1を設定する。
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:数値 ⇔ それ以外:文字列</param>
        private void pdateUriDateCalc1(string strValue, string strType)
        {
            // A sales-date value is handled like the quantity values: with strType "0" it is
            // stored as an int from ToIntDef, not as a date type.
            if (strType == "0")
            {
                this.objDM.HbOdds.Sho.dateUriDateCalc1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dateUriDateCalc1 = strValue;
            }
        }

        /// <summary>
        /// 売上日計算2を設定する。
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:数値 ⇔ それ以外:文字列</param>
        private void pdateUriDateCalc2(string strValue, string strType)
        {
            if (strType == "0")
            {
                // For strValue "15" with strType "0", dateUriDateCalc2 receives ToIntDef's int
                // result; with strType "1" it receives the text "15".
                this.objDM.HbOdds.Sho.dateUriDateCalc2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Sho.dateUriDateCalc2 = strValue;
            }
        }
    }
}
