/*
 * Copies one incoming value, selected by property name, onto the objDM.HbOdds.Sho record.
 * setGoodsMst is the only public entry point here. It matches the name against a fixed set of
 * string literals and forwards both the value and the type flag to a private setter named "p" plus
 * that literal. Each setter shown here checks the flag: "0" means the value is passed through
 * Util.C_Util.ToIntDef with 0 as the second argument before assignment, and any other flag stores
 * the raw string. The only state touched is the shared Sho record, so calls are independent and
 * can come in any order, and a later call for the same name overwrites the earlier value.
 */
namespace HSConv
{
    internal partial class C_AccGoodsMst
    {
        /// <summary>
        /// Entry point for setting a single field. strPropName selects the field, strValue carries
        /// the data, and strType is passed through untouched to the chosen setter, which decides
        /// how to store the value. The method returns nothing and reports nothing, so a caller
        /// cannot tell whether a name matched. To fill a whole record, the caller calls this once
        /// per field, and each call affects at most one field.
        /// </summary>
        public void setGoodsMst(string strPropName, string strValue, string strType)
        {
            // Matching is by exact, case-sensitive string equality, so "strcode" or "strCode "
            // with a trailing space matches no case. There is no default branch, so an unknown
            // name or a null strPropName falls out of the switch without error and without
            // changing the record. Adding a new field therefore needs both a case here and a
            // matching private setter; a setter with no case is never reached through this method.
            switch (strPropName)
            {
                // Example trace: setGoodsMst("strCode", "123", "0") enters this case, calls
                // pstrCode("123", "0"), and that setter stores the result of ToIntDef("123", 0) in
                // Sho.strCode. With strType "1", the string "123" itself is stored instead.
                case "strCode":
                    pstrCode(strValue, strType);
                    break;
                // Every case follows the same shape: one setter call with the arguments unchanged,
                // then break. No case falls through to the next, so one call never sets two
                // fields.
                case "strKcode":
                    pstrKcode(strValue, strType);
                    break;
                case "strNm1":
                    pstrNm1(strValue, strType);
                    break;
                case "strNm2":
                    pstrNm2(strValue, strType);
                    break;
                case "strNm3":
                    pstrNm3(strValue, strType);
                    break;
                case "strNm3_2":
                    pstrNm3_2(strValue, strType);
                    break;
                case "strNm4":
                    pstrNm4(strValue, strType);
                    break;
                case "strNm4_2":
                    pstrNm4_2(strValue, strType);
                    break;
                case "strNm5":
                    pstrNm5(strValue, strType);
                    break;
                case "strNm5_2":
                    pstrNm5_2(strValue, strType);
                    break;
                // The five lBun names are separate cases, each routed to its own setter. Setting
                // lBun1 does not touch lBun2 through lBun5.
                case "lBun1":
                    plBun1(strValue, strType);
                    break;
                case "lBun2":
                    plBun2(strValue, strType);
                    break;
                case "lBun3":
                    plBun3(strValue, strType);
                    break;
                case "lBun4":
                    plBun4(strValue, strType);
                    break;
                case "lBun5":
                    plBun5(strValue, strType);
                    break;
                case "lTaniBara":
                    plTaniBara(strValue, strType);
                    break;
                case "lTaniCase":
                    plTaniCase(strValue, strType);
                    break;
                case "lCaseKgKbn":
                    plCaseKgKbn(strValue, strType);
                    break;
                case "lIriSuu":
                    plIriSuu(strValue, strType);
                    break;
                // lUriUseCalc and the later lUriCalc are different literals with different
                // setters. Each name routes only to the setter that carries its own name.
                case "lUriUseCalc":
                    plUriUseCalc(strValue, strType);
                    break;
                case "dUriCalc1":
                    pdUriCalc1(strValue, strType);
                    break;
                case "dUriCalc2":
                    pdUriCalc2(strValue, strType);
                    break;
                case "dUriCalc3":
                    pdUriCalc3(strValue, strType);
                    break;
                case "lShiUseCalc":
                    plShiUseCalc(strValue, strType);
                    break;
                case "dShiCalc1":
                    pdShiCalc1(strValue, strType);
                    break;
                case "dShiCalc2":
                    pdShiCalc2(strValue, strType);
                    break;
                case "dShiCalc3":
                    pdShiCalc3(strValue, strType);
                    break;
                case "lTankShoKeta":
                    plTankShoKeta(strValue, strType);
                    break;
                case "lSuuShoKeta":
                    plSuuShoKeta(strValue, strType);
                    break;
                case "lSuuShoShori":
                    plSuuShoShori(strValue, strType);
                    break;
                case "lCalcType":
                    plCalcType(strValue, strType);
                    break;
                case "dCalcKeisu":
                    pdCalcKeisu(strValue, strType);
                    break;
                case "lKgHasuKeta":
                    plKgHasuKeta(strValue, strType);
                    break;
                case "lKgHasuShori":
                    plKgHasuShori(strValue, strType);
                    break;
                case "lZeiKbn":
                    plZeiKbn(strValue, strType);
                    break;
                case "lZeiRitsu":
                    plZeiRitsu(strValue, strType);
                    break;
                case "lUseTank":
                    plUseTank(strValue, strType);
                    break;
                case "lUseGtkg":
                    plUseGtkg(strValue, strType);
                    break;
                case "lUseReki":
                    plUseReki(strValue, strType);
                    break;
                // Values for the date-prefixed names also arrive as strings with the same strType
                // flag. This switch does no parsing or validation, and any conversion happens
                // inside the called setter.
                case "dateLastShiDate":
                    pdateLastShiDate(strValue, strType);
                    break;
                // The cy-prefixed names are dispatched exactly like the others. The value string
                // and the flag are passed through without formatting or range checks at this
                // level.
                case "cyLastShiTank":
                    pcyLastShiTank(strValue, strType);
                    break;
                case "dRss":
                    pdRss(strValue, strType);
                    break;
                case "cyRsk":
                    pcyRsk(strValue, strType);
                    break;
                case "cyRuk":
                    pcyRuk(strValue, strType);
                    break;
                case "cyKzk":
                    pcyKzk(strValue, strType);
                    break;
                case "dKzs":
                    pdKzs(strValue, strType);
                    break;
                case "lZkf":
                    plZkf(strValue, strType);
                    break;
                case "dateTday":
                    pdateTday(strValue, strType);
                    break;
                case "cyTanaSuu":
                    pcyTanaSuu(strValue, strType);
                    break;
                case "cyGenZaiko":
                    pcyGenZaiko(strValue, strType);
                    break;
                case "cyJyuZan":
                    pcyJyuZan(strValue, strType);
                    break;
                case "cyHatZan":
                    pcyHatZan(strValue, strType);
                    break;
                case "cyTekisei":
                    pcyTekisei(strValue, strType);
                    break;
                case "cyBaraTank":
                    pcyBaraTank(strValue, strType);
                    break;
                case "cyCaseTank":
                    pcyCaseTank(strValue, strType);
                    break;
                case "cyGenBaraTank":
                    pcyGenBaraTank(strValue, strType);
                    break;
                case "cyGenCaseTank":
                    pcyGenCaseTank(strValue, strType);
                    break;
                case "cyBaika1BaraTank":
                    pcyBaika1BaraTank(strValue, strType);
                    break;
                case "cyBaika1CaseTank":
                    pcyBaika1CaseTank(strValue, strType);
                    break;
                case "cyBaika2BaraTank":
                    pcyBaika2BaraTank(strValue, strType);
                    break;
                case "cyBaika2CaseTank":
                    pcyBaika2CaseTank(strValue, strType);
                    break;
                case "cyBaika3BaraTank":
                    pcyBaika3BaraTank(strValue, strType);
                    break;
                case "cyBaika3CaseTank":
                    pcyBaika3CaseTank(strValue, strType);
                    break;
                case "cyBaika4BaraTank":
                    pcyBaika4BaraTank(strValue, strType);
                    break;
                case "cyBaika4CaseTank":
                    pcyBaika4CaseTank(strValue, strType);
                    break;
                case "cyBaika5BaraTank":
                    pcyBaika5BaraTank(strValue, strType);
                    break;
                case "cyBaika5CaseTank":
                    pcyBaika5CaseTank(strValue, strType);
                    break;
                case "cyChainBaika":
                    pcyChainBaika(strValue, strType);
                    break;
                case "lChainBaikaKeta":
                    plChainBaikaKeta(strValue, strType);
                    break;
                case "cyHyokaTank":
                    pcyHyokaTank(strValue, strType);
                    break;
                case "strTek":
                    pstrTek(strValue, strType);
                    break;
                case "cyJissekiUriBaraTank":
                    pcyJissekiUriBaraTank(strValue, strType);
                    break;
                case "cyJissekiUriCaseTank":
                    pcyJissekiUriCaseTank(strValue, strType);
                    break;
                case "cyJissekiShiBaraTank":
                    pcyJissekiShiBaraTank(strValue, strType);
                    break;
                case "cyJissekiShiCaseTank":
                    pcyJissekiShiCaseTank(strValue, strType);
                    break;
                case "cyJissekiGenBaraTank":
                    pcyJissekiGenBaraTank(strValue, strType);
                    break;
                case "cyJissekiGenCaseTank":
                    pcyJissekiGenCaseTank(strValue, strType);
                    break;
                // The date, d, str and l names in this run each have their own case and setter, in
                // the same shape as the rest of the switch.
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
                // strPicturePath is routed like any other text field. The string is not examined
                // here, so a non-existent path is passed on as given.
                case "strPicturePath":
                    pstrPicturePath(strValue, strType);
                    break;
                // From here the switch has a block of numbered names, for example dUriNumCalc1
                // through dUriNumCalc12 and lUriCalcShoKeta1 through lUriCalcShoKeta12. Each
                // number has its own case, so a name outside the listed range, such as
                // dUriNumCalc13, matches nothing and is ignored.
                case "lUriCalc":
                    plUriCalc(strValue, strType);
                    break;
                case "dUriNumCalc1":
                    pdUriNumCalc1(strValue, strType);
                    break;
                case "dUriNumCalc2":
                    pdUriNumCalc2(strValue, strType);
                    break;
                case "dUriNumCalc3":
                    pdUriNumCalc3(strValue, strType);
                    break;
                case "dUriNumCalc4":
                    pdUriNumCalc4(strValue, strType);
                    break;
                case "dUriNumCalc5":
                    pdUriNumCalc5(strValue, strType);
                    break;
                case "dUriNumCalc6":
                    pdUriNumCalc6(strValue, strType);
                    break;
                case "dUriNumCalc7":
                    pdUriNumCalc7(strValue, strType);
                    break;
                case "dUriNumCalc8":
                    pdUriNumCalc8(strValue, strType);
                    break;
                case "dUriNumCalc9":
                    pdUriNumCalc9(strValue, strType);
                    break;
                case "dUriNumCalc10":
                    pdUriNumCalc10(strValue, strType);
                    break;
                case "dUriNumCalc11":
                    pdUriNumCalc11(strValue, strType);
                    break;
                case "dUriNumCalc12":
                    pdUriNumCalc12(strValue, strType);
                    break;
                case "dateUriDateCalc1":
                    pdateUriDateCalc1(strValue, strType);
                    break;
                case "dateUriDateCalc2":
                    pdateUriDateCalc2(strValue, strType);
                    break;
                case "dateUriDateCalc3":
                    pdateUriDateCalc3(strValue, strType);
                    break;
                case "dateUriDateCalc4":
                    pdateUriDateCalc4(strValue, strType);
                    break;
                case "dateUriDateCalc5":
                    pdateUriDateCalc5(strValue, strType);
                    break;
                case "dateUriDateCalc6":
                    pdateUriDateCalc6(strValue, strType);
                    break;
                case "dateUriDateCalc7":
                    pdateUriDateCalc7(strValue, strType);
                    break;
                case "dateUriDateCalc8":
                    pdateUriDateCalc8(strValue, strType);
                    break;
                case "strUriStrCalc1":
                    pstrUriStrCalc1(strValue, strType);
                    break;
                case "strUriStrCalc2":
                    pstrUriStrCalc2(strValue, strType);
                    break;
                case "strUriStrCalc3":
                    pstrUriStrCalc3(strValue, strType);
                    break;
                case "strUriStrCalc4":
                    pstrUriStrCalc4(strValue, strType);
                    break;
                case "strUriStrCalc5":
                    pstrUriStrCalc5(strValue, strType);
                    break;
                case "strUriStrCalc6":
                    pstrUriStrCalc6(strValue, strType);
                    break;
                case "strUriStrCalc7":
                    pstrUriStrCalc7(strValue, strType);
                    break;
                case "strUriStrCalc8":
                    pstrUriStrCalc8(strValue, strType);
                    break;
                case "lUriCalcShoKeta1":
                    plUriCalcShoKeta1(strValue, strType);
                    break;
                case "lUriCalcShoKeta2":
                    plUriCalcShoKeta2(strValue, strType);
                    break;
                case "lUriCalcShoKeta3":
                    plUriCalcShoKeta3(strValue, strType);
                    break;
                case "lUriCalcShoKeta4":
                    plUriCalcShoKeta4(strValue, strType);
                    break;
                case "lUriCalcShoKeta5":
                    plUriCalcShoKeta5(strValue, strType);
                    break;
                case "lUriCalcShoKeta6":
                    plUriCalcShoKeta6(strValue, strType);
                    break;
                case "lUriCalcShoKeta7":
                    plUriCalcShoKeta7(strValue, strType);
                    break;
                case "lUriCalcShoKeta8":
                    plUriCalcShoKeta8(strValue, strType);
                    break;
                case "lUriCalcShoKeta9":
                    plUriCalcShoKeta9(strValue, strType);
                    break;
                case "lUriCalcShoKeta10":
                    plUriCalcShoKeta10(strValue, strType);
                    break;
                case "lUriCalcShoKeta11":
                    plUriCalcShoKeta11(strValue, strType);
                    break;
                case "lUriCalcShoKeta12":
                    plUriCalcShoKeta12(strValue, strType);
                    break;
                // The Shi block mirrors the Uri block above name for name, with the same numbered
                // ranges. A change to one block's set of names is not reflected in the other.
                case "lShiCalc":
                    plShiCalc(strValue, strType);
                    break;
                case "dShiNumCalc1":
                    pdShiNumCalc1(strValue, strType);
                    break;
                case "dShiNumCalc2":
                    pdShiNumCalc2(strValue, strType);
                    break;
                case "dShiNumCalc3":
                    pdShiNumCalc3(strValue, strType);
                    break;
                case "dShiNumCalc4":
                    pdShiNumCalc4(strValue, strType);
                    break;
                case "dShiNumCalc5":
                    pdShiNumCalc5(strValue, strType);
                    break;
                case "dShiNumCalc6":
                    pdShiNumCalc6(strValue, strType);
                    break;
                case "dShiNumCalc7":
                    pdShiNumCalc7(strValue, strType);
                    break;
                case "dShiNumCalc8":
                    pdShiNumCalc8(strValue, strType);
                    break;
                case "dShiNumCalc9":
                    pdShiNumCalc9(strValue, strType);
                    break;
                case "dShiNumCalc10":
                    pdShiNumCalc10(strValue, strType);
                    break;
                case "dShiNumCalc11":
                    pdShiNumCalc11(strValue, strType);
                    break;
                case "dShiNumCalc12":
                    pdShiNumCalc12(strValue, strType);
                    break;
                case "dateShiDateCalc1":
                    pdateShiDateCalc1(strValue, strType);
                    break;
                case "dateShiDateCalc2":
                    pdateShiDateCalc2(strValue, strType);
                    break;
                case "dateShiDateCalc3":
                    pdateShiDateCalc3(strValue, strType);
                    break;
                case "dateShiDateCalc4":
                    pdateShiDateCalc4(strValue, strType);
                    break;
                case "dateShiDateCalc5":
                    pdateShiDateCalc5(strValue, strType);
                    break;
                case "dateShiDateCalc6":
                    pdateShiDateCalc6(strValue, strType);
                    break;
                case "dateShiDateCalc7":
                    pdateShiDateCalc7(strValue, strType);
                    break;
                case "dateShiDateCalc8":
                    pdateShiDateCalc8(strValue, strType);
                    break;
                case "strShiStrCalc1":
                    pstrShiStrCalc1(strValue, strType);
                    break;
                case "strShiStrCalc2":
                    pstrShiStrCalc2(strValue, strType);
                    break;
                case "strShiStrCalc3":
                    pstrShiStrCalc3(strValue, strType);
                    break;
                case "strShiStrCalc4":
                    pstrShiStrCalc4(strValue, strType);
                    break;
                case "strShiStrCalc5":
                    pstrShiStrCalc5(strValue, strType);
                    break;
                case "strShiStrCalc6":
                    pstrShiStrCalc6(strValue, strType);
                    break;
                case "strShiStrCalc7":
                    pstrShiStrCalc7(strValue, strType);
                    break;
                case "strShiStrCalc8":
                    pstrShiStrCalc8(strValue, strType);
                    break;
                case "lShiCalcShoKeta1":
                    plShiCalcShoKeta1(strValue, strType);
                    break;
                case "lShiCalcShoKeta2":
                    plShiCalcShoKeta2(strValue, strType);
                    break;
                case "lShiCalcShoKeta3":
                    plShiCalcShoKeta3(strValue, strType);
                    break;
                case "lShiCalcShoKeta4":
                    plShiCalcShoKeta4(strValue, strType);
                    break;
                case "lShiCalcShoKeta5":
                    plShiCalcShoKeta5(strValue, strType);
                    break;
                case "lShiCalcShoKeta6":
                    plShiCalcShoKeta6(strValue, strType);
                    break;
                case "lShiCalcShoKeta7":
                    plShiCalcShoKeta7(strValue, strType);
                    break;
                case "lShiCalcShoKeta8":
                    plShiCalcShoKeta8(strValue, strType);
                    break;
                case "lShiCalcShoKeta9":
                    plShiCalcShoKeta9(strValue, strType);
                    break;
                case "lShiCalcShoKeta10":
                    plShiCalcShoKeta10(strValue, strType);
                    break;
                case "lShiCalcShoKeta11":
                    plShiCalcShoKeta11(strValue, strType);
                    break;
                case "lShiCalcShoKeta12":
                    plShiCalcShoKeta12(strValue, strType);
                    break;
                // The lUseTank and lUseGtkg families are dispatched one name at a time. Setting
                // one flag does not reset or derive any of its siblings here.
                case "lUseTankKikan":
                    plUseTankKikan(strValue, strType);
                    break;
                case "lUseTankRireki":
                    plUseTankRireki(strValue, strType);
                    break;
                case "lUseTankJisseki":
                    plUseTankJisseki(strValue, strType);
                    break;
                case "lUseTankHyo":
                    plUseTankHyo(strValue, strType);
                    break;
                case "lUseTankBaika":
                    plUseTankBaika(strValue, strType);
                    break;
                case "lUseTankRitsu":
                    plUseTankRitsu(strValue, strType);
                    break;
                case "lUseGtkgKikan":
                    plUseGtkgKikan(strValue, strType);
                    break;
                case "lUseGtkgRireki":
                    plUseGtkgRireki(strValue, strType);
                    break;
                case "lUseGtkgJisseiki":
                    plUseGtkgJisseiki(strValue, strType);
                    break;
                case "lUseGtkgHyo":
                    plUseGtkgHyo(strValue, strType);
                    break;
                case "lUseGtkgURireki":
                    plUseGtkgURireki(strValue, strType);
                    break;
                case "lUseGtkgUJisseki":
                    plUseGtkgUJisseki(strValue, strType);
                    break;
                case "lUseGtkgGtkg":
                    plUseGtkgGtkg(strValue, strType);
                    break;
                // strShiire is a single text field routed to its own setter, with the same
                // pass-through of value and flag.
                case "strShiire":
                    pstrShiire(strValue, strType);
                    break;
                // The Km and Kmh names each have separate cases for suffixes 0 to 3. Any other
                // suffix is ignored by the missing default branch.
                case "lUriKm0":
                    plUriKm0(strValue, strType);
                    break;
                case "lUriKm1":
                    plUriKm1(strValue, strType);
                    break;
                case "lUriKm2":
                    plUriKm2(strValue, strType);
                    break;
                case "lUriKm3":
                    plUriKm3(strValue, strType);
                    break;
                case "lUriKmh0":
                    plUriKmh0(strValue, strType);
                    break;
                case "lUriKmh1":
                    plUriKmh1(strValue, strType);
                    break;
                case "lUriKmh2":
                    plUriKmh2(strValue, strType);
                    break;
                case "lUriKmh3":
                    plUriKmh3(strValue, strType);
                    break;
                case "lShiKm0":
                    plShiKm0(strValue, strType);
                    break;
                case "lShiKm1":
                    plShiKm1(strValue, strType);
                    break;
                case "lShiKm2":
                    plShiKm2(strValue, strType);
                    break;
                case "lShiKm3":
                    plShiKm3(strValue, strType);
                    break;
                case "lShiKmh0":
                    plShiKmh0(strValue, strType);
                    break;
                case "lShiKmh1":
                    plShiKmh1(strValue, strType);
                    break;
                case "lShiKmh2":
                    plShiKmh2(strValue, strType);
                    break;
                // This is the last case. After any break, or after no match, control leaves
                // setGoodsMst with nothing returned.
                case "lShiKmh3":
                    plShiKmh3(strValue, strType);
                    break;
            }
        }

