/*
 * Copies one incoming value into a field of the detail entry that objDM.HbOdds.Shiden.Mei(meiNo)
 * returns, and each of the five methods writes its own field. Each method branches on strType: "0"
 * stores Util.C_Util.ToIntDef(strValue, 0), and any other code stores strValue as given. The
 * methods keep no state of their own beyond objDM, so a repeated call for the same meiNo
 * overwrites the field.
 */
using System.Data.SQLite;

using TORMETO.ApplicationIntegration;
namespace HSConv
{
    partial class C_AccShiireJnl
    {
        #region コード定義

        #region 明細項目 5

        private void pstrBName5(string strValue, string strType, int meiNo)
        {
            // This is an exact string comparison, so a null strType or "00" falls to the
            // raw-string branch.
            if (strType == "0")
            {
                // For strType "0" and strValue "12", "12" goes through ToIntDef with 0 as the
                // second argument.
                objDM.HbOdds.Shiden.Mei(meiNo).strBName5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).strBName5 = strValue;
            }
        }

        #endregion

        #region 明細項目 備考

        /// <summary>
        /// The same type-code rule as the method above is applied to the Bikou field.
        /// </summary>
        private void pstrBikou(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).strBikou = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).strBikou = strValue;
            }
        }

        #endregion

        #region 明細項目 date01

        private void pdateDumDat(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDumDat = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDumDat = strValue;
            }
        }

        #endregion

        #region 明細項目 date02

        private void pdateDumDat2(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDumDat2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDumDat2 = strValue;
            }
        }

        #endregion

        #region 明細項目 date03

        /// <summary>
        /// The same rule applies here, and meiNo is passed to Mei without a range check in this
        /// method.
        /// </summary>
        private void pdateDumDat3(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDumDat3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDumDat3 = strValue;
            }
        }

        #endregion


        #endregion
    }
}
