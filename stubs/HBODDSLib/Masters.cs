// Stand-in for the HBODDSLib COM automation library of the sales-management application:
// the master objects and the properties of their record buffers that the callers use.

namespace HBODDSLib
{
    /// <summary>商品マスタ (キー strCode)</summary>
    public class Sho : HbMaster
    {
        internal Sho(HbData data) : base(data, "Sho", "strCode") { }

        public dynamic cyBaika1BaraTank { get { return Get("cyBaika1BaraTank"); } set { Set("cyBaika1BaraTank", value); } }
        public dynamic cyBaika1CaseTank { get { return Get("cyBaika1CaseTank"); } set { Set("cyBaika1CaseTank", value); } }
        public dynamic cyBaika2BaraTank { get { return Get("cyBaika2BaraTank"); } set { Set("cyBaika2BaraTank", value); } }
        public dynamic cyBaika2CaseTank { get { return Get("cyBaika2CaseTank"); } set { Set("cyBaika2CaseTank", value); } }
        public dynamic cyBaika3BaraTank { get { return Get("cyBaika3BaraTank"); } set { Set("cyBaika3BaraTank", value); } }
        public dynamic cyBaika3CaseTank { get { return Get("cyBaika3CaseTank"); } set { Set("cyBaika3CaseTank", value); } }
        public dynamic cyBaika4BaraTank { get { return Get("cyBaika4BaraTank"); } set { Set("cyBaika4BaraTank", value); } }
        public dynamic cyBaika4CaseTank { get { return Get("cyBaika4CaseTank"); } set { Set("cyBaika4CaseTank", value); } }
        public dynamic cyBaika5BaraTank { get { return Get("cyBaika5BaraTank"); } set { Set("cyBaika5BaraTank", value); } }
        public dynamic cyBaika5CaseTank { get { return Get("cyBaika5CaseTank"); } set { Set("cyBaika5CaseTank", value); } }
        public dynamic cyBaraTank { get { return Get("cyBaraTank"); } set { Set("cyBaraTank", value); } }
        public dynamic cyCaseTank { get { return Get("cyCaseTank"); } set { Set("cyCaseTank", value); } }
        public dynamic cyChainBaika { get { return Get("cyChainBaika"); } set { Set("cyChainBaika", value); } }
        public dynamic cyGenBaraTank { get { return Get("cyGenBaraTank"); } set { Set("cyGenBaraTank", value); } }
        public dynamic cyGenCaseTank { get { return Get("cyGenCaseTank"); } set { Set("cyGenCaseTank", value); } }
        public dynamic cyGenZaiko { get { return Get("cyGenZaiko"); } set { Set("cyGenZaiko", value); } }
        public dynamic cyHatZan { get { return Get("cyHatZan"); } set { Set("cyHatZan", value); } }
        public dynamic cyHyokaTank { get { return Get("cyHyokaTank"); } set { Set("cyHyokaTank", value); } }
        public dynamic cyJissekiGenBaraTank { get { return Get("cyJissekiGenBaraTank"); } set { Set("cyJissekiGenBaraTank", value); } }
        public dynamic cyJissekiGenCaseTank { get { return Get("cyJissekiGenCaseTank"); } set { Set("cyJissekiGenCaseTank", value); } }
        public dynamic cyJissekiShiBaraTank { get { return Get("cyJissekiShiBaraTank"); } set { Set("cyJissekiShiBaraTank", value); } }
        public dynamic cyJissekiShiCaseTank { get { return Get("cyJissekiShiCaseTank"); } set { Set("cyJissekiShiCaseTank", value); } }
        public dynamic cyJissekiUriBaraTank { get { return Get("cyJissekiUriBaraTank"); } set { Set("cyJissekiUriBaraTank", value); } }
        public dynamic cyJissekiUriCaseTank { get { return Get("cyJissekiUriCaseTank"); } set { Set("cyJissekiUriCaseTank", value); } }
        public dynamic cyJyuZan { get { return Get("cyJyuZan"); } set { Set("cyJyuZan", value); } }
        public dynamic cyKzk { get { return Get("cyKzk"); } set { Set("cyKzk", value); } }
        public dynamic cyLastShiTank { get { return Get("cyLastShiTank"); } set { Set("cyLastShiTank", value); } }
        public dynamic cyRsk { get { return Get("cyRsk"); } set { Set("cyRsk", value); } }
        public dynamic cyRuk { get { return Get("cyRuk"); } set { Set("cyRuk", value); } }
        public dynamic cyTanaSuu { get { return Get("cyTanaSuu"); } set { Set("cyTanaSuu", value); } }
        public dynamic cyTekisei { get { return Get("cyTekisei"); } set { Set("cyTekisei", value); } }
        public dynamic dCalcKeisu { get { return Get("dCalcKeisu"); } set { Set("dCalcKeisu", value); } }
        public dynamic dDumKg { get { return Get("dDumKg"); } set { Set("dDumKg", value); } }
        public dynamic dDumKg2 { get { return Get("dDumKg2"); } set { Set("dDumKg2", value); } }
        public dynamic dDumKg3 { get { return Get("dDumKg3"); } set { Set("dDumKg3", value); } }
        public dynamic dDumKg4 { get { return Get("dDumKg4"); } set { Set("dDumKg4", value); } }
        public dynamic dDumKg5 { get { return Get("dDumKg5"); } set { Set("dDumKg5", value); } }
        public dynamic dKzs { get { return Get("dKzs"); } set { Set("dKzs", value); } }
        public dynamic dRss { get { return Get("dRss"); } set { Set("dRss", value); } }
        public dynamic dShiCalc1 { get { return Get("dShiCalc1"); } set { Set("dShiCalc1", value); } }
        public dynamic dShiCalc2 { get { return Get("dShiCalc2"); } set { Set("dShiCalc2", value); } }
        public dynamic dShiCalc3 { get { return Get("dShiCalc3"); } set { Set("dShiCalc3", value); } }
        public dynamic dShiNumCalc1 { get { return Get("dShiNumCalc1"); } set { Set("dShiNumCalc1", value); } }
        public dynamic dShiNumCalc10 { get { return Get("dShiNumCalc10"); } set { Set("dShiNumCalc10", value); } }
        public dynamic dShiNumCalc11 { get { return Get("dShiNumCalc11"); } set { Set("dShiNumCalc11", value); } }
        public dynamic dShiNumCalc12 { get { return Get("dShiNumCalc12"); } set { Set("dShiNumCalc12", value); } }
        public dynamic dShiNumCalc2 { get { return Get("dShiNumCalc2"); } set { Set("dShiNumCalc2", value); } }
        public dynamic dShiNumCalc3 { get { return Get("dShiNumCalc3"); } set { Set("dShiNumCalc3", value); } }
        public dynamic dShiNumCalc4 { get { return Get("dShiNumCalc4"); } set { Set("dShiNumCalc4", value); } }
        public dynamic dShiNumCalc5 { get { return Get("dShiNumCalc5"); } set { Set("dShiNumCalc5", value); } }
        public dynamic dShiNumCalc6 { get { return Get("dShiNumCalc6"); } set { Set("dShiNumCalc6", value); } }
        public dynamic dShiNumCalc7 { get { return Get("dShiNumCalc7"); } set { Set("dShiNumCalc7", value); } }
        public dynamic dShiNumCalc8 { get { return Get("dShiNumCalc8"); } set { Set("dShiNumCalc8", value); } }
        public dynamic dShiNumCalc9 { get { return Get("dShiNumCalc9"); } set { Set("dShiNumCalc9", value); } }
        public dynamic dUriCalc1 { get { return Get("dUriCalc1"); } set { Set("dUriCalc1", value); } }
        public dynamic dUriCalc2 { get { return Get("dUriCalc2"); } set { Set("dUriCalc2", value); } }
        public dynamic dUriCalc3 { get { return Get("dUriCalc3"); } set { Set("dUriCalc3", value); } }
        public dynamic dUriNumCalc1 { get { return Get("dUriNumCalc1"); } set { Set("dUriNumCalc1", value); } }
        public dynamic dUriNumCalc10 { get { return Get("dUriNumCalc10"); } set { Set("dUriNumCalc10", value); } }
        public dynamic dUriNumCalc11 { get { return Get("dUriNumCalc11"); } set { Set("dUriNumCalc11", value); } }
        public dynamic dUriNumCalc12 { get { return Get("dUriNumCalc12"); } set { Set("dUriNumCalc12", value); } }
        public dynamic dUriNumCalc2 { get { return Get("dUriNumCalc2"); } set { Set("dUriNumCalc2", value); } }
        public dynamic dUriNumCalc3 { get { return Get("dUriNumCalc3"); } set { Set("dUriNumCalc3", value); } }
        public dynamic dUriNumCalc4 { get { return Get("dUriNumCalc4"); } set { Set("dUriNumCalc4", value); } }
        public dynamic dUriNumCalc5 { get { return Get("dUriNumCalc5"); } set { Set("dUriNumCalc5", value); } }
        public dynamic dUriNumCalc6 { get { return Get("dUriNumCalc6"); } set { Set("dUriNumCalc6", value); } }
        public dynamic dUriNumCalc7 { get { return Get("dUriNumCalc7"); } set { Set("dUriNumCalc7", value); } }
        public dynamic dUriNumCalc8 { get { return Get("dUriNumCalc8"); } set { Set("dUriNumCalc8", value); } }
        public dynamic dUriNumCalc9 { get { return Get("dUriNumCalc9"); } set { Set("dUriNumCalc9", value); } }
        public dynamic dateDumDat { get { return Get("dateDumDat"); } set { Set("dateDumDat", value); } }
        public dynamic dateDumDat2 { get { return Get("dateDumDat2"); } set { Set("dateDumDat2", value); } }
        public dynamic dateDumDat3 { get { return Get("dateDumDat3"); } set { Set("dateDumDat3", value); } }
        public dynamic dateDumDat4 { get { return Get("dateDumDat4"); } set { Set("dateDumDat4", value); } }
        public dynamic dateDumDat5 { get { return Get("dateDumDat5"); } set { Set("dateDumDat5", value); } }
        public dynamic dateLastShiDate { get { return Get("dateLastShiDate"); } set { Set("dateLastShiDate", value); } }
        public dynamic dateShiDateCalc1 { get { return Get("dateShiDateCalc1"); } set { Set("dateShiDateCalc1", value); } }
        public dynamic dateShiDateCalc2 { get { return Get("dateShiDateCalc2"); } set { Set("dateShiDateCalc2", value); } }
        public dynamic dateShiDateCalc3 { get { return Get("dateShiDateCalc3"); } set { Set("dateShiDateCalc3", value); } }
        public dynamic dateShiDateCalc4 { get { return Get("dateShiDateCalc4"); } set { Set("dateShiDateCalc4", value); } }
        public dynamic dateShiDateCalc5 { get { return Get("dateShiDateCalc5"); } set { Set("dateShiDateCalc5", value); } }
        public dynamic dateShiDateCalc6 { get { return Get("dateShiDateCalc6"); } set { Set("dateShiDateCalc6", value); } }
        public dynamic dateShiDateCalc7 { get { return Get("dateShiDateCalc7"); } set { Set("dateShiDateCalc7", value); } }
        public dynamic dateShiDateCalc8 { get { return Get("dateShiDateCalc8"); } set { Set("dateShiDateCalc8", value); } }
        public dynamic dateTday { get { return Get("dateTday"); } set { Set("dateTday", value); } }
        public dynamic dateUriDateCalc1 { get { return Get("dateUriDateCalc1"); } set { Set("dateUriDateCalc1", value); } }
        public dynamic dateUriDateCalc2 { get { return Get("dateUriDateCalc2"); } set { Set("dateUriDateCalc2", value); } }
        public dynamic dateUriDateCalc3 { get { return Get("dateUriDateCalc3"); } set { Set("dateUriDateCalc3", value); } }
        public dynamic dateUriDateCalc4 { get { return Get("dateUriDateCalc4"); } set { Set("dateUriDateCalc4", value); } }
        public dynamic dateUriDateCalc5 { get { return Get("dateUriDateCalc5"); } set { Set("dateUriDateCalc5", value); } }
        public dynamic dateUriDateCalc6 { get { return Get("dateUriDateCalc6"); } set { Set("dateUriDateCalc6", value); } }
        public dynamic dateUriDateCalc7 { get { return Get("dateUriDateCalc7"); } set { Set("dateUriDateCalc7", value); } }
        public dynamic dateUriDateCalc8 { get { return Get("dateUriDateCalc8"); } set { Set("dateUriDateCalc8", value); } }
        public dynamic lBun1 { get { return Get("lBun1"); } set { Set("lBun1", value); } }
        public dynamic lBun2 { get { return Get("lBun2"); } set { Set("lBun2", value); } }
        public dynamic lBun3 { get { return Get("lBun3"); } set { Set("lBun3", value); } }
        public dynamic lBun4 { get { return Get("lBun4"); } set { Set("lBun4", value); } }
        public dynamic lBun5 { get { return Get("lBun5"); } set { Set("lBun5", value); } }
        public dynamic lCalcType { get { return Get("lCalcType"); } set { Set("lCalcType", value); } }
        public dynamic lCaseKgKbn { get { return Get("lCaseKgKbn"); } set { Set("lCaseKgKbn", value); } }
        public dynamic lChainBaikaKeta { get { return Get("lChainBaikaKeta"); } set { Set("lChainBaikaKeta", value); } }
        public dynamic lDumKg2Kbn { get { return Get("lDumKg2Kbn"); } set { Set("lDumKg2Kbn", value); } }
        public dynamic lDumKg3Kbn { get { return Get("lDumKg3Kbn"); } set { Set("lDumKg3Kbn", value); } }
        public dynamic lDumKg4Kbn { get { return Get("lDumKg4Kbn"); } set { Set("lDumKg4Kbn", value); } }
        public dynamic lDumKg5Kbn { get { return Get("lDumKg5Kbn"); } set { Set("lDumKg5Kbn", value); } }
        public dynamic lDumKgKbn { get { return Get("lDumKgKbn"); } set { Set("lDumKgKbn", value); } }
        public dynamic lIriSuu { get { return Get("lIriSuu"); } set { Set("lIriSuu", value); } }
        public dynamic lKgHasuKeta { get { return Get("lKgHasuKeta"); } set { Set("lKgHasuKeta", value); } }
        public dynamic lKgHasuShori { get { return Get("lKgHasuShori"); } set { Set("lKgHasuShori", value); } }
        public dynamic lShiCalc { get { return Get("lShiCalc"); } set { Set("lShiCalc", value); } }
        public dynamic lShiCalcShoKeta1 { get { return Get("lShiCalcShoKeta1"); } set { Set("lShiCalcShoKeta1", value); } }
        public dynamic lShiCalcShoKeta10 { get { return Get("lShiCalcShoKeta10"); } set { Set("lShiCalcShoKeta10", value); } }
        public dynamic lShiCalcShoKeta11 { get { return Get("lShiCalcShoKeta11"); } set { Set("lShiCalcShoKeta11", value); } }
        public dynamic lShiCalcShoKeta12 { get { return Get("lShiCalcShoKeta12"); } set { Set("lShiCalcShoKeta12", value); } }
        public dynamic lShiCalcShoKeta2 { get { return Get("lShiCalcShoKeta2"); } set { Set("lShiCalcShoKeta2", value); } }
        public dynamic lShiCalcShoKeta3 { get { return Get("lShiCalcShoKeta3"); } set { Set("lShiCalcShoKeta3", value); } }
        public dynamic lShiCalcShoKeta4 { get { return Get("lShiCalcShoKeta4"); } set { Set("lShiCalcShoKeta4", value); } }
        public dynamic lShiCalcShoKeta5 { get { return Get("lShiCalcShoKeta5"); } set { Set("lShiCalcShoKeta5", value); } }
        public dynamic lShiCalcShoKeta6 { get { return Get("lShiCalcShoKeta6"); } set { Set("lShiCalcShoKeta6", value); } }
        public dynamic lShiCalcShoKeta7 { get { return Get("lShiCalcShoKeta7"); } set { Set("lShiCalcShoKeta7", value); } }
        public dynamic lShiCalcShoKeta8 { get { return Get("lShiCalcShoKeta8"); } set { Set("lShiCalcShoKeta8", value); } }
        public dynamic lShiCalcShoKeta9 { get { return Get("lShiCalcShoKeta9"); } set { Set("lShiCalcShoKeta9", value); } }
        public dynamic lShiKm0 { get { return Get("lShiKm0"); } set { Set("lShiKm0", value); } }
        public dynamic lShiKm1 { get { return Get("lShiKm1"); } set { Set("lShiKm1", value); } }
        public dynamic lShiKm2 { get { return Get("lShiKm2"); } set { Set("lShiKm2", value); } }
        public dynamic lShiKm3 { get { return Get("lShiKm3"); } set { Set("lShiKm3", value); } }
        public dynamic lShiKmh0 { get { return Get("lShiKmh0"); } set { Set("lShiKmh0", value); } }
        public dynamic lShiKmh1 { get { return Get("lShiKmh1"); } set { Set("lShiKmh1", value); } }
        public dynamic lShiKmh2 { get { return Get("lShiKmh2"); } set { Set("lShiKmh2", value); } }
        public dynamic lShiKmh3 { get { return Get("lShiKmh3"); } set { Set("lShiKmh3", value); } }
        public dynamic lShiUseCalc { get { return Get("lShiUseCalc"); } set { Set("lShiUseCalc", value); } }
        public dynamic lSuuShoKeta { get { return Get("lSuuShoKeta"); } set { Set("lSuuShoKeta", value); } }
        public dynamic lSuuShoShori { get { return Get("lSuuShoShori"); } set { Set("lSuuShoShori", value); } }
        public dynamic lTaniBara { get { return Get("lTaniBara"); } set { Set("lTaniBara", value); } }
        public dynamic lTaniCase { get { return Get("lTaniCase"); } set { Set("lTaniCase", value); } }
        public dynamic lTankShoKeta { get { return Get("lTankShoKeta"); } set { Set("lTankShoKeta", value); } }
        public dynamic lUriCalc { get { return Get("lUriCalc"); } set { Set("lUriCalc", value); } }
        public dynamic lUriCalcShoKeta1 { get { return Get("lUriCalcShoKeta1"); } set { Set("lUriCalcShoKeta1", value); } }
        public dynamic lUriCalcShoKeta10 { get { return Get("lUriCalcShoKeta10"); } set { Set("lUriCalcShoKeta10", value); } }
        public dynamic lUriCalcShoKeta11 { get { return Get("lUriCalcShoKeta11"); } set { Set("lUriCalcShoKeta11", value); } }
        public dynamic lUriCalcShoKeta12 { get { return Get("lUriCalcShoKeta12"); } set { Set("lUriCalcShoKeta12", value); } }
        public dynamic lUriCalcShoKeta2 { get { return Get("lUriCalcShoKeta2"); } set { Set("lUriCalcShoKeta2", value); } }
        public dynamic lUriCalcShoKeta3 { get { return Get("lUriCalcShoKeta3"); } set { Set("lUriCalcShoKeta3", value); } }
        public dynamic lUriCalcShoKeta4 { get { return Get("lUriCalcShoKeta4"); } set { Set("lUriCalcShoKeta4", value); } }
        public dynamic lUriCalcShoKeta5 { get { return Get("lUriCalcShoKeta5"); } set { Set("lUriCalcShoKeta5", value); } }
        public dynamic lUriCalcShoKeta6 { get { return Get("lUriCalcShoKeta6"); } set { Set("lUriCalcShoKeta6", value); } }
        public dynamic lUriCalcShoKeta7 { get { return Get("lUriCalcShoKeta7"); } set { Set("lUriCalcShoKeta7", value); } }
        public dynamic lUriCalcShoKeta8 { get { return Get("lUriCalcShoKeta8"); } set { Set("lUriCalcShoKeta8", value); } }
        public dynamic lUriCalcShoKeta9 { get { return Get("lUriCalcShoKeta9"); } set { Set("lUriCalcShoKeta9", value); } }
        public dynamic lUriKm0 { get { return Get("lUriKm0"); } set { Set("lUriKm0", value); } }
        public dynamic lUriKm1 { get { return Get("lUriKm1"); } set { Set("lUriKm1", value); } }
        public dynamic lUriKm2 { get { return Get("lUriKm2"); } set { Set("lUriKm2", value); } }
        public dynamic lUriKm3 { get { return Get("lUriKm3"); } set { Set("lUriKm3", value); } }
        public dynamic lUriKmh0 { get { return Get("lUriKmh0"); } set { Set("lUriKmh0", value); } }
        public dynamic lUriKmh1 { get { return Get("lUriKmh1"); } set { Set("lUriKmh1", value); } }
        public dynamic lUriKmh2 { get { return Get("lUriKmh2"); } set { Set("lUriKmh2", value); } }
        public dynamic lUriKmh3 { get { return Get("lUriKmh3"); } set { Set("lUriKmh3", value); } }
        public dynamic lUriUseCalc { get { return Get("lUriUseCalc"); } set { Set("lUriUseCalc", value); } }
        public dynamic lUseGtkg { get { return Get("lUseGtkg"); } set { Set("lUseGtkg", value); } }
        public dynamic lUseGtkgGtkg { get { return Get("lUseGtkgGtkg"); } set { Set("lUseGtkgGtkg", value); } }
        public dynamic lUseGtkgHyo { get { return Get("lUseGtkgHyo"); } set { Set("lUseGtkgHyo", value); } }
        public dynamic lUseGtkgJisseiki { get { return Get("lUseGtkgJisseiki"); } set { Set("lUseGtkgJisseiki", value); } }
        public dynamic lUseGtkgKikan { get { return Get("lUseGtkgKikan"); } set { Set("lUseGtkgKikan", value); } }
        public dynamic lUseGtkgRireki { get { return Get("lUseGtkgRireki"); } set { Set("lUseGtkgRireki", value); } }
        public dynamic lUseGtkgUJisseki { get { return Get("lUseGtkgUJisseki"); } set { Set("lUseGtkgUJisseki", value); } }
        public dynamic lUseGtkgURireki { get { return Get("lUseGtkgURireki"); } set { Set("lUseGtkgURireki", value); } }
        public dynamic lUseReki { get { return Get("lUseReki"); } set { Set("lUseReki", value); } }
        public dynamic lUseTank { get { return Get("lUseTank"); } set { Set("lUseTank", value); } }
        public dynamic lUseTankBaika { get { return Get("lUseTankBaika"); } set { Set("lUseTankBaika", value); } }
        public dynamic lUseTankHyo { get { return Get("lUseTankHyo"); } set { Set("lUseTankHyo", value); } }
        public dynamic lUseTankJisseki { get { return Get("lUseTankJisseki"); } set { Set("lUseTankJisseki", value); } }
        public dynamic lUseTankKikan { get { return Get("lUseTankKikan"); } set { Set("lUseTankKikan", value); } }
        public dynamic lUseTankRireki { get { return Get("lUseTankRireki"); } set { Set("lUseTankRireki", value); } }
        public dynamic lUseTankRitsu { get { return Get("lUseTankRitsu"); } set { Set("lUseTankRitsu", value); } }
        public dynamic lZeiKbn { get { return Get("lZeiKbn"); } set { Set("lZeiKbn", value); } }
        public dynamic lZeiRitsu { get { return Get("lZeiRitsu"); } set { Set("lZeiRitsu", value); } }
        public dynamic lZkf { get { return Get("lZkf"); } set { Set("lZkf", value); } }
        public dynamic strCode { get { return Get("strCode"); } set { Set("strCode", value); } }
        public dynamic strDumBuf { get { return Get("strDumBuf"); } set { Set("strDumBuf", value); } }
        public dynamic strDumBuf2 { get { return Get("strDumBuf2"); } set { Set("strDumBuf2", value); } }
        public dynamic strDumBuf3 { get { return Get("strDumBuf3"); } set { Set("strDumBuf3", value); } }
        public dynamic strDumBuf4 { get { return Get("strDumBuf4"); } set { Set("strDumBuf4", value); } }
        public dynamic strDumBuf5 { get { return Get("strDumBuf5"); } set { Set("strDumBuf5", value); } }
        public dynamic strKcode { get { return Get("strKcode"); } set { Set("strKcode", value); } }
        public dynamic strNm1 { get { return Get("strNm1"); } set { Set("strNm1", value); } }
        public dynamic strNm2 { get { return Get("strNm2"); } set { Set("strNm2", value); } }
        public dynamic strNm3 { get { return Get("strNm3"); } set { Set("strNm3", value); } }
        public dynamic strNm3_2 { get { return Get("strNm3_2"); } set { Set("strNm3_2", value); } }
        public dynamic strNm4 { get { return Get("strNm4"); } set { Set("strNm4", value); } }
        public dynamic strNm4_2 { get { return Get("strNm4_2"); } set { Set("strNm4_2", value); } }
        public dynamic strNm5 { get { return Get("strNm5"); } set { Set("strNm5", value); } }
        public dynamic strNm5_2 { get { return Get("strNm5_2"); } set { Set("strNm5_2", value); } }
        public dynamic strPicturePath { get { return Get("strPicturePath"); } set { Set("strPicturePath", value); } }
        public dynamic strShiStrCalc1 { get { return Get("strShiStrCalc1"); } set { Set("strShiStrCalc1", value); } }
        public dynamic strShiStrCalc2 { get { return Get("strShiStrCalc2"); } set { Set("strShiStrCalc2", value); } }
        public dynamic strShiStrCalc3 { get { return Get("strShiStrCalc3"); } set { Set("strShiStrCalc3", value); } }
        public dynamic strShiStrCalc4 { get { return Get("strShiStrCalc4"); } set { Set("strShiStrCalc4", value); } }
        public dynamic strShiStrCalc5 { get { return Get("strShiStrCalc5"); } set { Set("strShiStrCalc5", value); } }
        public dynamic strShiStrCalc6 { get { return Get("strShiStrCalc6"); } set { Set("strShiStrCalc6", value); } }
        public dynamic strShiStrCalc7 { get { return Get("strShiStrCalc7"); } set { Set("strShiStrCalc7", value); } }
        public dynamic strShiStrCalc8 { get { return Get("strShiStrCalc8"); } set { Set("strShiStrCalc8", value); } }
        public dynamic strShiire { get { return Get("strShiire"); } set { Set("strShiire", value); } }
        public dynamic strTek { get { return Get("strTek"); } set { Set("strTek", value); } }
        public dynamic strUriStrCalc1 { get { return Get("strUriStrCalc1"); } set { Set("strUriStrCalc1", value); } }
        public dynamic strUriStrCalc2 { get { return Get("strUriStrCalc2"); } set { Set("strUriStrCalc2", value); } }
        public dynamic strUriStrCalc3 { get { return Get("strUriStrCalc3"); } set { Set("strUriStrCalc3", value); } }
        public dynamic strUriStrCalc4 { get { return Get("strUriStrCalc4"); } set { Set("strUriStrCalc4", value); } }
        public dynamic strUriStrCalc5 { get { return Get("strUriStrCalc5"); } set { Set("strUriStrCalc5", value); } }
        public dynamic strUriStrCalc6 { get { return Get("strUriStrCalc6"); } set { Set("strUriStrCalc6", value); } }
        public dynamic strUriStrCalc7 { get { return Get("strUriStrCalc7"); } set { Set("strUriStrCalc7", value); } }
        public dynamic strUriStrCalc8 { get { return Get("strUriStrCalc8"); } set { Set("strUriStrCalc8", value); } }
    }

