/*
 * Five setters write one field of the detail line chosen by meiNo, reached through
 * objDM.HbOdds.Uriden.Mei(meiNo), from a string value. Each uses the same split on strType: "0"
 * stores the value converted by C_Util.ToIntDef with 0 as default, and any other flag stores the
 * string unchanged.
 */
using System.Data.SQLite;
using TORMETO.ApplicationIntegration;
using System.Windows.Forms;

using Util;

namespace HSConv
{
    partial class C_AccUriageJnl
    {
        //明細項目入力設定 ｻｲﾝ付金額端数桁数
        private void plKgHasuKeta(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" takes the conversion branch; a null or empty strType falls
            // to the raw-string branch.
            if (strType == "0")	//再表示
                objDM.HbOdds.Uriden.Mei(meiNo).lKgHasuKeta = Util.C_Util.ToIntDef(strValue, 0);

            else				//SP情報
                objDM.HbOdds.Uriden.Mei(meiNo).lKgHasuKeta = strValue;
        }
        //明細項目入力設定 ｻｲﾝ付金額端数処理
        private void plKgHasuShori(string strValue, string strType, int meiNo)
        {
            // Same flag rule as above, here for the rounding method.
            if (strType == "0")	//再表示
                objDM.HbOdds.Uriden.Mei(meiNo).lKgHasuShori = Util.C_Util.ToIntDef(strValue, 0);

            else				//SP情報
                objDM.HbOdds.Uriden.Mei(meiNo).lKgHasuShori = strValue;

        }

        //明細項目入力設定 BT単価
        private void pcyBtank(string strValue, string strType, int meiNo)
        {
            // Same flag rule, so a price converted here becomes whole, not fractional.
            if (strType == "0")	//再表示
                objDM.HbOdds.Uriden.Mei(meiNo).cyBtank = Util.C_Util.ToIntDef(strValue, 0);

            else				//SP情報
                objDM.HbOdds.Uriden.Mei(meiNo).cyBtank = strValue;
        }
        //明細項目入力設定 明細BT単価小数部桁数
        private void plBtankShoKeta(string strValue, string strType, int meiNo)
        {
            // Decimal digit count of the BT price follows the same flag rule.
            if (strType == "0")	//再表示
                objDM.HbOdds.Uriden.Mei(meiNo).lBtankShoKeta = Util.C_Util.ToIntDef(strValue, 0);

            else				//SP情報
                objDM.HbOdds.Uriden.Mei(meiNo).lBtankShoKeta = strValue;
        }

        //明細項目入力設定 BK（単価）
        private void pcyBkg(string strValue, string strType, int meiNo)
        {
            // BK price follows the same flag rule.
            if (strType == "0")	//再表示
                objDM.HbOdds.Uriden.Mei(meiNo).cyBkg = Util.C_Util.ToIntDef(strValue, 0);

            else				//SP情報
                objDM.HbOdds.Uriden.Mei(meiNo).cyBkg = strValue;
        }

    }
}
