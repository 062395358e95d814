/*
 * Routes one named value at a time into the members of objDM.HbOdds.Shiden, with separate entry
 * points for header rows and numbered detail rows. The public setShiireDenpyo and setShiireMeisai
 * pass their arguments unchanged to the private setDenpyo and setMeisai, which choose a per-field
 * handler by exact match on the property name. Detail handlers also receive the detail number,
 * which is forwarded as is. Each header handler here writes a single Shiden member: the ToIntDef
 * result when the type code is "0", otherwise the raw text. Names that match no case are dropped
 * silently, and sending the same header name again overwrites the earlier value.
 */
using System.Windows.Forms;
using System.Data.SQLite;
using Util;

namespace HSConv
{
    /// <summary>
    /// 仕入推移表(HSAccShiireJnlクラスのラッパークラス)
    /// </summary>
    partial class C_AccShiireJnl
    {
        /// <summary>
        /// 仕入データの伝票情報を登録**
        /// </summary>
        /// <param name="strPropName"></param>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        public void setShiireDenpyo(
            string strPropName
            , string strValue
            , string strType
        ) {
            // All name matching happens in setDenpyo. A new header field therefore needs a new
            // case there plus its handler, and no change in this wrapper.
            this.setDenpyo(
                strPropName
                , strValue
                , strType
            );
        }
        /// <summary>
        /// 仕入データの明細情報を登録**
        /// </summary>
        /// <param name="strPropName"></param>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        /// <param name="meiNo"></param>
        public void setShiireMeisai(
            string strPropName
            , string strValue
            , string strType
            , int meiNo
        ) {
            // meiNo is not range-checked at this level, so whatever number arrives, including zero
            // or a negative value, reaches the chosen detail handler unchanged.
            this.setMeisai(
                strPropName
                , strValue
                , strType
                , meiNo
            );
        }

