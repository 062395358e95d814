/*
 * Five setters each write one numbered calculation field of the Mei entry chosen by meiNo under
 * objDM.HbOdds.Shiden. When strType is "0" the field gets strValue passed through C_Util.ToIntDef
 * with 0 as the default argument; any other type code stores the raw string, so the same field may
 * hold either form.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

using Util;

namespace HSConv
{
    internal partial class C_AccShiireJnl
    {
        #region プライベートメソッド　汎用系

        /// <summary>
        /// Each setter writes a different field, so their calls do not depend on one another's
        /// order.
        /// </summary>
        private void pstrStrCalc4(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" takes the converting branch; null, "" or any other strType
            // stores strValue unchanged.
            if (strType == "0") objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc4 = C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc4 = strValue;
        }
        private void pstrStrCalc5(string strValue, string strType, int meiNo)
        {
            if (strType == "0") objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc5 = C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc5 = strValue;
        }
        private void pstrStrCalc6(string strValue, string strType, int meiNo)
        {
            if (strType == "0") objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc6 = C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc6 = strValue;
        }
        private void pstrStrCalc7(string strValue, string strType, int meiNo)
        {
            if (strType == "0") objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc7 = C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc7 = strValue;
        }
        private void pstrStrCalc8(string strValue, string strType, int meiNo)
        {
            if (strType == "0") objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc8 = C_Util.ToIntDef(strValue, 0);
            else objDM.HbOdds.Shiden.Mei(meiNo).strStrCalc8 = strValue;
        }
        #endregion
    }
}
