/*
 * Routes a single incoming text value into one slot of the shared objDM.HbOdds.Sho object, with
 * one setter per slot: four shipping-quantity slots numbered 9 to 12 and eight shipping-date slots
 * numbered 1 to 8. Every setter follows the same rule. A type code of exactly "0" stores the value
 * after passing it through C_Util.ToIntDef with 0 as the fallback argument, and any other code
 * stores the original string untouched. The setters return nothing and keep no state of their own,
 * so a call only overwrites its slot and the last call for a slot wins.
 */
using Util;

namespace HSConv
{
    /// <summary>
    ///     A/G商品マスタ
    /// </summary>
    internal partial class C_AccGoodsMst
    {
        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     出荷数量計算９
        /// </summary>
        /// <para>
        ///     （備考）出荷数量計算９計算処理
        /// </para>
        ///-----------------------------------------------------------------------------
        private void pdShiNumCalc9(string strValue, string strType)
        {
            // The comparison is ordinal string equality, so only the exact one-character "0"
            // selects conversion; null, an empty string, "00" or " 0" all fall through to the
            // raw-string branch.
            if (strType == "0")
            {
                // The slot gets whatever ToIntDef returns, called with 0 as the fallback argument;
                // for strValue "12" and strType "0" the slot receives that call's integer result
                // rather than the text.
                objDM.HbOdds.Sho.dShiNumCalc9 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // For strType "1" and strValue "12" the slot holds the string "12" unchanged, so
                // the same slot can carry an int after one call and a string after another, and
                // code reading it has to cope with both.
                objDM.HbOdds.Sho.dShiNumCalc9 = strValue;
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     出荷数量計算１０
        /// </summary>
        /// <para>
        ///     （備考）出荷数量計算１０計算処理
        /// </para>
        ///-----------------------------------------------------------------------------
        private void pdShiNumCalc10(string strValue, string strType)
        {
            // Same shape as pdShiNumCalc9 with only the target slot changed, so any change to the
            // selection rule has to be repeated in every setter in this file to keep them
            // consistent.
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dShiNumCalc10 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dShiNumCalc10 = strValue;
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     出荷数量計算１１
        /// </summary>
        /// <para>
        ///     （備考）出荷数量計算１１計算処理
        /// </para>
        ///-----------------------------------------------------------------------------
        private void pdShiNumCalc11(string strValue, string strType)
        {
            if (strType == "0")
            {
                // No range check follows the conversion, so negative or large integers coming back
                // from ToIntDef are stored as they arrive.
                objDM.HbOdds.Sho.dShiNumCalc11 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dShiNumCalc11 = strValue;
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     出荷数量計算１２
        /// </summary>
        /// <para>
        ///     （備考）出荷数量計算１２計算処理
        /// </para>
        ///-----------------------------------------------------------------------------
        private void pdShiNumCalc12(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dShiNumCalc12 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // A null strValue is stored as null on this branch, because no conversion or check
                // is applied before the assignment.
                objDM.HbOdds.Sho.dShiNumCalc12 = strValue;
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     出荷日付計算１
        /// </summary>
        /// <para>
        ///     （備考）出荷日付計算１計算処理
        /// </para>
        ///-----------------------------------------------------------------------------
        private void pdateShiDateCalc1(string strValue, string strType)
        {
            // Although named for dates, this setter applies the same integer conversion as the
            // quantity setters; no date parsing happens, so a date-like string with type "0" is
            // handed to ToIntDef as it is.
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dateShiDateCalc1 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // With any type other than "0" the date text is kept verbatim, so whatever format
                // arrives is preserved and interpretation is left to whoever reads the slot.
                objDM.HbOdds.Sho.dateShiDateCalc1 = strValue;
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     出荷日付計算２
        /// </summary>
        /// <para>
        ///     （備考）出荷日付計算２計算処理
        /// </para>
        ///-----------------------------------------------------------------------------
        private void pdateShiDateCalc2(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dateShiDateCalc2 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dateShiDateCalc2 = strValue;
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     出荷日付計算３
        /// </summary>
        /// <para>
        ///     （備考）出荷日付計算３計算処理
        /// </para>
        ///-----------------------------------------------------------------------------
        private void pdateShiDateCalc3(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dateShiDateCalc3 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dateShiDateCalc3 = strValue;
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     出荷日付計算４
        /// </summary>
        /// <para>
        ///     （備考）出荷日付計算４計算処理
        /// </para>
        ///-----------------------------------------------------------------------------
        private void pdateShiDateCalc4(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dateShiDateCalc4 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dateShiDateCalc4 = strValue;
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     出荷日付計算５
        /// </summary>
        /// <para>
        ///     （備考）出荷日付計算５計算処理
        /// </para>
        ///-----------------------------------------------------------------------------
        private void pdateShiDateCalc5(string strValue, string strType)
        {
            if (strType == "0")
            {
                // Repeated calls for the same slot are not merged; each call replaces the whole
                // previous value, whether that was an int or a string.
                objDM.HbOdds.Sho.dateShiDateCalc5 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dateShiDateCalc5 = strValue;
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     出荷日付計算６
        /// </summary>
        /// <para>
        ///     （備考）出荷日付計算６計算処理
        /// </para>
        ///-----------------------------------------------------------------------------
        private void pdateShiDateCalc6(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dateShiDateCalc6 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dateShiDateCalc6 = strValue;
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     出荷日付計算７
        /// </summary>
        /// <para>
        ///     （備考）出荷日付計算７計算処理
        /// </para>
        ///-----------------------------------------------------------------------------
        private void pdateShiDateCalc7(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dateShiDateCalc7 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.dateShiDateCalc7 = strValue;
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        ///     出荷日付計算８
        /// </summary>
        /// <para>
        ///     （備考）出荷日付計算８計算処理
        /// </para>
        ///-----------------------------------------------------------------------------
        private void pdateShiDateCalc8(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.dateShiDateCalc8 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Last of the eight date setters; like the others it overwrites its slot on every
                // call, with no check that the other date slots were set first.
                objDM.HbOdds.Sho.dateShiDateCalc8 = strValue;
            }
        }
    }
}