    /// <summary>得意先マスタ (キー strCode)</summary>
    public class Tok : HbMaster
    {
        internal Tok(HbData data) : base(data, "Tok", "strCode") { }

        public dynamic lShime { get { return Get("lShime"); } set { Set("lShime", value); } }
        public dynamic lTan { get { return Get("lTan"); } set { Set("lTan", value); } }
        public dynamic lZeiHasuShori { get { return Get("lZeiHasuShori"); } set { Set("lZeiHasuShori", value); } }
        public dynamic strAdd1 { get { return Get("strAdd1"); } set { Set("strAdd1", value); } }
        public dynamic strAdd2 { get { return Get("strAdd2"); } set { Set("strAdd2", value); } }
        public dynamic strCode { get { return Get("strCode"); } set { Set("strCode", value); } }
        public dynamic strFax { get { return Get("strFax"); } set { Set("strFax", value); } }
        public dynamic strKcode { get { return Get("strKcode"); } set { Set("strKcode", value); } }
        public dynamic strMail { get { return Get("strMail"); } set { Set("strMail", value); } }
        public dynamic strNm1 { get { return Get("strNm1"); } set { Set("strNm1", value); } }
        public dynamic strTel { get { return Get("strTel"); } set { Set("strTel", value); } }
        public dynamic strZip { get { return Get("strZip"); } set { Set("strZip", value); } }
    }

