/*
 * Takes sales slip values as a property name plus a string and writes them onto
 * objDM.HbOdds.Uriden and its rows, either as numbers or as text. The public setUriageDenpyo and
 * setUriageMeisai forward to setDenpyo and setMeisai. Those use string switches to pick one small
 * setter for each property name, and a name that matches no case falls to default and is dropped
 * without error. The header setters here all apply the same rule: type code "0" converts the value
 * with Util.C_Util.ToIntDef before assigning it, and any other code stores the string as given.
 * Row dispatch also passes the 1-origin row number meiNo on to each setter it calls.
 */
using System.Drawing.Printing;
using TORMETO.ApplicationIntegration;



namespace HSConv
{
    partial class C_AccUriageJnl
    {
        #region "売上伝票(アクセル補完用)"
        /// <summary>
        /// 売上データをセットする(アクセル補完用)
        /// </summary>
        /// <param name="strPropName">設定先プロパティ名</param>
        /// <param name="strValue">設定値</param>
        /// <param name="strType">データタイプ(0=数値,1=文字)</param>
        public void setUriageDenpyo(string strPropName, string strValue, string strType)
        {
            //伝票データをセットする
            setDenpyo(strPropName, strValue, strType);
        }
        #endregion

        #region "売上明細(アクセル補完用)"
        /// <summary>
        /// 売上データをセットする(アクセル補完用)
        /// </summary>
        /// <param name="strPropName">設定先プロパティ名</param>
        /// <param name="strValue">設定値</param>
        /// <param name="strType">データタイプ(0=数値,1=文字)</param>
        /// <param name="meiNo">行番号(1オリジン)</param>
        public void setUriageMeisai(string strPropName, string strValue, string strType, int meiNo)
        {
            //明細データをセットする
            setMeisai(strPropName, strValue, strType, meiNo);
        }
        #endregion


        #region "伝票"

