/*
 * Writes one value into a named field of detail row meiNo of objDM.HbOdds.Shiden, one method per
 * field. A strType of "0" sends the text through Util.C_Util.ToIntDef with 0 as its second
 * argument; any other type code, null included, stores the text unchanged. Each call overwrites
 * the field.
 */
using System.Data.SQLite;

using Util;

// システム情報 型宣言
using System.Windows.Forms;

namespace HSConv
{
    partial class C_AccShiireJnl
    {
        private void pstrDumBuf4(string strValue, string strType, int meiNo)                    //得意先コード一時保持用  strDumBuf4
        {
            // The test is exact string equality, so codes such as " 0" or "00" take the else
            // branch and the value stays as text.
            if (strType == "0")
                objDM.HbOdds.Shiden.Mei(meiNo).strDumBuf4 = Util.C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Shiden.Mei(meiNo).strDumBuf4 = strValue;
        }

        private void pstrDumBuf5(string strValue, string strType, int meiNo)                    //550p用備考自由項目          strDumBuf5
        {
            if (strType == "0")
                objDM.HbOdds.Shiden.Mei(meiNo).strDumBuf5 = Util.C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Shiden.Mei(meiNo).strDumBuf5 = strValue;
        }
        /// <summary>
        /// lDumKg2Kbn and lDumKg3Kbn below follow this same pattern and differ only in their target
        /// field.
        /// </summary>
        private void plDumKgKbn(string strValue, string strType, int meiNo)                     //金額警告区分の一時保管               lDumKgKbn    
        {
            if (strType == "0")
                objDM.HbOdds.Shiden.Mei(meiNo).lDumKgKbn = Util.C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Shiden.Mei(meiNo).lDumKgKbn = strValue;
        }
        private void plDumKg2Kbn(string strValue, string strType, int meiNo)                    //金額警告区分の一時保管               lDumKg2Kbn    
        {
            if (strType == "0")
                objDM.HbOdds.Shiden.Mei(meiNo).lDumKg2Kbn = Util.C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Shiden.Mei(meiNo).lDumKg2Kbn = strValue;
        }
        /// <summary>
        /// meiNo is passed straight to Mei, so whatever row range Mei accepts applies here too.
        /// </summary>
        private void plDumKg3Kbn(string strValue, string strType, int meiNo)                    //金額警告区分の一時保管               lDumKg3Kbn    
        {
            if (strType == "0")
                objDM.HbOdds.Shiden.Mei(meiNo).lDumKg3Kbn = Util.C_Util.ToIntDef(strValue, 0);
            else
                objDM.HbOdds.Shiden.Mei(meiNo).lDumKg3Kbn = strValue;
        }
    }
}
