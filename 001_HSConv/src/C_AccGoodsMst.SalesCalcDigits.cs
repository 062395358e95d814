/*
 * Copies sales-quantity calculation settings, two decimal-position values and nine
 * decimal-digit-count values, from text into matching members of objDM.HbOdds.Sho, the shared
 * object that all eleven private setters write to. Each method takes a value and a type code and
 * uses the code to pick the form in which it overwrites one member. None of them returns anything
 * or reads another member, so they may be called in any order, and a repeated call keeps only the
 * last value.
 */
using System;
using System.Data.SQLite;
using Util;

namespace HSConv
{
    partial class C_AccGoodsMst
    {

        //******************************************************
        // 売上数量計算小数点位置の１
        //------------------------------------------------------
        private void pstrUriStrCalc7(string strValue, string strType)
        {
            // HSコンバーターはHBとUri共通の変換

            // 0:Uri,1:HB,2:その他
            if (strType == "0")
            {
                // Only the exact string "0" reaches this branch. The value goes through
                // Util.C_Util.ToIntDef with 0 as its second argument, so the member receives the
                // integer form here.
                objDM.HbOdds.Sho.strUriStrCalc7 = Util.C_Util.ToIntDef(strValue, 0); 
            }
            else 
            {
                // Any other type code lands here, including "1", "2", null or "0" with a
                // surrounding space. The raw string is stored unchanged, so readers of this member
                // may see either a number or text, depending on the code that was passed.
                objDM.HbOdds.Sho.strUriStrCalc7 = strValue;
            }
        }

        //******************************************************
        // 売上数量計算小数点位置の２
        //------------------------------------------------------
        private void pstrUriStrCalc8(string strValue, string strType)
        {
            // HSコンバーターはHBとUri共通の変換

            // 0:Uri,1:HB,2:その他
            if (strType == "0")
            {
                // Same rule as the first position setter: under "0" the text is converted first,
                // so "3" becomes 3.
                objDM.HbOdds.Sho.strUriStrCalc8 = Util.C_Util.ToIntDef(strValue, 0); 
            }
            else 
            {
                // Under a code other than "0", the text is kept as given, so "3" stays the string
                // "3".
                objDM.HbOdds.Sho.strUriStrCalc8 = strValue;
            }
        }

        //******************************************************
        // 売上数量の小数点以下桁数１
        //------------------------------------------------------
        private void plUriCalcShoKeta1(string strValue, string strType)
        {
            // HSコンバーターはHBとUri共通の変換

            // 0:Uri,1:HB,2:その他
            if (strType == "0")
            {
                // First of the nine digit-count members. Its conversion path matches the others,
                // so a changed rule must be applied to all eleven setters alike.
                objDM.HbOdds.Sho.lUriCalcShoKeta1 = Util.C_Util.ToIntDef(strValue, 0); 
            }
            else 
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta1 = strValue;
            }
        }

        //******************************************************
        // 売上数量の小数点以下桁数2
        //------------------------------------------------------
        private void plUriCalcShoKeta2(string strValue, string strType)
        {
            // HSコンバーターはHBとUri共通の変換

            // 0:Uri,1:HB,2:その他
            if (strType == "0")
            {
                // For example, strValue "2" with strType "0" stores 2 here.
                objDM.HbOdds.Sho.lUriCalcShoKeta2 = Util.C_Util.ToIntDef(strValue, 0); 
            }
            else 
            {
                // With strType "1", the same input "2" is stored as text instead.
                objDM.HbOdds.Sho.lUriCalcShoKeta2 = strValue;
            }
        }

        //******************************************************
        // 売上数量の小数点以下桁数3
        //------------------------------------------------------
        private void plUriCalcShoKeta3(string strValue, string strType)
        {
            // HSコンバーターはHBとUri共通の変換

            // 0:Uri,1:HB,2:その他
            if (strType == "0")
            {
                // Whatever ToIntDef yields is stored as is, with no range check on the digit count
                // here.
                objDM.HbOdds.Sho.lUriCalcShoKeta3 = Util.C_Util.ToIntDef(strValue, 0); 
            }
            else 
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta3 = strValue;
            }
        }

        //******************************************************
        // 売上数量の小数点以下桁数4
        //------------------------------------------------------
        private void plUriCalcShoKeta4(string strValue, string strType)
        {
            // HSコンバーターはHBとUri共通の変換

            // 0:Uri,1:HB,2:その他
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta4 = Util.C_Util.ToIntDef(strValue, 0); 
            }
            else 
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta4 = strValue;
            }
        }

        //******************************************************
        // 売上数量の小数点以下桁数5
        //------------------------------------------------------
        private void plUriCalcShoKeta5(string strValue, string strType)
        {
            // HSコンバーターはHBとUri共通の変換

            // 0:Uri,1:HB,2:その他
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta5 = Util.C_Util.ToIntDef(strValue, 0); 
            }
            else 
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta5 = strValue;
            }
        }

        //******************************************************
        // 売上数量の小数点以下桁数6
        //------------------------------------------------------
        private void plUriCalcShoKeta6(string strValue, string strType)
        {
            // HSコンバーターはHBとUri共通の変換

            // 0:Uri,1:HB,2:その他
            if (strType == "0")
            {
                // Each setter writes only its own member, so setting digit count 6 leaves counts 1
                // to 5 untouched.
                objDM.HbOdds.Sho.lUriCalcShoKeta6 = Util.C_Util.ToIntDef(strValue, 0); 
            }
            else 
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta6 = strValue;
            }
        }

        //******************************************************
        // 売上数量の小数点以下桁数7
        //------------------------------------------------------
        private void plUriCalcShoKeta7(string strValue, string strType)
        {
            // HSコンバーターはHBとUri共通の変換

            // 0:Uri,1:HB,2:その他
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta7 = Util.C_Util.ToIntDef(strValue, 0); 
            }
            else 
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta7 = strValue;
            }
        }

        //******************************************************
        // 売上数量の小数点以下桁数8
        //------------------------------------------------------
        private void plUriCalcShoKeta8(string strValue, string strType)
        {
            // HSコンバーターはHBとUri共通の変換

            // 0:Uri,1:HB,2:その他
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta8 = Util.C_Util.ToIntDef(strValue, 0); 
            }
            else 
            {
                objDM.HbOdds.Sho.lUriCalcShoKeta8 = strValue;
            }
        }

        //******************************************************
        // 売上数量の小数点以下桁数9
        //------------------------------------------------------
        private void plUriCalcShoKeta9(string strValue, string strType)
        {
            // HSコンバーターはHBとUri共通の変換

            // 0:Uri,1:HB,2:その他
            if (strType == "0")
            {
                // Last digit-count member; its branch layout mirrors the eight before it.
                objDM.HbOdds.Sho.lUriCalcShoKeta9 = Util.C_Util.ToIntDef(strValue, 0); 
            }
            else 
            {
                // An empty strValue under a code other than "0" is stored as the empty string, not
                // converted.
                objDM.HbOdds.Sho.lUriCalcShoKeta9 = strValue;
            }
        }
    }
}