        /// <summary>
        /// ■伝票データをセット
        /// </summary>
        private void setDenpyo(string strPropName, string strValue, string strType)
        {
            //■伝票データをセット
            switch (strPropName)
            {
                // Matching is exact and case-sensitive, because C# string switches compare
                // ordinally, and a null strPropName matches no case and ends in default. For
                // example, setUriageDenpyo("lNo", "123", "0") arrives here, takes the lNo case,
                // and plNo stores the value ToIntDef returns for "123".
                case "lDshu":
                    plDshu(strValue, strType);
                    break;
                case "lNo":
                    plNo(strValue, strType);
                    break;
                // Date fields are not parsed as dates in this dispatch. pdateDenDate uses the same
                // rule where "0" means ToIntDef, so only the caller's type code decides whether a
                // date is written as a number or as text.
                case "dateDenDate":
                    pdateDenDate(strValue, strType);
                    break;
                case "strTokShi":
                    pstrTokShi(strValue, strType);
                    break;
                case "lTan":
                    plTan(strValue, strType);
                    break;
                case "dateSei":
                    pdateSei(strValue, strType);
                    break;
                case "strNm1":
                    pstrNm1(strValue, strType);
                    break;
                case "strNm2":
                    pstrNm2(strValue, strType);
                    break;
                case "strKei":
                    pstrKei(strValue, strType);
                    break;
                case "strTek":
                    pstrTek(strValue, strType);
                    break;
                case "strTanNm":
                    pstrTanNm(strValue, strType);
                    break;
                // The five department code and name pairs, lBmn1/strBName1 through
                // lBmn5/strBName5, each have their own setter. The row switch below routes the
                // same names to the overloads that also take meiNo.
                case "lBmn1":
                    plBmn1(strValue, strType);
                    break;
                case "strBName1":
                    pstrBName1(strValue, strType);
                    break;
                case "lBmn2":
                    plBmn2(strValue, strType);
                    break;
                case "strBName2":
                    pstrBName2(strValue, strType);
                    break;
                case "lBmn3":
                    plBmn3(strValue, strType);
                    break;
                case "strBName3":
                    pstrBName3(strValue, strType);
                    break;
                case "lBmn4":
                    plBmn4(strValue, strType);
                    break;
                case "strBName4":
                    pstrBName4(strValue, strType);
                    break;
                case "lBmn5":
                    plBmn5(strValue, strType);
                    break;
                case "strBName5":
                    pstrBName5(strValue, strType);
                    break;
                // The numbered dummy groups each run from one to five: dateDumDat, dDumKg,
                // strDumBuf and the lDum…Kbn names. Each name maps to exactly one setter, and this
                // switch adds no handling of its own.
                case "dateDumDat":
                    pdateDumDat(strValue, strType);
                    break;
                case "dateDumDat2":
                    pdateDumDat2(strValue, strType);
                    break;
                case "dateDumDat3":
                    pdateDumDat3(strValue, strType);
                    break;
                case "dateDumDat4":
                    pdateDumDat4(strValue, strType);
                    break;
                case "dateDumDat5":
                    pdateDumDat5(strValue, strType);
                    break;
                case "dDumKg":
                    pdDumKg(strValue, strType);
                    break;
                case "dDumKg2":
                    pdDumKg2(strValue, strType);
                    break;
                case "dDumKg3":
                    pdDumKg3(strValue, strType);
                    break;
                case "dDumKg4":
                    pdDumKg4(strValue, strType);
                    break;
                case "dDumKg5":
                    pdDumKg5(strValue, strType);
                    break;
                case "strDumBuf":
                    pstrDumBuf(strValue, strType);
                    break;
                case "strDumBuf2":
                    pstrDumBuf2(strValue, strType);
                    break;
                case "strDumBuf3":
                    pstrDumBuf3(strValue, strType);
                    break;
                case "strDumBuf4":
                    pstrDumBuf4(strValue, strType);
                    break;
                case "strDumBuf5":
                    pstrDumBuf5(strValue, strType);
                    break;
                case "lDumKgKbn":
                    plDumKgKbn(strValue, strType);
                    break;
                case "lDumKg2Kbn":
                    plDumKg2Kbn(strValue, strType);
                    break;
                case "lDumKg3Kbn":
                    plDumKg3Kbn(strValue, strType);
                    break;
                case "lDumKg4Kbn":
                    plDumKg4Kbn(strValue, strType);
                    break;
                case "lDumKg5Kbn":
                    plDumKg5Kbn(strValue, strType);
                    break;
                // Code strings such as strShacode, strBuncode and strSeicode are dispatched the
                // same way. Whether they end up stored as numbers depends only on the strType the
                // caller passes.
                case "strShacode":
                    pstrShacode(strValue, strType);
                    break;
                case "strBuncode":
                    pstrBuncode(strValue, strType);
                    break;
                case "strTocode":
                    pstrTocode(strValue, strType);
                    break;
                // The tax calculation settings lZeiCalc, lZeiHasuKeta and lZeiHasuShori are set
                // once per slip here. The row switch sets its own lZeiKbn for each line.
                case "lZeiCalc":
                    plZeiCalc(strValue, strType);
                    break;
                case "lZeiHasuKeta":
                    plZeiHasuKeta(strValue, strType);
                    break;
                case "lZeiHasuShori":
                    plZeiHasuShori(strValue, strType);
                    break;
                case "lSouko":
                    plSouko(strValue, strType);
                    break;
                case "lNounyu":
                    plNounyu(strValue, strType);
                    break;
                case "strSeicode":
                    pstrSeicode(strValue, strType);
                    break;
                // lPrintKbn is the last header case. A new header field needs both a case here and
                // a matching setter, otherwise default swallows it.
                case "lPrintKbn":
                    plPrintKbn(strValue, strType);
                    break;
                // Unknown property names are ignored without any error or log. A misspelt name
                // from the caller therefore leaves the target field at whatever value it already
                // held.
                default:
                    break;
            }
        }

        #endregion

        #region "明細"

