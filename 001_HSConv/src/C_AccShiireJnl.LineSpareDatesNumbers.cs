/*
 * Stores one incoming string on a field of the entry that objDM.HbOdds.Shiden.Mei(meiNo) returns,
 * with one method per field and the same shape in all five. A strType of "0" stores the result of
 * C_Util.ToIntDef with 0 passed as its second argument. Any other flag, null included, stores the
 * text unchanged.
 */
using Util;

namespace HSConv
{
    partial class C_AccShiireJnl
    {
        void pdateDumDat4(string strValue, string strType, int meiNo)
        {
            // The comparison is an exact string match, so a flag such as " 0" or "00" takes the
            // text branch.
            if(strType == "0")
            //金額
            {
                // Both branches write the same field, so what the field holds depends on the flag
                // of the last call for this meiNo.
                objDM.HbOdds.Shiden.Mei(meiNo).dateDumDat4 = C_Util.ToIntDef(strValue,0);                                     
            }
            else
            //日付
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDumDat4 = strValue;                                     
            }            
        }

        /// <summary>
        /// Same flag handling as pdateDumDat4, writing dateDumDat5 instead.
        /// </summary>
        void pdateDumDat5(string strValue, string strType, int meiNo)
        {
            if(strType == "0")
            //金額
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDumDat5 = C_Util.ToIntDef(strValue,0);                                     
            }
            else
            //日付
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dateDumDat5 = strValue;                                     
            }           
        }


        /// <summary>
        /// Same flag handling, writing dDumKg.
        /// </summary>
        void pdDumKg(string strValue, string strType, int meiNo)
        {
            if(strType == "0")
            //金額
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dDumKg = C_Util.ToIntDef(strValue,0);                                     
            }
            else
            //日付
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dDumKg = strValue;                                     
            }           
        }

        /// <summary>
        /// Same flag handling, writing dDumKg2.
        /// </summary>
        void pdDumKg2(string strValue, string strType, int meiNo)
        {
            if(strType == "0")
            //金額
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dDumKg2 = C_Util.ToIntDef(strValue,0);                                     
            }
            else
            //日付
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dDumKg2 = strValue;                                     
            }           
        }


        /// <summary>
        /// Same flag handling, writing dDumKg3.
        /// </summary>
        void pdDumKg3(string strValue, string strType, int meiNo)
        {
            if(strType == "0")
            //金額
            {
                objDM.HbOdds.Shiden.Mei(meiNo).dDumKg3 = C_Util.ToIntDef(strValue,0);                                     
            }
            else
            //日付
            {
                // An empty or null strValue is stored as given here and is not turned into 0.
                objDM.HbOdds.Shiden.Mei(meiNo).dDumKg3 = strValue;                                     
            }           
        }
    }
}
