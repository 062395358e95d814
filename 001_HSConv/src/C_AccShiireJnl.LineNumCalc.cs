/*
 * Five private setters each write one of the calculation fields dNumCalc4 to dNumCalc8 on the
 * detail row that objDM.HbOdds.Shiden.Mei(meiNo) returns. A type flag decides how the incoming
 * string is stored: "0" passes it through C_Util.ToIntDef with 0 as the default, and any other
 * flag assigns it unchanged. The methods share only objDM and can be called in any order; each
 * call overwrites whatever that field held before.
 */
using System.Windows.Forms;
using Util;

namespace HSConv
{
    partial class C_AccShiireJnl
    {
        #region 数値計算

        /// <summary>
        /// 明細の数値計算4を設定する
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:見積数量値を設定　1：見積金額を設定</param>
        /// <param name="meiNo">明細番号</param>
        private void pdNumCalc4(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" takes the quantity branch; "1", an empty string, null or
            // any other flag falls to the amount branch. For example, strValue "12" with flag "0"
            // is converted by ToIntDef("12", 0), while with flag "1" the text "12" is stored as
            // given.
            if (strType == "0")
            {
                // 見積数量値を設定する
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc4 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 見積金額を設定する
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc4 = strValue;
            }
        }

        /// <summary>
        /// 明細の数値計算5を設定する
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:見積数量値を設定　1：見積金額を設定</param>
        /// <param name="meiNo">明細番号</param>
        private void pdNumCalc5(string strValue, string strType, int meiNo)
        {
            // Same flag rule as pdNumCalc4, applied to dNumCalc5 of the detail row meiNo.
            if (strType == "0")
            {
                // 見積数量値を設定する
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc5 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 見積金額を設定する
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc5 = strValue;
            }
        }

        /// <summary>
        /// 明細の数値計算6を設定する
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:見積数量値を設定　1：見積金額を設定</param>
        /// <param name="meiNo">明細番号</param>
        private void pdNumCalc6(string strValue, string strType, int meiNo)
        {
            // Same flag rule as pdNumCalc4, applied to dNumCalc6.
            if (strType == "0")
            {
                // 見積数量値を設定する
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc6 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 見積金額を設定する
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc6 = strValue;
            }
        }

        /// <summary>
        /// 明細の数値計算7を設定する
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:見積数量値を設定　1：見積金額を設定</param>
        /// <param name="meiNo">明細番号</param>
        private void pdNumCalc7(string strValue, string strType, int meiNo)
        {
            // Same flag rule as pdNumCalc4, applied to dNumCalc7.
            if (strType == "0")
            {
                // 見積数量値を設定する
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc7 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 見積金額を設定する
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc7 = strValue;
            }
        }

        /// <summary>
        /// 明細の数値計算8を設定する
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">0:見積数量値を設定　1：見積金額を設定</param>
        /// <param name="meiNo">明細番号</param>
        private void pdNumCalc8(string strValue, string strType, int meiNo)
        {
            // Same flag rule as pdNumCalc4, applied to dNumCalc8.
            if (strType == "0")
            {
                // 見積数量値を設定する
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc8 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 見積金額を設定する
                objDM.HbOdds.Shiden.Mei(meiNo).dNumCalc8 = strValue;
            }
        }

        #endregion
    }
}