        /// <summary>
        /// Setter for Sho.strCode, reached only through the "strCode" case of setGoodsMst. strType
        /// must equal the exact string "0" to select the numeric branch, so null, "", " 0" or "00"
        /// all take the text branch.
        /// </summary>
        private void pstrCode(string strValue, string strType)
        {
            // コード
            if (strType == "0")         // 数字
            {
                // Numeric branch: the value goes through ToIntDef with 0 as the second argument,
                // and the result replaces whatever strCode held before. For example, strValue
                // "045" is converted by that helper before assignment rather than stored as the
                // three-character string.
                objDM.HbOdds.Sho.strCode = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Text branch: the incoming string is stored as is, with no trimming or length
                // check. A null strValue here is assigned unchanged.
                objDM.HbOdds.Sho.strCode = strValue;
            }
        }

        /// <summary>
        /// Setter for Sho.strKcode, structured identically to pstrCode. Only the target field
        /// differs, so the same flag rules and worked example apply.
        /// </summary>
        private void pstrKcode(string strValue, string strType)
        {
            // The flag comparison is ordinal string equality on "0". No other flag value is
            // treated specially.
            if (strType == "0")         // 数字
            {
                // The numeric conversion uses the same helper and second argument as the other
                // setters, so every field set with flag "0" goes through identical conversion.
                objDM.HbOdds.Sho.strKcode = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Any flag other than "0" lands here and keeps the original text, including values
                // that look numeric, such as "12".
                objDM.HbOdds.Sho.strKcode = strValue;
            }
        }

