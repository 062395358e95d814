/*
 * Fills five fields of the detail entry returned by objDM.HbOdds.Shiden.Mei(meiNo), with one
 * private method per field. Each method uses the same rule: when strType is exactly "0" it stores
 * strValue.ToIntDef(0), and otherwise it stores strValue as given. The methods share only objDM
 * and need no call order, since each call overwrites just its own field of the chosen entry.
 */
using Util;
using System;


namespace HSConv
{
    partial class C_AccShiireJnl
    {

        //---------------------------------------------
        /// <summary>
        /// 重量小数桁
        /// </summary>
        /// <param name="strValue">入力値</param>
        /// <param name="strType">入力値 0:検査字 1:自動計算</param>
        /// <param name="meiNo">詳細NO</param>
        //---------------------------------------------
        private void plKgHasuKeta(String strValue, String strType, int meiNo)
        {
            //  Hs.KgHasuKeta 重量端数桁

            if (strType == "0") {
                // Only the exact string "0" takes this branch, and the value passes through
                // ToIntDef with 0 as its default argument before it is stored.
                objDM.HbOdds.Shiden.Mei(meiNo).lKgHasuKeta = strValue.ToIntDef(0);
            }
            else {
                // Any other strType reaches this branch, including null, "1" or an unknown code,
                // and stores the string unchanged; the documented 1 is never tested for
                // explicitly.
                objDM.HbOdds.Shiden.Mei(meiNo).lKgHasuKeta = strValue;
            }
        }

        //---------------------------------------------
        /// <summary>
        /// 重量端数処理
        /// </summary>
        /// <param name="strValue">入力値</param>
        /// <param name="strType">入力値 0:検査字 1:自動計算</param>
        /// <param name="meiNo">詳細NO</param>
        //---------------------------------------------
        private void plKgHasuShori(String strValue, String strType, int meiNo)
        {
            //  Hs.KgHasuShori 重量端数処理

            if (strType == "0") {
                // The branch rule matches plKgHasuKeta, and meiNo alone selects which detail entry
                // receives lKgHasuShori.
                objDM.HbOdds.Shiden.Mei(meiNo).lKgHasuShori = strValue.ToIntDef(0);
            }
            else {
                objDM.HbOdds.Shiden.Mei(meiNo).lKgHasuShori = strValue;
            }
        }

        //---------------------------------------------
        /// <summary>
        /// 重量単価
        /// </summary>
        /// <param name="strValue">入力値</param>
        /// <param name="strType">入力値 0:検査字 1:自動計算</param>
        /// <param name="meiNo">詳細NO</param>
        //---------------------------------------------
        private void pcyBtank(String strValue, String strType, int meiNo)
        {
            //  Hs.Btank 重量単価

            if (strType == "0") {
                objDM.HbOdds.Shiden.Mei(meiNo).cyBtank = strValue.ToIntDef(0);
            }
            else {
                objDM.HbOdds.Shiden.Mei(meiNo).cyBtank = strValue;
            }
        }

        //---------------------------------------------
        /// <summary>
        /// 重量単価少数
        /// </summary>
        /// <param name="strValue">入力値</param>
        /// <param name="strType">入力値 0:検査字 1:自動計算</param>
        /// <param name="meiNo">詳細NO</param>
        //---------------------------------------------
        private void plBtankShoKeta(String strValue, String strType, int meiNo)
        {
            //  Hs.BtankShoKeta  重量単価少数

            if (strType == "0") {
                objDM.HbOdds.Shiden.Mei(meiNo).lBtankShoKeta = strValue.ToIntDef(0);
            }
            else {
                objDM.HbOdds.Shiden.Mei(meiNo).lBtankShoKeta = strValue;
            }
        }

        //---------------------------------------------
        /// <summary>
        /// 重量単価区分
        /// </summary>
        /// <param name="strValue">入力値</param>
        /// <param name="strType">入力値 0:検査字 1:自動計算</param>
        /// <param name="meiNo">詳細NO</param>
        //---------------------------------------------
        private void pcyBkg(String strValue, String strType, int meiNo)
        {

            // This method has no Hs comment like its siblings, but its branch on strType is
            // identical.
            if (strType == "0") {
                objDM.HbOdds.Shiden.Mei(meiNo).cyBkg = strValue.ToIntDef(0);
            }
            else {
                // Whatever strValue holds, including null or an empty string, is assigned as is on
                // this path.
                objDM.HbOdds.Shiden.Mei(meiNo).cyBkg = strValue;
            }
        }

    }
}
