/*
 * Fills individual fields of the Shiden record held at objDM.HbOdds.Shiden, each method writing
 * exactly one field from one input value. Every method gets a raw string plus a type flag: flag
 * "0" routes the string through Util.C_Util.ToIntDef with 0 as its second argument, and any other
 * flag stores the string unchanged. The methods share only that record, and each writes a
 * different field, so they can be called in any order. Calling the same method again overwrites
 * the value stored earlier.
 */
namespace HSConv
{
    partial class C_AccShiireJnl
    {
        /// <summary>
        /// 支入明細データ作成　名称２
        /// </summary>
        private void pstrNm2(string strValue, string strType)
        {
            // The match is exact and case-sensitive, so null, an empty flag, " 0" or "1" all fall
            // through to the text branch.
            if (strType == "0")
            {//数値
                // The converted result goes into the same field that the text branch fills with a
                // raw string, so the stored kind depends on the flag and not on the field.
                objDM.HbOdds.Shiden.strNm2 = Util.C_Util.ToIntDef(strValue, 0);  
            }
            else //文字
            {
                // strValue is stored as given: no trimming or null check, so a null input leaves
                // the field null.
                objDM.HbOdds.Shiden.strNm2 = strValue;
            }    
        }

        /// <summary>
        /// 支入明細データ作成　経由機関コード
        /// </summary>
        private void pstrKei(string strValue, string strType)
        {
            // For the routing code, flag "0" with value "123" stores the ToIntDef result for
            // "123", while flag "1" with "123" stores the text "123".
            if (strType == "0")
            {//数値
                objDM.HbOdds.Shiden.strKei = Util.C_Util.ToIntDef(strValue, 0);
            }
            else //文字
            {
                objDM.HbOdds.Shiden.strKei = strValue;
            }            
        }
        /// <summary>
        /// 支入明細データ作成　摘要コード
        /// </summary>
        private void pstrTek(string strValue, string strType)
        {
           
            // For the summary code, the flag decides the stored kind just as in the other setters.
            // A numeric flag on non-numeric text does not reject the row; that case is left
            // entirely to ToIntDef.
            if (strType == "0")
            {//数値
                objDM.HbOdds.Shiden.strTek = Util.C_Util.ToIntDef(strValue, 0);
            }
            else //文字
            {
                objDM.HbOdds.Shiden.strTek = strValue;
            }
        }

        /// <summary>
        /// 支入明細データ作成　担当者名
        /// </summary>
        private void pstrTanNm(string strValue, string strType)
        {
            // A person's name normally comes in with a text flag, but flag "0" still sends it
            // through numeric conversion like the other fields.
            if (strType == "0")
            {//数値
                objDM.HbOdds.Shiden.strTanNm = Util.C_Util.ToIntDef(strValue, 0);
            }
            else //文字
            {
                objDM.HbOdds.Shiden.strTanNm = strValue;
            }
        }
        /// <summary>
        /// 支入明細データ作成　部門１
        /// </summary>
        private void plBmn1(string strValue, string strType)
        {
           
            // Department 1 through department 4 each have their own pair of setters, one for the
            // code and one for the name, all in this file.
            if (strType == "0")
            {//数値
                objDM.HbOdds.Shiden.lBmn1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else //文字
            {
                // The text branch keeps leading zeros and other formatting, which the numeric
                // branch passes to ToIntDef instead.
                objDM.HbOdds.Shiden.lBmn1 = strValue;
            }
        }


        /// <summary>
        /// 支入明細データ作成　部門名１
        /// </summary>
        private void pstrBName1(string strValue, string strType)
        {
            
            // The department name for slot 1 is set independently of plBmn1, so a code and its
            // name can come from different flags.
            if (strType == "0")
            {//数値
                objDM.HbOdds.Shiden.strBName1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else //文字
            {
                objDM.HbOdds.Shiden.strBName1 = strValue;
            }
        }

        /// <summary>
        /// 支入明細データ作成　部門２
        /// </summary>
        private void plBmn2(string strValue, string strType)
        {
           
            // This slot-2 code setter has the same logic as plBmn1 but writes lBmn2.
            if (strType == "0")
            {//数値
                objDM.HbOdds.Shiden.lBmn2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else //文字
            {
                objDM.HbOdds.Shiden.lBmn2 = strValue;
            }
        }


        /// <summary>
        /// 支入明細データ作成　部門名２
        /// </summary>
        private void pstrBName2(string strValue, string strType)
        {
           
            // This sets the slot-2 name only and does not touch lBmn2.
            if (strType == "0")
            {//数値
                objDM.HbOdds.Shiden.strBName2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else //文字
            {
                objDM.HbOdds.Shiden.strBName2 = strValue;
            }
        }
        /// <summary>
        /// 支入明細データ作成　部門３
        /// </summary>
        private void plBmn3(string strValue, string strType)
        {
            // This is the slot-3 code. No check ties it to the other department slots.
            if (strType == "0")
            {//数値
                objDM.HbOdds.Shiden.lBmn3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else //文字
            {
                objDM.HbOdds.Shiden.lBmn3 = strValue;
            }
        }

        /// <summary>
        /// 支入明細データ作成　部門名３
        /// </summary>
        private void pstrBName3(string strValue, string strType)
        {
           
            // This is the slot-3 name and follows the same flag rule.
            if (strType == "0")
            {//数値
                objDM.HbOdds.Shiden.strBName3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else //文字
            {
                objDM.HbOdds.Shiden.strBName3 = strValue;
            }
        }

        /// <summary>
        /// 支入明細データ作成　部門４
        /// </summary>
        private void plBmn4(string strValue, string strType)
        {
            // This is the slot-4 code setter, the last code slot.
            if (strType == "0")
            {//数値
                objDM.HbOdds.Shiden.lBmn4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else //文字
            {
                objDM.HbOdds.Shiden.lBmn4 = strValue;
            }
        }
        /// <summary>
        /// 支入明細データ作成　部門名４
        /// </summary>
        private void pstrBName4(string strValue, string strType)
        {
            // This is the slot-4 name setter, the last field written here.
            if (strType == "0")
            {//数値
                objDM.HbOdds.Shiden.strBName4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else //文字
            {
                // A text value replaces any earlier value in strBName4, including a numeric one.
                objDM.HbOdds.Shiden.strBName4 = strValue;
            }
        }
    }
}
