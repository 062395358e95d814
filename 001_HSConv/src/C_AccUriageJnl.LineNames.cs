/*
 * Stores one incoming value in an item field of the detail line of objDM.HbOdds.Uriden picked by
 * meiNo. Every method follows the same pattern and differs only in its target field. The type code
 * decides whether the value is stored as an integer or kept as the original string.
 */
using System.Windows.Forms;
using System.Data.SQLite;
using Util;

namespace HSConv
{
    partial class C_AccUriageJnl
    {

        /*********************************************************
        * 明細ごとに転送
        *********************************************************/
        /// <summary>
        /// 項目３を格納
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType">0:数値 1:文字</param>
        /// <param name="meiNo"></param>
        private void pstrName3(string strValue , string strType , int meiNo)
        {
            // Only the exact string "0" selects the numeric path; "1", an empty string or null all
            // fall through to storing the text unchanged.
            if(strType == "0"){
                // The text goes through C_Util.ToIntDef with 0 as the default argument, so "12" is
                // stored as the number 12 rather than the string "12".
                objDM.HbOdds.Uriden.Mei(meiNo).strName3 = C_Util.ToIntDef(strValue, 0); 
            }else{
                // With strType "1", the same "12" stays the string "12".
                objDM.HbOdds.Uriden.Mei(meiNo).strName3 = strValue;
            }
        }

        /// <summary>
        /// 項目３-２を格納
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void pstrName3_2(string strValue  , string strType , int meiNo)
        {
            if(strType == "0"){
                // This is the same conversion as for item 3, with 0 again passed as the default.
                objDM.HbOdds.Uriden.Mei(meiNo).strName3_2 = C_Util.ToIntDef(strValue, 0); 
            }else{
                objDM.HbOdds.Uriden.Mei(meiNo).strName3_2 = strValue;
            }
        }


        /// <summary>
        /// 項目4を格納
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void pstrName4(string strValue  , string strType , int meiNo)
        {
            if(strType == "0"){
                objDM.HbOdds.Uriden.Mei(meiNo).strName4 = C_Util.ToIntDef(strValue, 0); 
            }else{
                objDM.HbOdds.Uriden.Mei(meiNo).strName4 = strValue;
            }
        }

        /// <summary>
        /// 項目4-2を格納
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void pstrName4_2(string strValue  , string strType , int meiNo)
        {
            if(strType == "0"){
                // Item 4-2 follows the item 4 rule and is numeric only for type code "0".
                objDM.HbOdds.Uriden.Mei(meiNo).strName4_2 = C_Util.ToIntDef(strValue, 0); 
            }else{
                objDM.HbOdds.Uriden.Mei(meiNo).strName4_2 = strValue;
            }
        }

        /// <summary>
        /// 項目5を格納
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        private void pstrName5(string strValue  , string strType , int meiNo)
        {
            if(strType == "0"){
                objDM.HbOdds.Uriden.Mei(meiNo).strName5 = C_Util.ToIntDef(strValue, 0); 
            }else{
                // As with the other items, any type code other than "0" keeps the raw text for
                // item 5.
                objDM.HbOdds.Uriden.Mei(meiNo).strName5 = strValue;
            }
        }

    }
}
