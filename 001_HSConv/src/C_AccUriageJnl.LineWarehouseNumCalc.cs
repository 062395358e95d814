/*
 * Copies one text value into a field of one detail line of the sales slip held in
 * objDM.HbOdds.Uriden, choosing the line by meiNo. The five setters work the same way. When
 * strType is "0", the text goes through Util.C_Util.ToIntDef with 0 as the default, and the
 * integer is stored. Any other strType stores the text as given. The setters share only objDM and
 * need no call order among themselves.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;

namespace HSConv
{
    /// <summary>
    /// 売上伝票管理クラス
    /// </summary>
    partial class C_AccUriageJnl
    {
        #region 明細項目設定メソッド

        /// <summary>
        /// 倉庫コードチェック・設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void plSouko(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" selects the integer path; null, empty, "00" or "0 " all
            // store the raw text instead.
            if (strType == "0")
            {
                // For example, strValue "12" with strType "0" stores 12, while "12" with strType
                // "1" stores the string "12".
                objDM.HbOdds.Uriden.Mei(meiNo).lSouko = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lSouko = strValue;
            }
        }

        /// <summary>
        /// 計算区分チェック・設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void plCalc(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // Same integer path as the warehouse setter; only the target field differs.
                objDM.HbOdds.Uriden.Mei(meiNo).lCalc = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lCalc = strValue;
            }
        }

        /// <summary>
        /// 数値1チェック・設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void pdNumCalc1(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc1 = strValue;
            }
        }

        /// <summary>
        /// 数値2チェック・設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void pdNumCalc2(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc2 = strValue;
            }
        }

        /// <summary>
        /// 数値3チェック・設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void pdNumCalc3(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // meiNo is passed straight to Mei on both paths; this method does not check
                // whether that line number exists.
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dNumCalc3 = strValue;
            }
        }
        #endregion
    }
}
