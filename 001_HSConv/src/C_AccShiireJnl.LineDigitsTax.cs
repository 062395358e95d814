using System.Windows.Forms;

namespace HSConv
{
    partial class C_AccShiireJnl
    {
        #region メソッド

        #region Private
        #region 単価小数桁の設定
        /// <summary>
        /// 単価小数桁の設定
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">
        /// type ０→数値として設定　それ以外→文字列のまま設定</param>
        /// <param name="meiNo">明細番号</param>
        private void plTankShoKeta(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" selects numeric storage; any other type value, including
            // null or " 0", keeps the text as given.
            if (strType == "0")
            {
                // Text that ToIntDef cannot convert is stored as 0, so a blank or malformed value
                // looks the same as an explicit zero.
                objDM.HbOdds.Shiden.Mei(meiNo).lTankShoKeta = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // The same field receives either an int or the raw string, so readers of
                // lTankShoKeta must allow for both forms.
                objDM.HbOdds.Shiden.Mei(meiNo).lTankShoKeta = strValue;
            }
        }
        #endregion 単価小数桁の設定

        #region 数処理の設定
        /// <summary>
        /// 数処理の設定
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">
        /// type ０→数値として設定　それ以外→文字列のまま設定</param>
        /// <param name="meiNo">明細番号</param>
        private void plSuuShoShori(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // A value that fails to convert becomes 0 rather than raising an error.
                objDM.HbOdds.Shiden.Mei(meiNo).lSuuShoShori = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).lSuuShoShori = strValue;
            }
        }
        #endregion 数処理の設定

        #region 計算方式の設定
        /// <summary>
        /// 計算方式の設定
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">
        /// type ０→数値として設定　それ以外→文字列のまま設定</param>
        /// <param name="meiNo">明細番号</param>
        private void plCalcType(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // A value that fails to convert becomes 0 rather than raising an error.
                objDM.HbOdds.Shiden.Mei(meiNo).lCalcType = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).lCalcType = strValue;
            }
        }
        #endregion 計算方式の設定

        #region 係数の設定
        /// <summary>
        /// 係数の設定
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">
        /// type ０→数値として設定　それ以外→文字列のまま設定</param>
        /// <param name="meiNo">明細番号</param>
        private void pdCalcKeisu(string strValue, string strType, int meiNo)
        {
            // In numeric mode the coefficient is converted as a real number, so its fractional
            // part is kept, and text that does not convert falls back to 0.
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dCalcKeisu = Util.C_Util.ToDoubleDef(strValue, 0);
            }
            else
            {
                // In text mode the coefficient is passed on unparsed, so any fractional digits
                // stay in the string.
                objDM.HbOdds.Shiden.Mei(meiNo).dCalcKeisu = strValue;
            }
        }
        #endregion 係数の設定

        #region 税区分の設定
        /// <summary>
        /// 税区分の設定
        /// </summary>
        /// <param name="strValue">値</param>
        /// <param name="strType">
        /// type ０→数値として設定　それ以外→文字列のまま設定</param>
        /// <param name="meiNo">明細番号</param>
        private void plZeiKbn(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // A value that fails to convert becomes 0 rather than raising an error.
                objDM.HbOdds.Shiden.Mei(meiNo).lZeiKbn = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).lZeiKbn = strValue;
            }
        }
        #endregion 税区分の設定

        #endregion Private
        #endregion メソッド

    }
}
