/*
 * Writes one input value into a named field of the detail row that Mei(meiNo) returns from
 * objDM.HbOdds.Uriden. The five private methods share one shape: type code "0" stores the result
 * of Util.C_Util.ToIntDef with 0 as the default, and any other code, null included, stores the
 * input text unchanged.
 */
using TORMETO.ApplicationIntegration;
using System.Windows.Forms;
using Util;

namespace HSConv
{
    partial class C_AccUriageJnl
    {
        //---------------------------
        // 入力值を 数値に変換すること
        // 《明細》
        //---------------------------
        private void pstrBName5(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" selects conversion, so "00" or " 0" fall to the else
            // branch and keep the raw text.
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strBName5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Nothing is trimmed or checked here, so an empty or null strValue is stored
                // exactly as passed.
                objDM.HbOdds.Uriden.Mei(meiNo).strBName5 = strValue;
            }
        }

        //---------------------------
        // 入力值を 数値に変換すること
        // 《明細》
        //---------------------------
        private void pstrBikou(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strBikou = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).strBikou = strValue;
            }
        }

        //---------------------------
        // 入力值を 数値に変換すること
        // 《明細》
        //---------------------------
        private void pdateDumDat(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // The "0" path uses ToIntDef rather than a date parser, so a date-like value goes
                // through the same numeric conversion as the other fields.
                objDM.HbOdds.Uriden.Mei(meiNo).dateDumDat = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dateDumDat = strValue;
            }
        }

        //---------------------------
        // 入力值を 数値に変換すること
        // 《明細》
        //---------------------------
        private void pdateDumDat2(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // Same rule as dateDumDat, applied to dateDumDat2.
                objDM.HbOdds.Uriden.Mei(meiNo).dateDumDat2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dateDumDat2 = strValue;
            }
        }

        //---------------------------
        // 入力值を 数値に変換すること
        // 《明細》
        //---------------------------
        private void pdateDumDat3(string strValue, string strType, int meiNo)
        {
            if (strType == "0")
            {
                // Same rule again, applied to dateDumDat3.
                objDM.HbOdds.Uriden.Mei(meiNo).dateDumDat3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.Mei(meiNo).dateDumDat3 = strValue;
            }
        }

    }
}
