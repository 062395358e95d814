// Stand-in for the HBODDSLib COM automation library of the sales-management application:
// the slip objects, their detail line (Mei) and the properties the callers use.

namespace HBODDSLib
{
    /// <summary>売上伝票・仕入伝票に共通の見出し (項目は同じで、相手先のマスタだけが違う)</summary>
    public abstract class HbTradeSlip : HbSlip
    {
        private readonly string tokShiKind;

        internal HbTradeSlip(HbData data, string kind, string tokShiKind) : base(data, kind)
        {
            this.tokShiKind = tokShiKind;
        }

        /// <summary>相手先 (得意先・仕入先) マスタの情報 (コード・名称) を伝票に設定する。登録されていないコードは例外</summary>
        public void SetTokShiInfo(object code) { SetTokShi(tokShiKind, code); }

        public dynamic dDumKg { get { return Get("dDumKg"); } set { Set("dDumKg", value); } }
        public dynamic dDumKg2 { get { return Get("dDumKg2"); } set { Set("dDumKg2", value); } }
        public dynamic dDumKg3 { get { return Get("dDumKg3"); } set { Set("dDumKg3", value); } }
        public dynamic dDumKg4 { get { return Get("dDumKg4"); } set { Set("dDumKg4", value); } }
        public dynamic dDumKg5 { get { return Get("dDumKg5"); } set { Set("dDumKg5", value); } }
        public dynamic dateDenDate { get { return Get("dateDenDate"); } set { Set("dateDenDate", value); } }
        public dynamic dateDumDat { get { return Get("dateDumDat"); } set { Set("dateDumDat", value); } }
        public dynamic dateDumDat2 { get { return Get("dateDumDat2"); } set { Set("dateDumDat2", value); } }
        public dynamic dateDumDat3 { get { return Get("dateDumDat3"); } set { Set("dateDumDat3", value); } }
        public dynamic dateDumDat4 { get { return Get("dateDumDat4"); } set { Set("dateDumDat4", value); } }
        public dynamic dateDumDat5 { get { return Get("dateDumDat5"); } set { Set("dateDumDat5", value); } }
        public dynamic dateSei { get { return Get("dateSei"); } set { Set("dateSei", value); } }
        public dynamic lBmn1 { get { return Get("lBmn1"); } set { Set("lBmn1", value); } }
        public dynamic lBmn2 { get { return Get("lBmn2"); } set { Set("lBmn2", value); } }
        public dynamic lBmn3 { get { return Get("lBmn3"); } set { Set("lBmn3", value); } }
        public dynamic lBmn4 { get { return Get("lBmn4"); } set { Set("lBmn4", value); } }
        public dynamic lBmn5 { get { return Get("lBmn5"); } set { Set("lBmn5", value); } }
        public dynamic lDshu { get { return Get("lDshu"); } set { Set("lDshu", value); } }
        public dynamic lDumKg2Kbn { get { return Get("lDumKg2Kbn"); } set { Set("lDumKg2Kbn", value); } }
        public dynamic lDumKg3Kbn { get { return Get("lDumKg3Kbn"); } set { Set("lDumKg3Kbn", value); } }
        public dynamic lDumKg4Kbn { get { return Get("lDumKg4Kbn"); } set { Set("lDumKg4Kbn", value); } }
        public dynamic lDumKg5Kbn { get { return Get("lDumKg5Kbn"); } set { Set("lDumKg5Kbn", value); } }
        public dynamic lDumKgKbn { get { return Get("lDumKgKbn"); } set { Set("lDumKgKbn", value); } }
        public dynamic lNo { get { return Get("lNo"); } set { Set("lNo", value); } }
        public dynamic lNounyu { get { return Get("lNounyu"); } set { Set("lNounyu", value); } }
        public dynamic lPrintKbn { get { return Get("lPrintKbn"); } set { Set("lPrintKbn", value); } }
        public dynamic lSouko { get { return Get("lSouko"); } set { Set("lSouko", value); } }
        public dynamic lTan { get { return Get("lTan"); } set { Set("lTan", value); } }
        public dynamic lZeiCalc { get { return Get("lZeiCalc"); } set { Set("lZeiCalc", value); } }
        public dynamic lZeiHasuKeta { get { return Get("lZeiHasuKeta"); } set { Set("lZeiHasuKeta", value); } }
        public dynamic lZeiHasuShori { get { return Get("lZeiHasuShori"); } set { Set("lZeiHasuShori", value); } }
        public dynamic strBName1 { get { return Get("strBName1"); } set { Set("strBName1", value); } }
        public dynamic strBName2 { get { return Get("strBName2"); } set { Set("strBName2", value); } }
        public dynamic strBName3 { get { return Get("strBName3"); } set { Set("strBName3", value); } }
        public dynamic strBName4 { get { return Get("strBName4"); } set { Set("strBName4", value); } }
        public dynamic strBName5 { get { return Get("strBName5"); } set { Set("strBName5", value); } }
        public dynamic strBuncode { get { return Get("strBuncode"); } set { Set("strBuncode", value); } }
        public dynamic strDumBuf { get { return Get("strDumBuf"); } set { Set("strDumBuf", value); } }
        public dynamic strDumBuf2 { get { return Get("strDumBuf2"); } set { Set("strDumBuf2", value); } }
        public dynamic strDumBuf3 { get { return Get("strDumBuf3"); } set { Set("strDumBuf3", value); } }
        public dynamic strDumBuf4 { get { return Get("strDumBuf4"); } set { Set("strDumBuf4", value); } }
        public dynamic strDumBuf5 { get { return Get("strDumBuf5"); } set { Set("strDumBuf5", value); } }
        public dynamic strKei { get { return Get("strKei"); } set { Set("strKei", value); } }
        public dynamic strNm1 { get { return Get("strNm1"); } set { Set("strNm1", value); } }
        public dynamic strNm2 { get { return Get("strNm2"); } set { Set("strNm2", value); } }
        public dynamic strSeicode { get { return Get("strSeicode"); } set { Set("strSeicode", value); } }
        public dynamic strShacode { get { return Get("strShacode"); } set { Set("strShacode", value); } }
        public dynamic strTanNm { get { return Get("strTanNm"); } set { Set("strTanNm", value); } }
        public dynamic strTek { get { return Get("strTek"); } set { Set("strTek", value); } }
        public dynamic strTocode { get { return Get("strTocode"); } set { Set("strTocode", value); } }
        public dynamic strTokShi { get { return Get("strTokShi"); } set { Set("strTokShi", value); } }
    }

