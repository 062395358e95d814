/*
 * Copies incoming text values into numbered fields of one detail line, picked by meiNo, of the
 * Uriden record held in the shared objDM object. Each method takes the value, a type code and the
 * detail number. Type "0" runs the text through Util.C_Util.ToIntDef with 0 as the fallback before
 * storing it, and any other type stores the raw string. The methods share only objDM and need no
 * call order.
 */
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SQLite;
using System.Data.SqlClient;
using Microsoft.Win32;

using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.Integration;
using Util;

namespace HSConv
{
    partial class C_AccUriageJnl
    {

        private void plBmn3(string strValue, string strType, int meiNo)
        {
            // 売上時
            if (strType == "0")
            {
                // With type "0", the integer returned by ToIntDef is stored instead of the text.
                objDM.HbOdds.Uriden.Mei(meiNo).lBmn3 = (Util.C_Util.ToIntDef(strValue, 0));
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lBmn3 = strValue;
            }
        }

        private void pstrBName3(string strValue, string strType, int meiNo)
        {
            // 売上時
            if (strType == "0")
            {
                // The name field is converted by type code in the same way as the code fields.
                objDM.HbOdds.Uriden.Mei(meiNo).strBName3 = (Util.C_Util.ToIntDef(strValue, 0));
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strBName3 = strValue;
            }
        }

        private void plBmn4(string strValue, string strType, int meiNo)
        {
            // 売上時
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lBmn4 = (Util.C_Util.ToIntDef(strValue, 0));
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lBmn4 = strValue;
            }
        }

        private void pstrBName4(string strValue, string strType, int meiNo)
        {
            // 売上時
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strBName4 = (Util.C_Util.ToIntDef(strValue, 0));
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strBName4 = strValue;
            }
        }

        private void plBmn5(string strValue, string strType, int meiNo)
        {
            // 売上時
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).lBmn5 = (Util.C_Util.ToIntDef(strValue, 0));
            }
            else
            {
                // Any type other than "0", including null or empty, stores the text unchanged.
                objDM.HbOdds.Uriden.Mei(meiNo).lBmn5 = strValue;
            }
        }
    }
}
