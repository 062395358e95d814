namespace HSConv
{
    partial class C_AccShiireJnl
    {
        #region "ファイルからの取り込み処理"
        #region 明細計算
        /// <summary>
        /// 単価計算
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void pdCalc0(string strValue, string strType, int meiNo)
        {
            // Only a type of exactly "0" converts to a number; any other type, including null or
            // empty, stores the text unchanged, so the same field can hold either an integer or a
            // string.
            if (strType == "0")
            {
                // Unreadable text becomes 0 rather than failing the import, so a bad value and a
                // real zero look the same afterwards.
                objDM.HbOdds.Shiden.Mei(meiNo).dCalc0 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // The raw text is kept as imported, with no trimming or validation here.
                objDM.HbOdds.Shiden.Mei(meiNo).dCalc0 = strValue;
            }
        }

        /// <summary>
        /// 計算方式１
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void pdCalc1(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // This follows the same rule as the unit price: type "0" means a number, anything
                // else means text.
                objDM.HbOdds.Shiden.Mei(meiNo).dCalc1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dCalc1 = strValue;
            }
        }

        /// <summary>
        /// 計算方式２
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void pdCalc2(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dCalc2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dCalc2 = strValue;
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void pdSuu(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // The quantity is read as a real number, so its fractional part is kept; one that
                // cannot be read is stored as 0.
                objDM.HbOdds.Shiden.Mei(meiNo).dSuu = Util.C_Util.ToDoubleDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dSuu = strValue;
            }
        }
        /// <summary>
        /// 単位
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void plTani(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // The unit is also stored as an integer code when the type is "0".
                objDM.HbOdds.Shiden.Mei(meiNo).lTani = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).lTani = strValue;
            }
        }
        #endregion

        #endregion


    }
}