        /// <summary>
        /// 仕入推移で伝票行を登録する処理
        /// </summary>
        /// <param name="strPropName">登録プロパティ名</param>
        /// <param name="strValue">登録する値</param>
        /// <param name="strType">値の型</param>
        private void setDenpyo(string strPropName, string strValue, string strType)
        {
            // The string switch compares exactly and is case-sensitive, and it has no default
            // branch. "lDshu" reaches plDshu, but "LDSHU", "lDshu " or a null name match nothing.
            // The call then returns without changing any state or raising an error, so a
            // misspelled field from the caller is lost without notice.
            switch (strPropName)
            {
                // Each case label is the handler name without its leading "p". For example,
                // "lDshu" goes to plDshu and "strTokShi" to pstrTokShi. Adding a header field
                // means adding both the label and the matching p-prefixed two-argument method.
                case "lDshu":
                    this.plDshu(strValue, strType);
                    break;
                case "lNo":
                    this.plNo(strValue, strType);
                    break;
                case "dateDenDate":
                    this.pdateDenDate(strValue, strType);
                    break;
                case "strTokShi":
                    this.pstrTokShi(strValue, strType);
                    break;
                case "lTan":
                    this.plTan(strValue, strType);
                    break;
                case "dateSei":
                    this.pdateSei(strValue, strType);
                    break;
                case "strNm1":
                    this.pstrNm1(strValue, strType);
                    break;
                case "strNm2":
                    this.pstrNm2(strValue, strType);
                    break;
                case "strKei":
                    this.pstrKei(strValue, strType);
                    break;
                case "strTek":
                    this.pstrTek(strValue, strType);
                    break;
                case "strTanNm":
                    this.pstrTanNm(strValue, strType);
                    break;
                // lBmn1 to lBmn5 and strBName1 to strBName5 also appear in setMeisai. Here they
                // resolve to the two-argument overloads, and there to the overloads that take
                // meiNo. So the same name updates a header value or a detail value depending only
                // on which public method the caller used.
                case "lBmn1":
                    this.plBmn1(strValue, strType);
                    break;
                case "strBName1":
                    this.pstrBName1(strValue, strType);
                    break;
                case "lBmn2":
                    this.plBmn2(strValue, strType);
                    break;
                case "strBName2":
                    this.pstrBName2(strValue, strType);
                    break;
                case "lBmn3":
                    this.plBmn3(strValue, strType);
                    break;
                case "strBName3":
                    this.pstrBName3(strValue, strType);
                    break;
                case "lBmn4":
                    this.plBmn4(strValue, strType);
                    break;
                case "strBName4":
                    this.pstrBName4(strValue, strType);
                    break;
                case "lBmn5":
                    this.plBmn5(strValue, strType);
                    break;
                case "strBName5":
                    this.pstrBName5(strValue, strType);
                    break;
                // In each five-slot group (dateDumDat, dDumKg, strDumBuf), the first slot has no
                // "1" suffix. The name for slot one is "dDumKg", not "dDumKg1". A caller sending
                // "dDumKg1" or "dateDumDat1" hits no case and the value is discarded.
                case "dateDumDat":
                    this.pdateDumDat(strValue, strType);
                    break;
                case "dateDumDat2":
                    this.pdateDumDat2(strValue, strType);
                    break;
                case "dateDumDat3":
                    this.pdateDumDat3(strValue, strType);
                    break;
                case "dateDumDat4":
                    this.pdateDumDat4(strValue, strType);
                    break;
                case "dateDumDat5":
                    this.pdateDumDat5(strValue, strType);
                    break;
                case "dDumKg":
                    this.pdDumKg(strValue, strType);
                    break;
                case "dDumKg2":
                    this.pdDumKg2(strValue, strType);
                    break;
                case "dDumKg3":
                    this.pdDumKg3(strValue, strType);
                    break;
                case "dDumKg4":
                    this.pdDumKg4(strValue, strType);
                    break;
                case "dDumKg5":
                    this.pdDumKg5(strValue, strType);
                    break;
                case "strDumBuf":
                    this.pstrDumBuf(strValue, strType);
                    break;
                case "strDumBuf2":
                    this.pstrDumBuf2(strValue, strType);
                    break;
                case "strDumBuf3":
                    this.pstrDumBuf3(strValue, strType);
                    break;
                case "strDumBuf4":
                    this.pstrDumBuf4(strValue, strType);
                    break;
                case "strDumBuf5":
                    this.pstrDumBuf5(strValue, strType);
                    break;
                // The Kbn slots follow the same numbering but put the digit in the middle. Slot
                // one is "lDumKgKbn" and slot two is "lDumKg2Kbn", so "lDumKgKbn2" matches
                // nothing.
                case "lDumKgKbn":
                    this.plDumKgKbn(strValue, strType);
                    break;
                case "lDumKg2Kbn":
                    this.plDumKg2Kbn(strValue, strType);
                    break;
                case "lDumKg3Kbn":
                    this.plDumKg3Kbn(strValue, strType);
                    break;
                case "lDumKg4Kbn":
                    this.plDumKg4Kbn(strValue, strType);
                    break;
                case "lDumKg5Kbn":
                    this.plDumKg5Kbn(strValue, strType);
                    break;
                case "strShacode":
                    this.pstrShacode(strValue, strType);
                    break;
                case "strBuncode":
                    this.pstrBuncode(strValue, strType);
                    break;
                case "strTocode":
                    this.pstrTocode(strValue, strType);
                    break;
                case "lZeiCalc":
                    this.plZeiCalc(strValue, strType);
                    break;
                case "lZeiHasuKeta":
                    this.plZeiHasuKeta(strValue, strType);
                    break;
                case "lZeiHasuShori":
                    this.plZeiHasuShori(strValue, strType);
                    break;
                // lSouko is also handled in setMeisai. Here it goes to the two-argument plSouko,
                // which is separate from the detail overload that takes meiNo.
                case "lSouko":
                    this.plSouko(strValue, strType);
                    break;
                case "lNounyu":
                    this.plNounyu(strValue, strType);
                    break;
                case "strSeicode":
                    this.pstrSeicode(strValue, strType);
                    break;
                // This is the last header case. Any name not listed above falls out of the switch,
                // and setDenpyo returns having done nothing.
                case "lPrintKbn":
                    this.plPrintKbn(strValue, strType);
                    break;
            }
        }

