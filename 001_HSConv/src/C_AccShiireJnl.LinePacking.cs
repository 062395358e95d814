/*
 * Writes single values into one detail line of the purchase slip held in objDM.HbOdds.Shiden, and
 * meiNo picks that line through Mei(meiNo). All five setters follow the same pattern. When strType
 * is "0", the text is converted with Util.C_Util.ToIntDef, with 0 as the second argument, before
 * it is stored. Any other strType stores the text unchanged. Each setter writes a different field,
 * so they can be called in any order.
 */
namespace HSConv
{
    /// <summary>
    /// 仕入伝票
    /// </summary>
    partial class C_AccShiireJnl
    {
        /// <summary>
        ///  明細データ部分
        /// </summary>
        #region 明細部
        /// <summary>
        /// 名称5_2
        /// </summary>
        /// <param name="strValue">設定値</param>
        /// <param name="strType">0:index,1:文字列</param>
        private void pstrName5_2(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" takes the conversion path; "1", null or any other strType
            // falls through to storing strValue as given.
            if (strType == "0")
            {
                //DB設定値
                objDM.HbOdds.Shiden.Mei(meiNo).strName5_2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //csv設定値
                objDM.HbOdds.Shiden.Mei(meiNo).strName5_2 = strValue;
            }
        }

        /// <summary>
        /// セットフラグ
        /// </summary>
        /// <param name="strValue">設定値</param>
        /// <param name="strType">0:index,1:文字列</param>
        private void plSetFlg(string strValue, string strType, int meiNo)
        {
            // For example, strValue "1" with strType "0" goes through ToIntDef before assignment,
            // while with strType "1" the text "1" itself is stored.
            if (strType == "0")
            {
                //DB設定値
                objDM.HbOdds.Shiden.Mei(meiNo).lSetFlg = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //csv設定値
                objDM.HbOdds.Shiden.Mei(meiNo).lSetFlg = strValue;
            }
        }

        /// <summary>
        /// 入数
        /// </summary>
        /// <param name="strValue">設定値</param>
        /// <param name="strType">0:index,1:文字列</param>
        private void plIri(string strValue, string strType, int meiNo)
        {
            // meiNo is passed straight to Mei with no range check here, so it must name a detail
            // line that Mei accepts.
            if (strType == "0")
            {
                //DB設定値
                objDM.HbOdds.Shiden.Mei(meiNo).lIri = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //csv設定値
                objDM.HbOdds.Shiden.Mei(meiNo).lIri = strValue;
            }
        }

        /// <summary>
        /// 箱
        /// </summary>
        /// <param name="strValue">設定値</param>
        /// <param name="strType">0:index,1:文字列</param>
        private void plHako(string strValue, string strType, int meiNo)
        {
            // This mirrors the other setters, so a change to the strType convention has to be made
            // in all five.
            if (strType == "0")
            {
                //DB設定値
                objDM.HbOdds.Shiden.Mei(meiNo).lHako = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //csv設定値
                objDM.HbOdds.Shiden.Mei(meiNo).lHako = strValue;
            }
        }

        /// <summary>
        /// convert時計算連携対応
        /// </summary>
        /// <param name="strValue">設定値</param>
        /// <param name="strType">0:index,1:文字列</param>
        private void plUseCalc(string strValue, string strType, int meiNo)
        {
            // lUseCalc is assigned both the ToIntDef result and the raw string, so the field must
            // accept either form.
            if (strType == "0")
            {
                //DB設定値
                objDM.HbOdds.Shiden.Mei(meiNo).lUseCalc = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //csv設定値
                objDM.HbOdds.Shiden.Mei(meiNo).lUseCalc = strValue;
            }
        }
        #endregion
    }
}
