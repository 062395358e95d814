/*
 * Writes one incoming value into a field of a detail row of objDM.HbOdds.Shiden, with one setter
 * per field for detail slots 3 to 5. Each setter picks the row with Mei(meiNo), then branches on
 * strType: "0" passes the text through C_Util.ToIntDef with 0 as the second argument, and any
 * other code, null included, stores the text unchanged.
 */
using Util;

namespace HSConv
{
    /// <summary>
    /// 会計データの支出伝票読込み
    /// </summary>
    partial class C_AccShiireJnl
    {
        #region 会計支出伝票明細3
        /// <summary>
        /// For example, strValue "12" with strType "0" goes through ToIntDef, while with strType
        /// "1" the string "12" itself is stored in lBmn3.
        /// </summary>
        private void plBmn3(string strValue, string strType, int meiNo)
        {
            switch (strType)
            {
                case ("0"):
                    objDM.HbOdds.Shiden.Mei(meiNo).lBmn3 = C_Util.ToIntDef(strValue,0);
                    break;
                default:
                    objDM.HbOdds.Shiden.Mei(meiNo).lBmn3 = strValue;
                    break;
            }
        }
        /// <summary>
        /// The name setter keeps the same "0" rule as the code setter, so a "0" type converts the
        /// name text as well.
        /// </summary>
        private void pstrBName3(string strValue, string strType, int meiNo)
        {
            switch (strType)
            {
                case ("0"):
                    objDM.HbOdds.Shiden.Mei(meiNo).strBName3 = C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Shiden.Mei(meiNo).strBName3 = strValue;
                    break;
            }
        }
        #endregion

        #region 会計支出伝票明細4
        /// <summary>
        /// Same rule as plBmn3, writing lBmn4 of the row.
        /// </summary>
        private void plBmn4(string strValue, string strType, int meiNo)
        {
            switch (strType)
            {
                case ("0"):
                    objDM.HbOdds.Shiden.Mei(meiNo).lBmn4 = C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Shiden.Mei(meiNo).lBmn4 = strValue;
                    break;
            }
        }
        /// <summary>
        /// Same rule as pstrBName3, writing strBName4.
        /// </summary>
        private void pstrBName4(string strValue, string strType, int meiNo)
        {
            switch (strType)
            {
                case ("0"):
                    objDM.HbOdds.Shiden.Mei(meiNo).strBName4 = C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Shiden.Mei(meiNo).strBName4 = strValue;
                    break;
            }
        }
        #endregion
        
        #region 会計支出伝票明細5
        /// <summary>
        /// Slot 5 gets only a code setter here, with the same strType rule.
        /// </summary>
        private void plBmn5(string strValue, string strType, int meiNo)
        {
            switch (strType)
            {
                case ("0"):
                    objDM.HbOdds.Shiden.Mei(meiNo).lBmn5 = C_Util.ToIntDef(strValue, 0);
                    break;
                default:
                    objDM.HbOdds.Shiden.Mei(meiNo).lBmn5 = strValue;
                    break;
            }
        }
        #endregion
    }
}