        /// <summary>
        /// 仕入推移で明細行を登録する処理
        /// </summary>
        /// <param name="strPropName">登録プロパティ名</param>
        /// <param name="strValue">登録する値</param>
        /// <param name="strType">値の型</param>
        /// <param name="meiNo">明細No</param>
        private void setMeisai(string strPropName, string strValue, string strType, int meiNo)
        {
            // The detail switch uses the same exact, case-sensitive matching with no default.
            // Header-only names such as "lDshu", "lNo" or "strTokShi" are ignored if sent through
            // setShiireMeisai. Likewise, detail-only names such as "strSho" or "dSuu" are ignored
            // if sent through setShiireDenpyo.
            switch (strPropName)
            {
                // Every detail case passes meiNo as the third argument. The detail number decides
                // which row a value belongs to, so the same property name can be sent once per row
                // with different meiNo values.
                case "lMshu":
                    this.plMshu(strValue, strType, meiNo);
                    break;
                case "strSho":
                    this.pstrSho(strValue, strType, meiNo);
                    break;
                case "lBmn1":
                    this.plBmn1(strValue, strType, meiNo);
                    break;
                case "strBName1":
                    this.pstrBName1(strValue, strType, meiNo);
                    break;
                case "lBmn2":
                    this.plBmn2(strValue, strType, meiNo);
                    break;
                case "strBName2":
                    this.pstrBName2(strValue, strType, meiNo);
                    break;
                case "lBmn3":
                    this.plBmn3(strValue, strType, meiNo);
                    break;
                case "strBName3":
                    this.pstrBName3(strValue, strType, meiNo);
                    break;
                case "lBmn4":
                    this.plBmn4(strValue, strType, meiNo);
                    break;
                case "strBName4":
                    this.pstrBName4(strValue, strType, meiNo);
                    break;
                case "lBmn5":
                    this.plBmn5(strValue, strType, meiNo);
                    break;
                case "strBName5":
                    this.pstrBName5(strValue, strType, meiNo);
                    break;
                // strBikou exists only in this detail switch. It has no header counterpart in
                // setDenpyo.
                case "strBikou":
                    this.pstrBikou(strValue, strType, meiNo);
                    break;
                case "dateDumDat":
                    this.pdateDumDat(strValue, strType, meiNo);
                    break;
                case "dateDumDat2":
                    this.pdateDumDat2(strValue, strType, meiNo);
                    break;
                case "dateDumDat3":
                    this.pdateDumDat3(strValue, strType, meiNo);
                    break;
                case "dateDumDat4":
                    this.pdateDumDat4(strValue, strType, meiNo);
                    break;
                case "dateDumDat5":
                    this.pdateDumDat5(strValue, strType, meiNo);
                    break;
                // The five-slot Dum groups repeat here with the same naming rule, so the first
                // slot is unsuffixed ("dDumKg", "strDumBuf"). The only difference from the header
                // cases is the meiNo argument.
                case "dDumKg":
                    this.pdDumKg(strValue, strType, meiNo);
                    break;
                case "dDumKg2":
                    this.pdDumKg2(strValue, strType, meiNo);
                    break;
                case "dDumKg3":
                    this.pdDumKg3(strValue, strType, meiNo);
                    break;
                case "dDumKg4":
                    this.pdDumKg4(strValue, strType, meiNo);
                    break;
                case "dDumKg5":
                    this.pdDumKg5(strValue, strType, meiNo);
                    break;
                case "strDumBuf":
                    this.pstrDumBuf(strValue, strType, meiNo);
                    break;
                case "strDumBuf2":
                    this.pstrDumBuf2(strValue, strType, meiNo);
                    break;
                case "strDumBuf3":
                    this.pstrDumBuf3(strValue, strType, meiNo);
                    break;
                case "strDumBuf4":
                    this.pstrDumBuf4(strValue, strType, meiNo);
                    break;
                case "strDumBuf5":
                    this.pstrDumBuf5(strValue, strType, meiNo);
                    break;
                case "lDumKgKbn":
                    this.plDumKgKbn(strValue, strType, meiNo);
                    break;
                case "lDumKg2Kbn":
                    this.plDumKg2Kbn(strValue, strType, meiNo);
                    break;
                case "lDumKg3Kbn":
                    this.plDumKg3Kbn(strValue, strType, meiNo);
                    break;
                case "lDumKg4Kbn":
                    this.plDumKg4Kbn(strValue, strType, meiNo);
                    break;
                case "lDumKg5Kbn":
                    this.plDumKg5Kbn(strValue, strType, meiNo);
                    break;
                case "cyKg":
                    this.pcyKg(strValue, strType, meiNo);
                    break;
                case "strName":
                    this.pstrName(strValue, strType, meiNo);
                    break;
                case "strName2":
                    this.pstrName2(strValue, strType, meiNo);
                    break;
                case "strName3":
                    this.pstrName3(strValue, strType, meiNo);
                    break;
                // The name slots are uneven. strName3, strName4 and strName5 each have a companion
                // with a "_2" suffix, but strName and strName2 do not. So "strName2_2" or
                // "strName_2" matches no case.
                case "strName3_2":
                    this.pstrName3_2(strValue, strType, meiNo);
                    break;
                case "strName4":
                    this.pstrName4(strValue, strType, meiNo);
                    break;
                case "strName4_2":
                    this.pstrName4_2(strValue, strType, meiNo);
                    break;
                case "strName5":
                    this.pstrName5(strValue, strType, meiNo);
                    break;
                case "strName5_2":
                    this.pstrName5_2(strValue, strType, meiNo);
                    break;
                case "lSetFlg":
                    this.plSetFlg(strValue, strType, meiNo);
                    break;
                case "lIri":
                    this.plIri(strValue, strType, meiNo);
                    break;
                case "lHako":
                    this.plHako(strValue, strType, meiNo);
                    break;
                case "lUseCalc":
                    this.plUseCalc(strValue, strType, meiNo);
                    break;
                case "dCalc0":
                    this.pdCalc0(strValue, strType, meiNo);
                    break;
                case "dCalc1":
                    this.pdCalc1(strValue, strType, meiNo);
                    break;
                case "dCalc2":
                    this.pdCalc2(strValue, strType, meiNo);
                    break;
                case "dSuu":
                    this.pdSuu(strValue, strType, meiNo);
                    break;
                case "lTani":
                    this.plTani(strValue, strType, meiNo);
                    break;
                case "strTani":
                    this.pstrTani(strValue, strType, meiNo);
                    break;
                case "cyTank":
                    this.pcyTank(strValue, strType, meiNo);
                    break;
                case "cyGtkg":
                    this.pcyGtkg(strValue, strType, meiNo);
                    break;
                case "cyGkg":
                    this.pcyGkg(strValue, strType, meiNo);
                    break;
                case "lSuuShoKeta":
                    this.plSuuShoKeta(strValue, strType, meiNo);
                    break;
                case "lTankShoKeta":
                    this.plTankShoKeta(strValue, strType, meiNo);
                    break;
                case "lSuuShoShori":
                    this.plSuuShoShori(strValue, strType, meiNo);
                    break;
                case "lCalcType":
                    this.plCalcType(strValue, strType, meiNo);
                    break;
                case "dCalcKeisu":
                    this.pdCalcKeisu(strValue, strType, meiNo);
                    break;
                case "lZeiKbn":
                    this.plZeiKbn(strValue, strType, meiNo);
                    break;
                case "lKgHasuKeta":
                    this.plKgHasuKeta(strValue, strType, meiNo);
                    break;
                case "lKgHasuShori":
                    this.plKgHasuShori(strValue, strType, meiNo);
                    break;
                case "cyBtank":
                    this.pcyBtank(strValue, strType, meiNo);
                    break;
                case "lBtankShoKeta":
                    this.plBtankShoKeta(strValue, strType, meiNo);
                    break;
                case "cyBkg":
                    this.pcyBkg(strValue, strType, meiNo);
                    break;
                // Detail lSouko goes to the three-argument overload, which is separate from the
                // header lSouko case in setDenpyo.
                case "lSouko":
                    this.plSouko(strValue, strType, meiNo);
                    break;
                case "lCalc":
                    this.plCalc(strValue, strType, meiNo);
                    break;
                // These numbered groups start at 1, unlike the Dum groups, and differ in size.
                // There are twelve dNumCalc slots, eight dateDateCalc slots and eight strStrCalc
                // slots. "dNumCalc13" or "strStrCalc9" therefore falls through without effect.
                case "dNumCalc1":
                    this.pdNumCalc1(strValue, strType, meiNo);
                    break;
                case "dNumCalc2":
                    this.pdNumCalc2(strValue, strType, meiNo);
                    break;
                case "dNumCalc3":
                    this.pdNumCalc3(strValue, strType, meiNo);
                    break;
                case "dNumCalc4":
                    this.pdNumCalc4(strValue, strType, meiNo);
                    break;
                case "dNumCalc5":
                    this.pdNumCalc5(strValue, strType, meiNo);
                    break;
                case "dNumCalc6":
                    this.pdNumCalc6(strValue, strType, meiNo);
                    break;
                case "dNumCalc7":
                    this.pdNumCalc7(strValue, strType, meiNo);
                    break;
                case "dNumCalc8":
                    this.pdNumCalc8(strValue, strType, meiNo);
                    break;
                case "dNumCalc9":
                    this.pdNumCalc9(strValue, strType, meiNo);
                    break;
                case "dNumCalc10":
                    this.pdNumCalc10(strValue, strType, meiNo);
                    break;
                case "dNumCalc11":
                    this.pdNumCalc11(strValue, strType, meiNo);
                    break;
                case "dNumCalc12":
                    this.pdNumCalc12(strValue, strType, meiNo);
                    break;
                case "dateDateCalc1":
                    this.pdateDateCalc1(strValue, strType, meiNo);
                    break;
                case "dateDateCalc2":
                    this.pdateDateCalc2(strValue, strType, meiNo);
                    break;
                case "dateDateCalc3":
                    this.pdateDateCalc3(strValue, strType, meiNo);
                    break;
                case "dateDateCalc4":
                    this.pdateDateCalc4(strValue, strType, meiNo);
                    break;
                case "dateDateCalc5":
                    this.pdateDateCalc5(strValue, strType, meiNo);
                    break;
                case "dateDateCalc6":
                    this.pdateDateCalc6(strValue, strType, meiNo);
                    break;
                case "dateDateCalc7":
                    this.pdateDateCalc7(strValue, strType, meiNo);
                    break;
                case "dateDateCalc8":
                    this.pdateDateCalc8(strValue, strType, meiNo);
                    break;
                case "strStrCalc1":
                    this.pstrStrCalc1(strValue, strType, meiNo);
                    break;
                case "strStrCalc2":
                    this.pstrStrCalc2(strValue, strType, meiNo);
                    break;
                case "strStrCalc3":
                    this.pstrStrCalc3(strValue, strType, meiNo);
                    break;
                case "strStrCalc4":
                    this.pstrStrCalc4(strValue, strType, meiNo);
                    break;
                case "strStrCalc5":
                    this.pstrStrCalc5(strValue, strType, meiNo);
                    break;
                case "strStrCalc6":
                    this.pstrStrCalc6(strValue, strType, meiNo);
                    break;
                case "strStrCalc7":
                    this.pstrStrCalc7(strValue, strType, meiNo);
                    break;
                case "strStrCalc8":
                    this.pstrStrCalc8(strValue, strType, meiNo);
                    break;
                // lFusen and strShiire are the last detail cases. Anything after them in a
                // caller's list that is not named above is discarded.
                case "lFusen":
                    this.plFusen(strValue, strType, meiNo);
                    break;
                case "strShiire":
                    this.pstrShiire(strValue, strType, meiNo);
                    break;
            }
        }