    /// <summary>売上伝票 (相手先は得意先マスタ)</summary>
    public class Uriden : HbTradeSlip
    {
        internal Uriden(HbData data) : base(data, "Uriden", "Tok") { }
    }

    /// <summary>仕入伝票 (相手先は仕入先マスタ)</summary>
    public class Shiden : HbTradeSlip
    {
        internal Shiden(HbData data) : base(data, "Shiden", "Shi") { }
    }

    /// <summary>入金伝票</summary>
    public class Nyuden : HbSlip
    {
        internal Nyuden(HbData data) : base(data, "Nyuden") { }

        /// <summary>得意先マスタの情報 (コード・名称) を伝票に設定する。登録されていないコードは例外</summary>
        public void SetTokShiInfo(object code) { SetTokShi("Tok", code); }

        public dynamic cyFurikomiKg { get { return Get("cyFurikomiKg"); } set { Set("cyFurikomiKg", value); } }
        public dynamic cyGenkinKg { get { return Get("cyGenkinKg"); } set { Set("cyGenkinKg", value); } }
        public dynamic cySonotaKg { get { return Get("cySonotaKg"); } set { Set("cySonotaKg", value); } }
        public dynamic cyTegataKg { get { return Get("cyTegataKg"); } set { Set("cyTegataKg", value); } }
        public dynamic dDumKg { get { return Get("dDumKg"); } set { Set("dDumKg", value); } }
        public dynamic dateDenDate { get { return Get("dateDenDate"); } set { Set("dateDenDate", value); } }
        public dynamic dateTdate { get { return Get("dateTdate"); } set { Set("dateTdate", value); } }
        public dynamic lBmn1 { get { return Get("lBmn1"); } set { Set("lBmn1", value); } }
        public dynamic lBmn2 { get { return Get("lBmn2"); } set { Set("lBmn2", value); } }
        public dynamic lBmn3 { get { return Get("lBmn3"); } set { Set("lBmn3", value); } }
        public dynamic lBmn4 { get { return Get("lBmn4"); } set { Set("lBmn4", value); } }
        public dynamic lBmn5 { get { return Get("lBmn5"); } set { Set("lBmn5", value); } }
        public dynamic lNo { get { return Get("lNo"); } set { Set("lNo", value); } }
        public dynamic lTan { get { return Get("lTan"); } set { Set("lTan", value); } }
        public dynamic strDumBuf { get { return Get("strDumBuf"); } set { Set("strDumBuf", value); } }
        public dynamic strDumBuf2 { get { return Get("strDumBuf2"); } set { Set("strDumBuf2", value); } }
        public dynamic strDumBuf3 { get { return Get("strDumBuf3"); } set { Set("strDumBuf3", value); } }
        public dynamic strDumBuf4 { get { return Get("strDumBuf4"); } set { Set("strDumBuf4", value); } }
        public dynamic strDumBuf5 { get { return Get("strDumBuf5"); } set { Set("strDumBuf5", value); } }
    }

