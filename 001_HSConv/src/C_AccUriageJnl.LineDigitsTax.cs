/*
 * Writes one incoming text value into one field of the detail row returned by
 * objDM.HbOdds.Uriden.Mei(meiNo), with one setter per field. Every setter branches the same way:
 * strType "0" stores the text converted to a number, with 0 passed as the conversion default, and
 * any other code stores the text as given.
 */
using System.Windows.Forms;
using Util;


namespace HSConv
{
    internal partial class C_AccUriageJnl
    {
        #region 単価集計のタンク運賃少数桁数処理

        private void plTankShoKeta(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" selects conversion; ToIntDef receives 0 as its default
            // value.
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lTankShoKeta = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Any other strType, including null or empty, lands here, so the unconverted text
                // is stored.
                objDM.HbOdds.Uriden.Mei(meiNo).lTankShoKeta = strValue;
            }
        }

        #endregion

        #region 数値集計処理

        private void plSuuShoShori(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lSuuShoShori = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lSuuShoShori = strValue;
            }
        }

        #endregion

        #region 計算区分

        /// <summary>
        /// Each branch fetches the row again through Mei(meiNo) instead of holding it in a local.
        /// </summary>
        private void plCalcType(string strValue, string strType, int meiNo)
        {
            if(strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lCalcType = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lCalcType = strValue;
            }
		}

        #endregion

        #region 数量計算用係数

        private void pdCalcKeisu(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // The coefficient is converted as a real number so that its fractional part is kept.
                objDM.HbOdds.Uriden.Mei(meiNo).dCalcKeisu = Util.C_Util.ToDoubleDef(strValue, 0);
            }
            else
            {
                // On this path no fractional conversion happens; the coefficient keeps its
                // original text.
                objDM.HbOdds.Uriden.Mei(meiNo).dCalcKeisu = strValue;
            }
        }

        #endregion

        #region 税区分

        private void plZeiKbn(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lZeiKbn = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lZeiKbn = strValue;
            }
        }

        #endregion
    }
}