        /// <summary>
        /// id=lDshu
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void plDshu(string strValue, string strType)
        {
            // The string == compares by value, so only the exact one-character text "0" takes the
            // conversion path. "00", " 0", "1", an empty string or null all take the else branch
            // and store strValue as text.
            if (strType == "0")
            {
                // The integer path hands the text to ToIntDef with 0 as its second argument and
                // stores whatever that returns. With strValue "15" and strType "0", lDshu gets the
                // return value of ToIntDef("15", 0), not the text "15".
                this.objDM.HbOdds.Shiden.lDshu = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // The same member receives a string here and an int in the other branch, so its
                // declared type must accept both. Code that later reads lDshu has to cope with
                // either kind of value. With strType "1" and strValue "15", lDshu holds the string
                // "15".
                this.objDM.HbOdds.Shiden.lDshu = strValue;
            }
        }

        /// <summary>
        /// id=lNo
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void plNo(string strValue, string strType)
        {
            // The branch depends only on strType and never inspects strValue first. A caller that
            // wants lNo stored as a number must send type "0".
            if (strType == "0")
            {
                // With type "0", the integer form from ToIntDef replaces any earlier lNo value,
                // whether that value was a number or text.
                this.objDM.HbOdds.Shiden.lNo = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Any other type stores the text unchanged, so empty or padded input reaches lNo
                // as given.
                this.objDM.HbOdds.Shiden.lNo = strValue;
            }
        }

