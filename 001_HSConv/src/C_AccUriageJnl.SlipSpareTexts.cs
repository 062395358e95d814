/*
 * Twelve setters each store one input value into their own field of objDM.HbOdds.Uriden, and that
 * object is their only shared state. Each takes a value string and a type flag. When the flag is
 * "0", the value is passed through C_Util.ToIntDef with 0 as its second argument and that result
 * is stored. Any other flag stores the string unchanged. No setter reads any field, so they can be
 * called in any order, and a repeated call to the same setter overwrites its field.
 */
using System.Data.SQLite;
using Util;

//--------------------------------------------------------------------
//
//   更新ファイルファイル（売上仕訳）作成クラス
//
//--------------------------------------------------------------------
namespace HSConv
{
	partial class C_AccUriageJnl
	{
    /// <summary>
    /// Conversion happens only when the flag is exactly "0". The test is plain string equality, so
    /// "00", " 0" or a null flag all take the string branch.
    /// </summary>
    private void pstrDumBuf(string strValue, string strType)		// Accデータ登録関数（変更前）
		{
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.strDumBuf = C_Util.ToIntDef(strValue, 0);     // 2012/10/11
            }
            else
            {
                // Example: the value "007" with flag "1" is stored as the text "007", so leading
                // zeros are kept only on this branch.
                objDM.HbOdds.Uriden.strDumBuf = strValue;
            }
        }

        /// <summary>
        /// Uses the same flag rule as pstrDumBuf but writes strDumBuf2, so calling both sets two
        /// independent fields.
        /// </summary>
        private void pstrDumBuf2(string strValue, string strType)		// Accデータ登録関数（変更後）
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.strDumBuf2 = C_Util.ToIntDef(strValue, 0);     // 2012/10/11
            }
            else
            {
                objDM.HbOdds.Uriden.strDumBuf2 = strValue;
            }
        }

        private void pstrDumBuf3(string strValue, string strType)		// Accデータ登録関数（変更後賃率）
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.strDumBuf3 = C_Util.ToIntDef(strValue, 0);     // 2012/10/11
            }
            else
            {
                objDM.HbOdds.Uriden.strDumBuf3 = strValue;
            }
        }
        private void pstrDumBuf4(string strValue, string strType)		// Accデータ登録関数（運行型式単１）
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.strDumBuf4 = C_Util.ToIntDef(strValue, 0);     // 2012/10/11
            }
            else
            {
                objDM.HbOdds.Uriden.strDumBuf4 = strValue;
            }
        }
        /// <summary>
        /// Uses the same rule again, writing only strDumBuf5. A value set earlier through another
        /// setter is left untouched.
        /// </summary>
        private void pstrDumBuf5(string strValue, string strType)		// Accデータ登録関数（現金種類）
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.strDumBuf5 = C_Util.ToIntDef(strValue, 0);     // 2012/10/11
            }
            else
            {
                objDM.HbOdds.Uriden.strDumBuf5 = strValue;
            }
        }

        /// <summary>
        /// The setters from here to plDumKg5Kbn each own one lDumKg field and follow the identical
        /// "0" test.
        /// </summary>
        private void plDumKgKbn(string strValue, string strType)		// Accデータ登録関数（現金区分）
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.lDumKgKbn = C_Util.ToIntDef(strValue, 0);     // 2012/10/11
            }
            else
            {
                objDM.HbOdds.Uriden.lDumKgKbn = strValue;
            }
        }
        private void plDumKg2Kbn(string strValue, string strType)		// Accデータ登録関数（現金区分2）
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.lDumKg2Kbn = C_Util.ToIntDef(strValue, 0);     // 2012/10/11
            }
            else
            {
                objDM.HbOdds.Uriden.lDumKg2Kbn = strValue;
            }
        }
        private void plDumKg3Kbn(string strValue, string strType)		// Accデータ登録関数（現金区分3）
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.lDumKg3Kbn = C_Util.ToIntDef(strValue, 0);     // 2012/10/11
            }
            else
            {
                objDM.HbOdds.Uriden.lDumKg3Kbn = strValue;
            }
        }
        private void plDumKg4Kbn(string strValue, string strType)		// Accデータ登録関数（現金区分4）
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.lDumKg4Kbn = C_Util.ToIntDef(strValue, 0);     // 2012/10/11
            }
            else
            {
                objDM.HbOdds.Uriden.lDumKg4Kbn = strValue;
            }
        }
        private void plDumKg5Kbn(string strValue, string strType)		// Accデータ登録関数（現金区分5）
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.lDumKg5Kbn = C_Util.ToIntDef(strValue, 0);     // 2012/10/11
            }
            else
            {
                objDM.HbOdds.Uriden.lDumKg5Kbn = strValue;
            }
        }
        /// <summary>
        /// The code setters store either the converted result or the raw text, with no trimming or
        /// checking of the value here.
        /// </summary>
        private void pstrShacode(string strValue, string strType)		// Accデータ登録関数（車番コード）
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.strShacode = C_Util.ToIntDef(strValue, 0);     // 2012/10/11
            }
            else
            {
                objDM.HbOdds.Uriden.strShacode = strValue;
            }
        }
        private void pstrBuncode(string strValue, string strType)		// Accデータ登録関数（部番コード）
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.strBuncode = C_Util.ToIntDef(strValue, 0);     // 2012/10/11
            }
            else
            {
                // An empty value with a flag other than "0" is stored as the empty string rather
                // than being replaced by 0.
                objDM.HbOdds.Uriden.strBuncode = strValue;
            }
        }
	}
}
