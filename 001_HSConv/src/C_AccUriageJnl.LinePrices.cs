/*
 * Stores an incoming text value into one field of the detail line returned by
 * objDM.HbOdds.Uriden.Mei(meiNo), with one setter per field. Each of the five setters checks
 * strType. When it is "0", the value is passed through Util.C_Util.ToIntDef with 0 as the default
 * argument and the result is stored. Any other type code stores the raw string instead.
 */
using Util;    //C_Util

namespace HSConv
{
    #region "売上Jnlクラス"

    partial class C_AccUriageJnl
    {

        /// <summary>
        /// 标准单位
        /// </summary>
        private void pstrTani(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" selects conversion. Every other code, including null or an
            // empty string, takes the string branch.
            if (strType == "0")
            {
                // For example, strValue "12" with strType "0" stores the converted result of "12"
                // in strTani.
                objDM.HbOdds.Uriden.Mei(meiNo).strTani = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // The string branch stores strValue as passed, with no conversion or trimming.
                objDM.HbOdds.Uriden.Mei(meiNo).strTani = strValue;
            }
        }
        /// <summary>
        /// 包装单位数量
        /// </summary>
        private void pcyTank(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).cyTank = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).cyTank = strValue;
            }
        }
        /// <summary>
        /// 包内数量
        /// </summary>
        private void pcyGtkg(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).cyGtkg = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).cyGtkg = strValue;
            }
        }
        /// <summary>
        /// 合数
        /// </summary>
        private void pcyGkg(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // This uses the same "0" test as the setters above, so cyGkg follows the same
                // numeric-or-text rule.
                objDM.HbOdds.Uriden.Mei(meiNo).cyGkg = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).cyGkg = strValue;
            }
        }
        /// <summary>
        /// 数量小数位数
        /// </summary>
        private void plSuuShoKeta(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // The number of decimal digits for quantity is converted here like the other
                // numeric fields.
                objDM.HbOdds.Uriden.Mei(meiNo).lSuuShoKeta = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lSuuShoKeta = strValue;
            }
        }

    }
    #endregion
}
