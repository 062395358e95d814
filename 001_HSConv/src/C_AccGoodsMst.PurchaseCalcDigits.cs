/*
 * Routes one incoming string into a matching member of objDM.HbOdds.Sho, and the form it is stored
 * in depends on where the value came from. Every method here follows one pattern. When the type
 * flag is exactly "0" (settings-file side), the value passes through Util.C_Util.ToIntDef with 0
 * as the default. For any other flag (header side), the raw string is stored unchanged. The
 * methods share only objDM, so they can run in any order, and a repeated call keeps only the last
 * value.
 */
using Util;
using System;

namespace HSConv
{
    internal partial class C_AccGoodsMst
    {
        /// <summary>
        /// <<SH>>数量小数点以下桁数変更実行処理
        ///  処理内容の説明：小数点以下桁数変更実行
        ///　パラメータの説明：String strValue   変更（
        ///                                       1：	ヘッダー側「数量（最大値」項目値
        ///                                       2：	設定ファイル側「数量（最大値」項目値  ）
        ///                　　 String strType    1:ヘッダー側, 0：設定ファイル側
        ///  備考：特になし
        /// </summary>
        private void plShiCalcShoKeta5(string strValue, string strType)
        {

            // The flag check is an exact string comparison, so "1", an empty string, " 0" or null
            // all take the header branch and store strValue as given; only "0" itself leads to the
            // conversion.
            if (strType == "0")
            {
                //設定ファイル側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta5 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //ヘッダー側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta5 = strValue;
            }
        }
        /// <summary>
        /// Same pattern as plShiCalcShoKeta5, targeting lShiCalcShoKeta6: a settings value such as
        /// "3" goes through ToIntDef with default 0, while a header value "3" is kept as the string
        /// "3".
        /// </summary>
        private void plShiCalcShoKeta6(string strValue, string strType)
        {

            if (strType == "0")
            {
                //設定ファイル側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta6 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //ヘッダー側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta6 = strValue;
            }
        }
        private void plShiCalcShoKeta7(string strValue, string strType)
        {

            if (strType == "0")
            {
                //設定ファイル側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta7 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //ヘッダー側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta7 = strValue;
            }
        }
        /// <summary>
        /// Keta7 through Keta12 repeat this body and change only the target member, so a change to
        /// the conversion rule has to be made in each method separately.
        /// </summary>
        private void plShiCalcShoKeta8(string strValue, string strType)
        {

            if (strType == "0")
            {
                //設定ファイル側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta8 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //ヘッダー側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta8 = strValue;
            }
        }
        private void plShiCalcShoKeta9(string strValue, string strType)
        {

            if (strType == "0")
            {
                //設定ファイル側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta9 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //ヘッダー側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta9 = strValue;
            }
        }
        private void plShiCalcShoKeta10(string strValue, string strType)
        {

            if (strType == "0")
            {
                //設定ファイル側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta10 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //ヘッダー側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta10 = strValue;
            }
        }
        private void plShiCalcShoKeta11(string strValue, string strType)
        {

            if (strType == "0")
            {
                //設定ファイル側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta11 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //ヘッダー側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta11 = strValue;
            }
        }
        private void plShiCalcShoKeta12(string strValue, string strType)
        {

            if (strType == "0")
            {
                //設定ファイル側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta12 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //ヘッダー側の場合
                objDM.HbOdds.Sho.lShiCalcShoKeta12 = strValue;
            }
        }
        /// <summary>
        /// plUseTankKikan, plUseTankRireki and plUseTankJisseki write lUseTank members rather than
        /// Keta members, but they keep the same branch rule and the same 0 default on the settings
        /// side.
        /// </summary>
        private void plUseTankKikan(string strValue, string strType)
        {

            if (strType == "0")
            {
                //設定ファイル側の場合
                objDM.HbOdds.Sho.lUseTankKikan = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //ヘッダー側の場合
                objDM.HbOdds.Sho.lUseTankKikan = strValue;
            }
        }
        private void plUseTankRireki(string strValue, string strType)
        {

            if (strType == "0")
            {
                //設定ファイル側の場合
                objDM.HbOdds.Sho.lUseTankRireki = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //ヘッダー側の場合
                objDM.HbOdds.Sho.lUseTankRireki = strValue;
            }
        }
        /// <summary>
        /// Like the other setters, this one does no range checking, so it stores whatever ToIntDef
        /// returns or whatever header string arrives, as is.
        /// </summary>
        private void plUseTankJisseki(string strValue, string strType)
        {

            if (strType == "0")
            {
                //設定ファイル側の場合
                objDM.HbOdds.Sho.lUseTankJisseki = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                //ヘッダー側の場合
                objDM.HbOdds.Sho.lUseTankJisseki = strValue;
            }
        }
    }
}