        /// <summary>
        /// id=dateDenDate
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void pdateDenDate(string strValue, string strType)
        {
            // dateDenDate gets the same two-way handling as the numeric fields. The member's name
            // has no effect on which branch runs.
            if (strType == "0")
            {
                // With type "0", the date field gets the integer conversion of the text. Input
                // with separators therefore goes through ToIntDef rather than being kept as
                // written.
                this.objDM.HbOdds.Shiden.dateDenDate = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // With any type other than "0", dateDenDate keeps the sender's text exactly,
                // separators included, and nothing here parses it as a date.
                this.objDM.HbOdds.Shiden.dateDenDate = strValue;
            }
        }

        /// <summary>
        /// id=strTokShi
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void pstrTokShi(string strValue, string strType)
        {
            // strTokShi follows the same rule despite its text-style prefix. Type "0" stores an
            // integer in it, and any other type stores the string.
            if (strType == "0")
            {
                // For example, strValue "7" with strType "0" sets strTokShi to the ToIntDef result
                // rather than the text "7".
                this.objDM.HbOdds.Shiden.strTokShi = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Shiden.strTokShi = strValue;
            }
        }

        /// <summary>
        /// id=lTan
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void plTan(string strValue, string strType)
        {
            // lTan is a header-level member written on Shiden. No meiNo is involved, so each call
            // overwrites the single stored value.
            if (strType == "0")
            {
                this.objDM.HbOdds.Shiden.lTan = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Shiden.lTan = strValue;
            }
        }

        /// <summary>
        /// id=dateSei
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void pdateSei(string strValue, string strType)
        {
            // dateSei takes the same branch on strType as dateDenDate. Type "0" stores the
            // ToIntDef result, and anything else stores the raw text.
            if (strType == "0")
            {
                this.objDM.HbOdds.Shiden.dateSei = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                this.objDM.HbOdds.Shiden.dateSei = strValue;
            }
        }

        /// <summary>
        /// id=strNm1
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strType"></param>
        private void pstrNm1(string strValue, string strType)
        {
            // strNm1 is the last header handler here. Like strTokShi, it takes an integer when
            // strType is "0", even though its name suggests text.
            if (strType == "0")
            {
                this.objDM.HbOdds.Shiden.strNm1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Non-"0" types keep strNm1 as the exact string received. This is the branch a
                // caller needs for free-form name text.
                this.objDM.HbOdds.Shiden.strNm1 = strValue;
            }
        }
    }
}