    /// <summary>仕入先マスタ (キー strCode)</summary>
    public class Shi : HbMaster
    {
        internal Shi(HbData data) : base(data, "Shi", "strCode") { }

        public dynamic lShime { get { return Get("lShime"); } set { Set("lShime", value); } }
        public dynamic lZeiHasuShori { get { return Get("lZeiHasuShori"); } set { Set("lZeiHasuShori", value); } }
        public dynamic strAdd1 { get { return Get("strAdd1"); } set { Set("strAdd1", value); } }
        public dynamic strAdd2 { get { return Get("strAdd2"); } set { Set("strAdd2", value); } }
        public dynamic strCode { get { return Get("strCode"); } set { Set("strCode", value); } }
        public dynamic strFax { get { return Get("strFax"); } set { Set("strFax", value); } }
        public dynamic strKcode { get { return Get("strKcode"); } set { Set("strKcode", value); } }
        public dynamic strKei { get { return Get("strKei"); } set { Set("strKei", value); } }
        public dynamic strNm1 { get { return Get("strNm1"); } set { Set("strNm1", value); } }
        public dynamic strNm2 { get { return Get("strNm2"); } set { Set("strNm2", value); } }
        public dynamic strSenTanNm { get { return Get("strSenTanNm"); } set { Set("strSenTanNm", value); } }
        public dynamic strTel { get { return Get("strTel"); } set { Set("strTel", value); } }
        public dynamic strZip { get { return Get("strZip"); } set { Set("strZip", value); } }
    }