        /// <summary>
        /// ■明細データをセット
        /// </summary>
        private void setMeisai(string strPropName, string strValue, string strType, int meiNo)
        {
            //■明細データをセット
            switch (strPropName)
            {
                // Each case passes meiNo through unchanged, and this switch does no range check on
                // it. Any bound on the row number, such as rejecting 0 or a negative value, must
                // come from the called setters or the caller.
                case "lMshu":
                    plMshu(strValue, strType, meiNo);
                    break;
                case "strSho":
                    pstrSho(strValue, strType, meiNo);
                    break;
                // lBmn1 and the other department, dummy and lSouko names repeat header names.
                // Because these calls carry meiNo, overload resolution picks the three-argument
                // setters, not the header setters above.
                case "lBmn1":
                    plBmn1(strValue, strType, meiNo);
                    break;
                case "strBName1":
                    pstrBName1(strValue, strType, meiNo);
                    break;
                case "lBmn2":
                    plBmn2(strValue, strType, meiNo);
                    break;
                case "strBName2":
                    pstrBName2(strValue, strType, meiNo);
                    break;
                case "lBmn3":
                    plBmn3(strValue, strType, meiNo);
                    break;
                case "strBName3":
                    pstrBName3(strValue, strType, meiNo);
                    break;
                case "lBmn4":
                    plBmn4(strValue, strType, meiNo);
                    break;
                case "strBName4":
                    pstrBName4(strValue, strType, meiNo);
                    break;
                case "lBmn5":
                    plBmn5(strValue, strType, meiNo);
                    break;
                case "strBName5":
                    pstrBName5(strValue, strType, meiNo);
                    break;
                case "strBikou":
                    pstrBikou(strValue, strType, meiNo);
                    break;
                case "dateDumDat":
                    pdateDumDat(strValue, strType, meiNo);
                    break;
                case "dateDumDat2":
                    pdateDumDat2(strValue, strType, meiNo);
                    break;
                case "dateDumDat3":
                    pdateDumDat3(strValue, strType, meiNo);
                    break;
                case "dateDumDat4":
                    pdateDumDat4(strValue, strType, meiNo);
                    break;
                case "dateDumDat5":
                    pdateDumDat5(strValue, strType, meiNo);
                    break;
                case "dDumKg":
                    pdDumKg(strValue, strType, meiNo);
                    break;
                case "dDumKg2":
                    pdDumKg2(strValue, strType, meiNo);
                    break;
                case "dDumKg3":
                    pdDumKg3(strValue, strType, meiNo);
                    break;
                case "dDumKg4":
                    pdDumKg4(strValue, strType, meiNo);
                    break;
                case "dDumKg5":
                    pdDumKg5(strValue, strType, meiNo);
                    break;
                case "strDumBuf":
                    pstrDumBuf(strValue, strType, meiNo);
                    break;
                case "strDumBuf2":
                    pstrDumBuf2(strValue, strType, meiNo);
                    break;
                case "strDumBuf3":
                    pstrDumBuf3(strValue, strType, meiNo);
                    break;
                case "strDumBuf4":
                    pstrDumBuf4(strValue, strType, meiNo);
                    break;
                case "strDumBuf5":
                    pstrDumBuf5(strValue, strType, meiNo);
                    break;
                case "lDumKgKbn":
                    plDumKgKbn(strValue, strType, meiNo);
                    break;
                case "lDumKg2Kbn":
                    plDumKg2Kbn(strValue, strType, meiNo);
                    break;
                case "lDumKg3Kbn":
                    plDumKg3Kbn(strValue, strType, meiNo);
                    break;
                case "lDumKg4Kbn":
                    plDumKg4Kbn(strValue, strType, meiNo);
                    break;
                case "lDumKg5Kbn":
                    plDumKg5Kbn(strValue, strType, meiNo);
                    break;
                // Quantity, price and amount fields such as cyKg, dSuu, cyTank and cyGkg arrive as
                // strings like every other field. This switch passes the text and the type code
                // through untouched.
                case "cyKg":
                    pcyKg(strValue, strType, meiNo);
                    break;
                case "strName":
                    pstrName(strValue, strType, meiNo);
                    break;
                case "strName2":
                    pstrName2(strValue, strType, meiNo);
                    break;
                case "strName3":
                    pstrName3(strValue, strType, meiNo);
                    break;
                case "strName3_2":
                    pstrName3_2(strValue, strType, meiNo);
                    break;
                case "strName4":
                    pstrName4(strValue, strType, meiNo);
                    break;
                case "strName4_2":
                    pstrName4_2(strValue, strType, meiNo);
                    break;
                case "strName5":
                    pstrName5(strValue, strType, meiNo);
                    break;
                case "strName5_2":
                    pstrName5_2(strValue, strType, meiNo);
                    break;
                case "lSetFlg":
                    plSetFlg(strValue, strType, meiNo);
                    break;
                case "lIri":
                    plIri(strValue, strType, meiNo);
                    break;
                case "lHako":
                    plHako(strValue, strType, meiNo);
                    break;
                case "lUseCalc":
                    plUseCalc(strValue, strType, meiNo);
                    break;
                // The dCalc, dNumCalc, dateDateCalc and strStrCalc series are each routed to one
                // setter per name. Their numeric suffixes are part of the case strings, so
                // "dNumCalc13", "dateDateCalc9" or any other unlisted index falls to default.
                case "dCalc0":
                    pdCalc0(strValue, strType, meiNo);
                    break;
                case "dCalc1":
                    pdCalc1(strValue, strType, meiNo);
                    break;
                case "dCalc2":
                    pdCalc2(strValue, strType, meiNo);
                    break;
                case "dSuu":
                    pdSuu(strValue, strType, meiNo);
                    break;
                case "lTani":
                    plTani(strValue, strType, meiNo);
                    break;
                case "strTani":
                    pstrTani(strValue, strType, meiNo);
                    break;
                case "cyTank":
                    pcyTank(strValue, strType, meiNo);
                    break;
                case "cyGtkg":
                    pcyGtkg(strValue, strType, meiNo);
                    break;
                case "cyGkg":
                    pcyGkg(strValue, strType, meiNo);
                    break;
                case "lSuuShoKeta":
                    plSuuShoKeta(strValue, strType, meiNo);
                    break;
                case "lTankShoKeta":
                    plTankShoKeta(strValue, strType, meiNo);
                    break;
                case "lSuuShoShori":
                    plSuuShoShori(strValue, strType, meiNo);
                    break;
                case "lCalcType":
                    plCalcType(strValue, strType, meiNo);
                    break;
                case "dCalcKeisu":
                    pdCalcKeisu(strValue, strType, meiNo);
                    break;
                case "lZeiKbn":
                    plZeiKbn(strValue, strType, meiNo);
                    break;
                case "lKgHasuKeta":
                    plKgHasuKeta(strValue, strType, meiNo);
                    break;
                case "lKgHasuShori":
                    plKgHasuShori(strValue, strType, meiNo);
                    break;
                case "cyBtank":
                    pcyBtank(strValue, strType, meiNo);
                    break;
                case "lBtankShoKeta":
                    plBtankShoKeta(strValue, strType, meiNo);
                    break;
                case "cyBkg":
                    pcyBkg(strValue, strType, meiNo);
                    break;
                case "lSouko":
                    plSouko(strValue, strType, meiNo);
                    break;
                case "lCalc":
                    plCalc(strValue, strType, meiNo);
                    break;
                case "dNumCalc1":
                    pdNumCalc1(strValue, strType, meiNo);
                    break;
                case "dNumCalc2":
                    pdNumCalc2(strValue, strType, meiNo);
                    break;
                case "dNumCalc3":
                    pdNumCalc3(strValue, strType, meiNo);
                    break;
                case "dNumCalc4":
                    pdNumCalc4(strValue, strType, meiNo);
                    break;
                case "dNumCalc5":
                    pdNumCalc5(strValue, strType, meiNo);
                    break;
                case "dNumCalc6":
                    pdNumCalc6(strValue, strType, meiNo);
                    break;
                case "dNumCalc7":
                    pdNumCalc7(strValue, strType, meiNo);
                    break;
                case "dNumCalc8":
                    pdNumCalc8(strValue, strType, meiNo);
                    break;
                case "dNumCalc9":
                    pdNumCalc9(strValue, strType, meiNo);
                    break;
                case "dNumCalc10":
                    pdNumCalc10(strValue, strType, meiNo);
                    break;
                case "dNumCalc11":
                    pdNumCalc11(strValue, strType, meiNo);
                    break;
                case "dNumCalc12":
                    pdNumCalc12(strValue, strType, meiNo);
                    break;
                case "dateDateCalc1":
                    pdateDateCalc1(strValue, strType, meiNo);
                    break;
                case "dateDateCalc2":
                    pdateDateCalc2(strValue, strType, meiNo);
                    break;
                case "dateDateCalc3":
                    pdateDateCalc3(strValue, strType, meiNo);
                    break;
                case "dateDateCalc4":
                    pdateDateCalc4(strValue, strType, meiNo);
                    break;
                case "dateDateCalc5":
                    pdateDateCalc5(strValue, strType, meiNo);
                    break;
                case "dateDateCalc6":
                    pdateDateCalc6(strValue, strType, meiNo);
                    break;
                case "dateDateCalc7":
                    pdateDateCalc7(strValue, strType, meiNo);
                    break;
                case "dateDateCalc8":
                    pdateDateCalc8(strValue, strType, meiNo);
                    break;
                case "strStrCalc1":
                    pstrStrCalc1(strValue, strType, meiNo);
                    break;
                case "strStrCalc2":
                    pstrStrCalc2(strValue, strType, meiNo);
                    break;
                case "strStrCalc3":
                    pstrStrCalc3(strValue, strType, meiNo);
                    break;
                case "strStrCalc4":
                    pstrStrCalc4(strValue, strType, meiNo);
                    break;
                case "strStrCalc5":
                    pstrStrCalc5(strValue, strType, meiNo);
                    break;
                case "strStrCalc6":
                    pstrStrCalc6(strValue, strType, meiNo);
                    break;
                case "strStrCalc7":
                    pstrStrCalc7(strValue, strType, meiNo);
                    break;
                case "strStrCalc8":
                    pstrStrCalc8(strValue, strType, meiNo);
                    break;
                // lFusen and strShiire are the last row names. A new row field needs its own case
                // here or it will be ignored.
                case "lFusen":
                    plFusen(strValue, strType, meiNo);
                    break;
                case "strShiire":
                    pstrShiire(strValue, strType, meiNo);
                    break;
                // As in the header switch, an unmatched name is dropped silently. This includes
                // header-only names such as lNo or dateDenDate when sent through setUriageMeisai.
                default:
                    break;
            }
        }