    /// <summary>倉庫移動伝票</summary>
    public class Souden : HbSlip
    {
        internal Souden(HbData data) : base(data, "Souden") { }

        public dynamic dDumKg { get { return Get("dDumKg"); } set { Set("dDumKg", value); } }
        public dynamic dateDenDate { get { return Get("dateDenDate"); } set { Set("dateDenDate", value); } }
        public dynamic lBmn1 { get { return Get("lBmn1"); } set { Set("lBmn1", value); } }
        public dynamic lBmn2 { get { return Get("lBmn2"); } set { Set("lBmn2", value); } }
        public dynamic lBmn3 { get { return Get("lBmn3"); } set { Set("lBmn3", value); } }
        public dynamic lBmn4 { get { return Get("lBmn4"); } set { Set("lBmn4", value); } }
        public dynamic lBmn5 { get { return Get("lBmn5"); } set { Set("lBmn5", value); } }
        public dynamic lNo { get { return Get("lNo"); } set { Set("lNo", value); } }
        public dynamic lNyukoSouko { get { return Get("lNyukoSouko"); } set { Set("lNyukoSouko", value); } }
        public dynamic lShukkoSouko { get { return Get("lShukkoSouko"); } set { Set("lShukkoSouko", value); } }
        public dynamic lTan { get { return Get("lTan"); } set { Set("lTan", value); } }
        public dynamic strDumBuf { get { return Get("strDumBuf"); } set { Set("strDumBuf", value); } }
        public dynamic strDumBuf2 { get { return Get("strDumBuf2"); } set { Set("strDumBuf2", value); } }
        public dynamic strDumBuf3 { get { return Get("strDumBuf3"); } set { Set("strDumBuf3", value); } }
        public dynamic strDumBuf4 { get { return Get("strDumBuf4"); } set { Set("strDumBuf4", value); } }
        public dynamic strDumBuf5 { get { return Get("strDumBuf5"); } set { Set("strDumBuf5", value); } }
    }

    /// <summary>伝票の明細行</summary>
    public class Mei : HbBuffer
    {
        /// <summary>明細の税率を変更する</summary>
        public void ChangeZeiRitsu(object zeiRitsu) { Set("ZeiRitsu", zeiRitsu); }