    /// <summary>担当者マスタ (キー lCode)</summary>
    public class Tan : HbMaster
    {
        internal Tan(HbData data) : base(data, "Tan", "lCode") { }

        public dynamic lCode { get { return Get("lCode"); } set { Set("lCode", value); } }
        public dynamic strNm1 { get { return Get("strNm1"); } set { Set("strNm1", value); } }
    }

    /// <summary>倉庫マスタ (キー lCode)</summary>
    public class Sou : HbMaster
    {
        internal Sou(HbData data) : base(data, "Sou", "lCode") { }

        public dynamic lCode { get { return Get("lCode"); } set { Set("lCode", value); } }
        public dynamic strNm1 { get { return Get("strNm1"); } set { Set("strNm1", value); } }
    }

    /// <summary>商品分類1～5マスタに共通の項目 (キー lCode)</summary>
    public abstract class HbBunrui : HbMaster
    {
        internal HbBunrui(HbData data, string kind) : base(data, kind, "lCode") { }

        public dynamic lCode { get { return Get("lCode"); } set { Set("lCode", value); } }
        public dynamic strKcode { get { return Get("strKcode"); } set { Set("strKcode", value); } }
        public dynamic strName { get { return Get("strName"); } set { Set("strName", value); } }
    }

    /// <summary>商品分類1マスタ</summary>
    public class Shob1 : HbBunrui
    {
        internal Shob1(HbData data) : base(data, "Shob1") { }
    }

    /// <summary>商品分類2マスタ</summary>
    public class Shob2 : HbBunrui
    {
        internal Shob2(HbData data) : base(data, "Shob2") { }
    }

    /// <summary>商品分類3マスタ</summary>
    public class Shob3 : HbBunrui
    {
        internal Shob3(HbData data) : base(data, "Shob3") { }
    }

    /// <summary>商品分類4マスタ</summary>
    public class Shob4 : HbBunrui
    {
        internal Shob4(HbData data) : base(data, "Shob4") { }
    }

    /// <summary>商品分類5マスタ</summary>
    public class Shob5 : HbBunrui
    {
        internal Shob5(HbData data) : base(data, "Shob5") { }
    }
}