        #endregion


        #region "伝票セット"
        /// <summary>
        /// Writes the value for lDshu onto the slip object. Type code "0" selects ToIntDef with 0
        /// as its second argument, and every other code, including "1", an empty string or null,
        /// stores strValue as text.
        /// </summary>
        private void plDshu(string strValue, string strType)
        {
            // Only the exact string "0" counts as numeric, so " 0", "00" or "０" take the text
            // branch.
            if (strType == "0")
            {
                // This branch assigns the converted result and the else branch assigns the raw
                // string, both to the same property. That property's type must therefore accept
                // both a number and a string.
                objDM.HbOdds.Uriden.lDshu = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // strValue is stored exactly as passed, with no trimming. A null strValue is
                // written as null here rather than replaced.
                objDM.HbOdds.Uriden.lDshu = strValue;
            }
        }
        /// <summary>
        /// Uses the same two-branch rule as plDshu. For example, strValue "123" with type "0"
        /// stores the converted number, and with type "1" it stores the text "123".
        /// </summary>
        private void plNo(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.lNo = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.lNo = strValue;
            }
        }
        /// <summary>
        /// The slip date is handled like any plain number or text. With type "0" its string goes
        /// through ToIntDef, so the form of the date must suit that conversion, and no calendar
        /// parsing or validation happens here.
        /// </summary>
        private void pdateDenDate(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.dateDenDate = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.dateDenDate = strValue;
            }
        }
        /// <summary>
        /// strTokShi follows the same rule despite its text-style name: type "0" writes the
        /// converted number. The caller's type code, not the property name, decides the stored
        /// form.
        /// </summary>
        private void pstrTokShi(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.strTokShi = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.strTokShi = strValue;
            }
        }
        /// <summary>
        /// Sets lTan with the same branch on strType. A repeated call for the same name simply
        /// overwrites the earlier value, and the last call wins.
        /// </summary>
        private void plTan(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.lTan = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.lTan = strValue;
            }
        }
        /// <summary>
        /// Sets dateSei by the same rule as pdateDenDate, so it is converted with ToIntDef for type
        /// "0" and stored as text otherwise.
        /// </summary>
        private void pdateSei(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.dateSei = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.dateSei = strValue;
            }
        }
        /// <summary>
        /// Sets strNm1 the same way. As with the other setters, no length or content check is
        /// applied to the text before it is stored.
        /// </summary>
        private void pstrNm1(string strValue, string strType)
        {
            if (strType == "0")
            {
                objDM.HbOdds.Uriden.strNm1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                objDM.HbOdds.Uriden.strNm1 = strValue;
            }
        }
        #endregion
    }
}
