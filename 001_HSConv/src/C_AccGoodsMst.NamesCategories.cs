/*
 * Sets product-master fields held on objDM.HbOdds.Sho, with one small private setter per field,
 * each taking a value string and a type code. Every setter follows the same pattern: a type code
 * of exactly "0" stores the result of Util.C_Util.ToIntDef(strValue, 0), and any other code stores
 * strValue unchanged. The setters share no state besides objDM, which must already hold a non-null
 * HbOdds.Sho chain before any of them is called, or the assignment throws NullReferenceException.
 * Calls are independent of each other, so their order does not matter, but a later call for the
 * same field overwrites an earlier one.
 */
using Util;
using System.Data.SQLite;


namespace HSConv
{
    partial class C_AccGoodsMst
    {
        /// <summary>
        /// 分類コード３（荷姿）設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void pstrNm3_2(string strValue, string strType)
        {
            // The string == comparison is ordinal and tolerates null, so a null, empty, "00" or "
            // 0" type code falls through to the else branch and keeps the raw text.
            if (strType == "0")
            {
                // 0 is passed as ToIntDef's second argument; the field's declared type must accept
                // both this result and the string assigned in the else branch.
                objDM.HbOdds.Sho.strNm3_2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.strNm3_2 = strValue;
            }
        }

        /// <summary>
        /// 参考仕入単価１設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void pstrNm4(string strValue, string strType)
        {
            if (strType == "0")
            {
                // Example: strValue "120" with strType "1" stores the text "120" as is, while with
                // strType "0" the same input goes through ToIntDef instead.
                objDM.HbOdds.Sho.strNm4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.strNm4 = strValue;
            }
        }

        /// <summary>
        /// 参考仕入単価２設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void pstrNm4_2(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.strNm4_2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.strNm4_2 = strValue;
            }
        }

        /// <summary>
        /// 参考売上単価１設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void pstrNm5(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.strNm5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.strNm5 = strValue;
            }
        }

        /// <summary>
        /// 参考売上単価２設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void pstrNm5_2(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.strNm5_2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.strNm5_2 = strValue;
            }
        }

        /// <summary>
        /// 分類名（単重）設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void plBun1(string strValue, string strType)
        {
            if (strType == "0")
            {
                // As with the code fields above, nothing checks strValue here, so in the else
                // branch a null or empty string is stored directly into lBun1.
                objDM.HbOdds.Sho.lBun1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lBun1 = strValue;
            }
        }

        /// <summary>
        /// 分類名（長さ）設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void plBun2(string strValue, string strType)
        {
            if (strType == "0")
            {
                // Each setter writes only its own field, so converting lBun2 with type "0" leaves
                // lBun1 and the other dimension fields untouched.
                objDM.HbOdds.Sho.lBun2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lBun2 = strValue;
            }
        }

        /// <summary>
        /// 分類名（幅）設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void plBun3(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lBun3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lBun3 = strValue;
            }
        }

        /// <summary>
        /// 分類名（高さ）設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void plBun4(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lBun4 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lBun4 = strValue;
            }
        }

        /// <summary>
        /// 分類名（直径）設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void plBun5(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lBun5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lBun5 = strValue;
            }
        }

        /// <summary>
        /// 分類名（単位バラ）設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void plTaniBara(string strValue, string strType)
        {
            if (strType == "0")
            {
                // lTaniBara and lTaniCase repeat the same branch; changing the conversion rule
                // means editing every setter in this file, since none of them shares a helper.
                objDM.HbOdds.Sho.lTaniBara = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lTaniBara = strValue;
            }
        }

        /// <summary>
        /// 分類名（単位ケース）設定
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void plTaniCase(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Sho.lTaniCase = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Sho.lTaniCase = strValue;
            }
        }
    }
}
