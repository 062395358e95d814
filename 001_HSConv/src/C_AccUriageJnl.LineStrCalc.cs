/*
 * Five near-identical setters each write one incoming value into the matching StrCalc field (4
 * through 8) of the detail line that Mei(meiNo) returns from objDM.HbOdds.Uriden. The type code
 * picks the stored form: "0" stores the result of Util.C_Util.ToIntDef with 0 as its default, and
 * any other code stores the raw string.
 */
using System.Data.SQLite;
using System.Windows.Forms;

namespace HSConv
{
    internal partial class C_AccUriageJnl
    {
        /// <summary>
        /// meiNo is handed straight to Mei, with no range check here.
        /// </summary>
        private void pstrStrCalc4(string strValue, string strType, int meiNo)
        {
            //たまに金額の項目に整数値以外が来ることがあるので注意する
            if (strType == "0")
            {
                // The 0 passed to ToIntDef is the default value for the amount field.
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Any other type code, including null or empty, keeps the text exactly as
                // received.
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc4 = strValue;
            }
        }
        /// <summary>
        /// Same rule as pstrStrCalc4, writing strStrCalc5.
        /// </summary>
        private void pstrStrCalc5(string strValue, string strType, int meiNo)
        {
            //たまに金額の項目に整数値以外が来ることがあるので注意する
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc5 = strValue;
            }
        }
        /// <summary>
        /// Same rule, writing strStrCalc6.
        /// </summary>
        private void pstrStrCalc6(string strValue, string strType, int meiNo)
        {
            //たまに金額の項目に整数値以外が来ることがあるので注意する
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc6 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc6 = strValue;
            }
        }
        /// <summary>
        /// Same rule, writing strStrCalc7.
        /// </summary>
        private void pstrStrCalc7(string strValue, string strType, int meiNo)
        {
            //たまに金額の項目に整数値以外が来ることがあるので注意する
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc7 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc7 = strValue;
            }
        }
        /// <summary>
        /// Same rule, writing strStrCalc8.
        /// </summary>
        private void pstrStrCalc8(string strValue, string strType, int meiNo)
        {
            //たまに金額の項目に整数値以外が来ることがあるので注意する
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc8 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strStrCalc8 = strValue;
            }
        }
    }
}