        public dynamic cyBkg { get { return Get("cyBkg"); } set { Set("cyBkg", value); } }
        public dynamic cyBtank { get { return Get("cyBtank"); } set { Set("cyBtank", value); } }
        public dynamic cyGkg { get { return Get("cyGkg"); } set { Set("cyGkg", value); } }
        public dynamic cyGtkg { get { return Get("cyGtkg"); } set { Set("cyGtkg", value); } }
        public dynamic cyKg { get { return Get("cyKg"); } set { Set("cyKg", value); } }
        public dynamic cySkg { get { return Get("cySkg"); } set { Set("cySkg", value); } }
        public dynamic cyTank { get { return Get("cyTank"); } set { Set("cyTank", value); } }
        public dynamic dCalc0 { get { return Get("dCalc0"); } set { Set("dCalc0", value); } }
        public dynamic dCalc1 { get { return Get("dCalc1"); } set { Set("dCalc1", value); } }
        public dynamic dCalc2 { get { return Get("dCalc2"); } set { Set("dCalc2", value); } }
        public dynamic dCalcKeisu { get { return Get("dCalcKeisu"); } set { Set("dCalcKeisu", value); } }
        public dynamic dDumKg { get { return Get("dDumKg"); } set { Set("dDumKg", value); } }
        public dynamic dDumKg2 { get { return Get("dDumKg2"); } set { Set("dDumKg2", value); } }
        public dynamic dDumKg3 { get { return Get("dDumKg3"); } set { Set("dDumKg3", value); } }
        public dynamic dDumKg4 { get { return Get("dDumKg4"); } set { Set("dDumKg4", value); } }
        public dynamic dDumKg5 { get { return Get("dDumKg5"); } set { Set("dDumKg5", value); } }
        public dynamic dNumCalc1 { get { return Get("dNumCalc1"); } set { Set("dNumCalc1", value); } }
        public dynamic dNumCalc10 { get { return Get("dNumCalc10"); } set { Set("dNumCalc10", value); } }
        public dynamic dNumCalc11 { get { return Get("dNumCalc11"); } set { Set("dNumCalc11", value); } }
        public dynamic dNumCalc12 { get { return Get("dNumCalc12"); } set { Set("dNumCalc12", value); } }
        public dynamic dNumCalc2 { get { return Get("dNumCalc2"); } set { Set("dNumCalc2", value); } }
        public dynamic dNumCalc3 { get { return Get("dNumCalc3"); } set { Set("dNumCalc3", value); } }
        public dynamic dNumCalc4 { get { return Get("dNumCalc4"); } set { Set("dNumCalc4", value); } }
        public dynamic dNumCalc5 { get { return Get("dNumCalc5"); } set { Set("dNumCalc5", value); } }
        public dynamic dNumCalc6 { get { return Get("dNumCalc6"); } set { Set("dNumCalc6", value); } }
        public dynamic dNumCalc7 { get { return Get("dNumCalc7"); } set { Set("dNumCalc7", value); } }
        public dynamic dNumCalc8 { get { return Get("dNumCalc8"); } set { Set("dNumCalc8", value); } }
        public dynamic dNumCalc9 { get { return Get("dNumCalc9"); } set { Set("dNumCalc9", value); } }
        public dynamic dSuu { get { return Get("dSuu"); } set { Set("dSuu", value); } }
        public dynamic dateDateCalc1 { get { return Get("dateDateCalc1"); } set { Set("dateDateCalc1", value); } }
        public dynamic dateDateCalc2 { get { return Get("dateDateCalc2"); } set { Set("dateDateCalc2", value); } }
        public dynamic dateDateCalc3 { get { return Get("dateDateCalc3"); } set { Set("dateDateCalc3", value); } }
        public dynamic dateDateCalc4 { get { return Get("dateDateCalc4"); } set { Set("dateDateCalc4", value); } }
        public dynamic dateDateCalc5 { get { return Get("dateDateCalc5"); } set { Set("dateDateCalc5", value); } }
        public dynamic dateDateCalc6 { get { return Get("dateDateCalc6"); } set { Set("dateDateCalc6", value); } }
        public dynamic dateDateCalc7 { get { return Get("dateDateCalc7"); } set { Set("dateDateCalc7", value); } }
        public dynamic dateDateCalc8 { get { return Get("dateDateCalc8"); } set { Set("dateDateCalc8", value); } }
        public dynamic dateDumDat { get { return Get("dateDumDat"); } set { Set("dateDumDat", value); } }
        public dynamic dateDumDat2 { get { return Get("dateDumDat2"); } set { Set("dateDumDat2", value); } }
        public dynamic dateDumDat3 { get { return Get("dateDumDat3"); } set { Set("dateDumDat3", value); } }
        public dynamic dateDumDat4 { get { return Get("dateDumDat4"); } set { Set("dateDumDat4", value); } }
        public dynamic dateDumDat5 { get { return Get("dateDumDat5"); } set { Set("dateDumDat5", value); } }
        public dynamic lBmn1 { get { return Get("lBmn1"); } set { Set("lBmn1", value); } }
        public dynamic lBmn2 { get { return Get("lBmn2"); } set { Set("lBmn2", value); } }
        public dynamic lBmn3 { get { return Get("lBmn3"); } set { Set("lBmn3", value); } }
        public dynamic lBmn4 { get { return Get("lBmn4"); } set { Set("lBmn4", value); } }
        public dynamic lBmn5 { get { return Get("lBmn5"); } set { Set("lBmn5", value); } }
        public dynamic lBtankShoKeta { get { return Get("lBtankShoKeta"); } set { Set("lBtankShoKeta", value); } }
        public dynamic lCalc { get { return Get("lCalc"); } set { Set("lCalc", value); } }
        public dynamic lCalcType { get { return Get("lCalcType"); } set { Set("lCalcType", value); } }
        public dynamic lDumKg2Kbn { get { return Get("lDumKg2Kbn"); } set { Set("lDumKg2Kbn", value); } }
        public dynamic lDumKg3Kbn { get { return Get("lDumKg3Kbn"); } set { Set("lDumKg3Kbn", value); } }
        public dynamic lDumKg4Kbn { get { return Get("lDumKg4Kbn"); } set { Set("lDumKg4Kbn", value); } }
        public dynamic lDumKg5Kbn { get { return Get("lDumKg5Kbn"); } set { Set("lDumKg5Kbn", value); } }
        public dynamic lDumKgKbn { get { return Get("lDumKgKbn"); } set { Set("lDumKgKbn", value); } }
        public dynamic lFusen { get { return Get("lFusen"); } set { Set("lFusen", value); } }
        public dynamic lHako { get { return Get("lHako"); } set { Set("lHako", value); } }
        public dynamic lIri { get { return Get("lIri"); } set { Set("lIri", value); } }
        public dynamic lKgHasuKeta { get { return Get("lKgHasuKeta"); } set { Set("lKgHasuKeta", value); } }
        public dynamic lKgHasuShori { get { return Get("lKgHasuShori"); } set { Set("lKgHasuShori", value); } }
        public dynamic lMshu { get { return Get("lMshu"); } set { Set("lMshu", value); } }
        public dynamic lSetFlg { get { return Get("lSetFlg"); } set { Set("lSetFlg", value); } }
        public dynamic lSouko { get { return Get("lSouko"); } set { Set("lSouko", value); } }
        public dynamic lSuuShoKeta { get { return Get("lSuuShoKeta"); } set { Set("lSuuShoKeta", value); } }
        public dynamic lSuuShoShori { get { return Get("lSuuShoShori"); } set { Set("lSuuShoShori", value); } }
        public dynamic lTani { get { return Get("lTani"); } set { Set("lTani", value); } }
        public dynamic lTankShoKeta { get { return Get("lTankShoKeta"); } set { Set("lTankShoKeta", value); } }
        public dynamic lUseCalc { get { return Get("lUseCalc"); } set { Set("lUseCalc", value); } }
        public dynamic lZeiKbn { get { return Get("lZeiKbn"); } set { Set("lZeiKbn", value); } }
        public dynamic strBName1 { get { return Get("strBName1"); } set { Set("strBName1", value); } }
        public dynamic strBName2 { get { return Get("strBName2"); } set { Set("strBName2", value); } }
        public dynamic strBName3 { get { return Get("strBName3"); } set { Set("strBName3", value); } }
        public dynamic strBName4 { get { return Get("strBName4"); } set { Set("strBName4", value); } }
        public dynamic strBName5 { get { return Get("strBName5"); } set { Set("strBName5", value); } }
        public dynamic strBikou { get { return Get("strBikou"); } set { Set("strBikou", value); } }
        public dynamic strDumBuf { get { return Get("strDumBuf"); } set { Set("strDumBuf", value); } }
        public dynamic strDumBuf2 { get { return Get("strDumBuf2"); } set { Set("strDumBuf2", value); } }
        public dynamic strDumBuf3 { get { return Get("strDumBuf3"); } set { Set("strDumBuf3", value); } }
        public dynamic strDumBuf4 { get { return Get("strDumBuf4"); } set { Set("strDumBuf4", value); } }
        public dynamic strDumBuf5 { get { return Get("strDumBuf5"); } set { Set("strDumBuf5", value); } }
        public dynamic strName { get { return Get("strName"); } set { Set("strName", value); } }
        public dynamic strName2 { get { return Get("strName2"); } set { Set("strName2", value); } }
        public dynamic strName3 { get { return Get("strName3"); } set { Set("strName3", value); } }
        public dynamic strName3_2 { get { return Get("strName3_2"); } set { Set("strName3_2", value); } }
        public dynamic strName4 { get { return Get("strName4"); } set { Set("strName4", value); } }
        public dynamic strName4_2 { get { return Get("strName4_2"); } set { Set("strName4_2", value); } }
        public dynamic strName5 { get { return Get("strName5"); } set { Set("strName5", value); } }
        public dynamic strName5_2 { get { return Get("strName5_2"); } set { Set("strName5_2", value); } }
        public dynamic strShiire { get { return Get("strShiire"); } set { Set("strShiire", value); } }
        public dynamic strSho { get { return Get("strSho"); } set { Set("strSho", value); } }
        public dynamic strStrCalc1 { get { return Get("strStrCalc1"); } set { Set("strStrCalc1", value); } }
        public dynamic strStrCalc2 { get { return Get("strStrCalc2"); } set { Set("strStrCalc2", value); } }
        public dynamic strStrCalc3 { get { return Get("strStrCalc3"); } set { Set("strStrCalc3", value); } }
        public dynamic strStrCalc4 { get { return Get("strStrCalc4"); } set { Set("strStrCalc4", value); } }
        public dynamic strStrCalc5 { get { return Get("strStrCalc5"); } set { Set("strStrCalc5", value); } }
        public dynamic strStrCalc6 { get { return Get("strStrCalc6"); } set { Set("strStrCalc6", value); } }
        public dynamic strStrCalc7 { get { return Get("strStrCalc7"); } set { Set("strStrCalc7", value); } }
        public dynamic strStrCalc8 { get { return Get("strStrCalc8"); } set { Set("strStrCalc8", value); } }
        public dynamic strTani { get { return Get("strTani"); } set { Set("strTani", value); } }
    }
}