        /// <summary>
        /// Setter for Sho.strNm1, reached from the "strNm1" case. It follows the same two-branch
        /// rule, keyed on strType.
        /// </summary>
        private void pstrNm1(string strValue, string strType)
        {
            if (strType == "0")         // 数字
            {
                // With flag "0", strNm1 receives the converted value rather than the raw text.
                objDM.HbOdds.Sho.strNm1 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Otherwise strNm1 receives strValue unchanged, so leading zeros or spaces in the
                // input are kept.
                objDM.HbOdds.Sho.strNm1 = strValue;
            }
        }

        /// <summary>
        /// Setter for Sho.strNm2, the same pattern as strNm1. Setting strNm2 leaves strNm1 and the
        /// other name fields untouched.
        /// </summary>
        private void pstrNm2(string strValue, string strType)
        {
            if (strType == "0")         // 数字
            {
                // Numeric branch for strNm2, taken only when strType is exactly "0".
                objDM.HbOdds.Sho.strNm2 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Text branch for strNm2. The last call made for this name determines the stored
                // value.
                objDM.HbOdds.Sho.strNm2 = strValue;
            }
        }

        /// <summary>
        /// Setter for Sho.strNm3, reached from the "strNm3" case only. The "strNm3_2" case calls
        /// its own setter and does not come through here.
        /// </summary>
        private void pstrNm3(string strValue, string strType)
        {
            if (strType == "0")         // 数字
            {
                // Numeric branch for strNm3, using the same conversion call as the preceding
                // setters.
                objDM.HbOdds.Sho.strNm3 = Util.C_Util.ToIntDef(strValue, 0);
            }
            else
            {
                // Text branch for strNm3. The raw string is stored without any checks.
                objDM.HbOdds.Sho.strNm3 = strValue;
            }
        }
    }
}
