/*
 * Twelve private methods each store one incoming text value into a field of objDM.HbOdds.Sho:
 * eight write strShiStrCalc1 to strShiStrCalc8 and four write lShiCalcShoKeta1 to
 * lShiCalcShoKeta4. Each method picks what to store from strType. When strType is "0" it stores
 * the result of Util.C_Util.ToIntDef(strValue, 0), and any other strType stores strValue
 * unchanged. No method reads the field back, checks strValue or returns anything, so the last call
 * made decides what the field holds.
 */
using System.Collections;          // ArrayList,Queue
using System.Collections.Generic;
using System.Diagnostics;          // EventLog
using System.Drawing;              // Point,Rectangle
using System.Text.RegularExpressions;  // Regex
using System.ComponentModel;       // CancelEventHandler,
using System.Windows.Forms;        // DialogResult,MessageBoxButtons,MessageBoxIcon

using System.Runtime.ConstrainedExecution;

namespace HSConv
{
    partial class C_AccGoodsMst
    {
        // ****************************************
        private void pstrShiStrCalc1(string strValue, string strType)
        {
            //■初回
            if (strType == "0")
            {
                // The test is ordinal string equality, so only exactly "0" converts; "00", " 0"
                // and null all fall to the later-call branch. For strValue "15" with strType "0",
                // the field gets ToIntDef("15", 0).
                objDM.HbOdds.Sho.strShiStrCalc1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            //■２回目以降
            else
            {
                // Later calls keep the raw text, so strValue "15" with strType "1" leaves the
                // string "15" in the field, not a number; the field must accept both this and the
                // converted value.
                objDM.HbOdds.Sho.strShiStrCalc1 = strValue;
            }
        }
        /// <summary>
        /// Same split as pstrShiStrCalc1, differing only in the target field, as do the remaining
        /// strShiStrCalc setters down to strShiStrCalc8.
        /// </summary>
        private void pstrShiStrCalc2(string strValue, string strType)
        {
            //■初回
            if (strType == "0")
            {
                objDM.HbOdds.Sho.strShiStrCalc2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            //■２回目以降
            else
            {
                objDM.HbOdds.Sho.strShiStrCalc2 = strValue;
            }
        }
        private void pstrShiStrCalc3(string strValue, string strType)
        {
            //■初回
            if (strType == "0")
            {
                objDM.HbOdds.Sho.strShiStrCalc3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            //■２回目以降
            else
            {
                objDM.HbOdds.Sho.strShiStrCalc3 = strValue;
            }
        }
        private void pstrShiStrCalc4(string strValue, string strType)
        {
            //■初回
            if (strType == "0")
            {
                objDM.HbOdds.Sho.strShiStrCalc4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            //■２回目以降
            else
            {
                objDM.HbOdds.Sho.strShiStrCalc4 = strValue;
            }
        }
        private void pstrShiStrCalc5(string strValue, string strType)
        {
            //■初回
            if (strType == "0")
            {
                objDM.HbOdds.Sho.strShiStrCalc5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            //■２回目以降
            else
            {
                objDM.HbOdds.Sho.strShiStrCalc5 = strValue;
            }
        }
        private void pstrShiStrCalc6(string strValue, string strType)
        {
            //■初回
            if (strType == "0")
            {
                objDM.HbOdds.Sho.strShiStrCalc6 = Util.C_Util.ToIntDef(strValue, 0);
            }
            //■２回目以降
            else
            {
                objDM.HbOdds.Sho.strShiStrCalc6 = strValue;
            }
        }
        private void pstrShiStrCalc7(string strValue, string strType)
        {
            //■初回
            if (strType == "0")
            {
                objDM.HbOdds.Sho.strShiStrCalc7 = Util.C_Util.ToIntDef(strValue, 0);
            }
            //■２回目以降
            else
            {
                objDM.HbOdds.Sho.strShiStrCalc7 = strValue;
            }
        }
        private void pstrShiStrCalc8(string strValue, string strType)
        {
            //■初回
            if (strType == "0")
            {
                objDM.HbOdds.Sho.strShiStrCalc8 = Util.C_Util.ToIntDef(strValue, 0);
            }
            //■２回目以降
            else
            {
                objDM.HbOdds.Sho.strShiStrCalc8 = strValue;
            }
        }
        /// <summary>
        /// The four lShiCalcShoKeta setters follow the same first-call and later-call split as the
        /// strShiStrCalc ones, each targeting its own field.
        /// </summary>
        private void plShiCalcShoKeta1(string strValue, string strType)
        {
            //■初回
            if (strType == "0")
            {
                // The first call passes 0 as the second argument to ToIntDef.
                objDM.HbOdds.Sho.lShiCalcShoKeta1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            //■２回目以降
            else
            {
                // strValue is stored without trimming or validation, so empty or non-numeric text
                // is kept as given.
                objDM.HbOdds.Sho.lShiCalcShoKeta1 = strValue;
            }
        }
        private void plShiCalcShoKeta2(string strValue, string strType)
        {
            //■初回
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lShiCalcShoKeta2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            //■２回目以降
            else
            {
                objDM.HbOdds.Sho.lShiCalcShoKeta2 = strValue;
            }
        }
        private void plShiCalcShoKeta3(string strValue, string strType)
        {
            //■初回
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lShiCalcShoKeta3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            //■２回目以降
            else
            {
                objDM.HbOdds.Sho.lShiCalcShoKeta3 = strValue;
            }
        }
        private void plShiCalcShoKeta4(string strValue, string strType)
        {
            //■初回
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lShiCalcShoKeta4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            //■２回目以降
            else
            {
                // As in every setter here, a later call overwrites whatever an earlier call
                // stored, including the converted value from the first call.
                objDM.HbOdds.Sho.lShiCalcShoKeta4 = strValue;
            }
        }
        // ****************************************
    }
}
