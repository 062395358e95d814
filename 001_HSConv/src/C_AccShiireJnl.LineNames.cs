/*
 * Copies one input value into a named field of one detail line of the purchase slip under
 * objDM.HbOdds.Shiden, with one method each for Name3, Name3_2, Name4, Name4_2 and Name5. Each
 * method selects the line with Mei(meiNo) and uses strType to choose a numeric or text write, so
 * the caller decides both the target line and the storage form.
 */
using TORMETO.Pelrinix.Integration;
using System.Windows.Forms;
using Util;

namespace HSConv
{
    partial class C_AccShiireJnl
    {
        /// <summary>
        /// [Name3]データを仕入伝票に保存します 
        /// </summary>
        private void pstrName3(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" takes the numeric branch. Any other type code, including
            // null, stores strValue unchanged. ToIntDef gets 0 as its fallback argument.
            if (strType == "0")
            {
                // 数値に変換して仕入伝票データへ格納
                this.objDM.HbOdds.Shiden.Mei(meiNo).strName3 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字列のまま仕入伝票データへ格納
                this.objDM.HbOdds.Shiden.Mei(meiNo).strName3 = strValue;
            }
        }
        /// <summary>
        /// [Name3_2]データを仕入伝票に保存します
        /// </summary>
        private void pstrName3_2(string strValue, string strType, int meiNo)
        {
            // Uses the same type-code rule as pstrName3, applied to strName3_2 of line meiNo.
            if (strType == "0")
            {
                // 数値に変換して仕入伝票データへ格納
                this.objDM.HbOdds.Shiden.Mei(meiNo).strName3_2 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字列のまま仕入伝票データへ格納
                this.objDM.HbOdds.Shiden.Mei(meiNo).strName3_2 = strValue;
            }
        }
        /// <summary>
        /// [Name4]データを仕入伝票に保存します
        /// </summary>
        private void pstrName4(string strValue, string strType, int meiNo)
        {
            // Uses the same rule, applied to strName4.
            if (strType == "0")
            {
                // 数値に変換して仕入伝票データへ格納
                this.objDM.HbOdds.Shiden.Mei(meiNo).strName4 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字列のまま仕入伝票データへ格納
                this.objDM.HbOdds.Shiden.Mei(meiNo).strName4 = strValue;
            }
        }
        /// <summary>
        /// [Name4_2]データを仕入伝票に保存します
        /// </summary>
        private void pstrName4_2(string strValue, string strType, int meiNo)
        {
            // Uses the same rule, applied to strName4_2.
            if (strType == "0")
            {
                // 数値に変換して仕入伝票データへ格納
                this.objDM.HbOdds.Shiden.Mei(meiNo).strName4_2 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字列のまま仕入伝票データへ格納
                this.objDM.HbOdds.Shiden.Mei(meiNo).strName4_2 = strValue;
            }
        }
        /// <summary>
        /// [Name5]データを仕入伝票に保存します
        /// </summary>
        private void pstrName5(string strValue, string strType, int meiNo)
        {
            // Uses the same rule, applied to strName5 of the chosen line.
            if (strType == "0")
            {
                // 数値に変換して仕入伝票データへ格納
                this.objDM.HbOdds.Shiden.Mei(meiNo).strName5 = C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // 文字列のまま仕入伝票データへ格納
                this.objDM.HbOdds.Shiden.Mei(meiNo).strName5 = strValue;
            }
        }
    }
}
