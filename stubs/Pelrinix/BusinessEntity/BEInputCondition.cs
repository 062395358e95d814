// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputCondition : BusinessEntityBase
    {
        public enum SearchAppType
        {
            全件 = 0,
            承認済 = 1,
            未承認 = 2,
        }

        public enum SearchOrderType
        {
            None = 0,
            ById = 1,
            ChokusosakiCode = 2,
            CompanyCodeDate = 3,
            CompanyCodeNo = 4,
            DEFAULT = 5,
            DateCompanyCode = 6,
            DenpyoDate = 7,
            DenpyoItiran = 8,
            DenpyoNo = 9,
            EntryOrder = 10,
            FindOrder = 11,
            FreeIndex = 12,
            FusenCommentIriguciInputOrder = 13,
            FusenCommentSiiresakiInputOrder = 14,
            FusenCommentSyohinSiireDateInputOrder = 15,
            HachLastDate = 16,
            IdOrder = 17,
            InputDate = 18,
            InputDateTime = 19,
            InputJUCHHenshuu = 20,
            InputOrder = 21,
            KosinbiOrder = 22,
            Mitsumori = 23,
            No = 24,
            NoCompanyCode = 25,
            NoOrder = 26,
            Nonyu = 27,
            ProItiran = 28,
            RowOrder = 29,
            Syohin = 30,
            SyohinCode = 31,
            SyohinItiran = 32,
            SyoriDate = 33,
            SyukasakiItiran = 34,
            Tokuisaki = 35,
            Uriagebi = 36,
            FURIKAE_ASC = 37,
            SYUKANYUKA_ASC = 38,
            NYUKASYUKA_ASC = 39,
            SHIRESAKI = 40,
            KEISAN = 41,
            Undefined = 99,
        }

        public enum SearchPaidType
        {
        }

        public enum SearchArrivedType
        {
            All = 0,
            ArrivedOnly = 1,
            UnarrivalOnly = 2,
        }

        public decimal BaiTanka { get; set; }
        public List<decimal> BaiTankaCollection { get; set; }
        public WhereQueryOperator BaiTankaOperator { get; set; }
        public decimal BaikaKingaku { get; set; }
        public List<decimal> BaikaKingakuCollection { get; set; }
        public WhereQueryOperator BaikaKingakuOperator { get; set; }
        public string Biko { get; set; }
        public string BumonCode { get; set; }
        public List<string> BumonCodeCollection { get; set; }
        public WhereQueryOperator BumonCodeOperator { get; set; }
        public string ChokusoHojinBango { get; set; }
        public string ChokusoTokuiCode { get; set; }
        public List<string> ChokusoTokuiCodeCollection { get; set; }
        public WhereQueryOperator ChokusoTokuiCodeOperator { get; set; }
        public string ChokusoTokuiHojinBango { get; set; }
        public string ChokusoTokuiMei { get; set; }
        public string ChokusosakiCode { get; set; }
        public List<string> ChokusosakiCodeCollection { get; set; }
        public WhereQueryOperator ChokusosakiCodeOperator { get; set; }
        public string ChokusosakiMei { get; set; }
        public string Color { get; set; }
        public Denku Denku { get; set; }
        public WhereQueryOperator DenkuOperator { get; set; }
        public IntDate DenpyoHizuke { get; set; }
        public IntDate DenpyoHizuke2 { get; set; }
        public List<IntDate> DenpyoHizuke2Collection { get; set; }
        public WhereQueryOperator DenpyoHizuke2Operator { get; set; }
        public List<IntDate> DenpyoHizukeCollection { get; set; }
        public WhereQueryOperator DenpyoHizukeOperator { get; set; }
        public int DenpyoNo { get; set; }
        public string DenpyoNo2 { get; set; }
        public List<int> DenpyoNoCollection { get; set; }
        public WhereQueryOperator DenpyoNoOperator { get; set; }
        public bool Direction { get; set; }
        public OnOffType FusenCommentFlag { get; set; }
        public decimal GenTanka { get; set; }
        public List<decimal> GenTankaCollection { get; set; }
        public WhereQueryOperator GenTankaOperator { get; set; }
        public decimal Genka { get; set; }
        public List<decimal> GenkaCollection { get; set; }
        public WhereQueryOperator GenkaOperator { get; set; }
        public decimal GokeiKingaku { get; set; }
        public List<decimal> GokeiKingakuCollection { get; set; }
        public WhereQueryOperator GokeiKingakuOperator { get; set; }
        public decimal Hakosu { get; set; }
        public List<decimal> HakosuCollection { get; set; }
        public WhereQueryOperator HakosuOperator { get; set; }
        public int Id { get; set; }
        public List<int> IdCollection { get; set; }
        public WhereQueryOperator IdOperator { get; set; }
        public decimal Irisu { get; set; }
        public List<decimal> IrisuCollection { get; set; }
        public WhereQueryOperator IrisuOperator { get; set; }
        public OnOffType IsIncludeTaniKubun2to5 { get; set; }
        public OnOffType IsWithHistory { get; set; }
        public OnOffType IsWithSuryoHasu { get; set; }
        public IntDate KaisyuYoteibi { get; set; }
        public List<IntDate> KaisyuYoteibiCollection { get; set; }
        public WhereQueryOperator KaisyuYoteibiOperator { get; set; }
        public string KikakuKataban { get; set; }
        public decimal Kingaku { get; set; }
        public List<decimal> KingakuCollection { get; set; }
        public WhereQueryOperator KingakuOperator { get; set; }
        public string KirokuBango { get; set; }
        public string KozaCode { get; set; }
        public List<string> KozaCodeCollection { get; set; }
        public WhereQueryOperator KozaCodeOperator { get; set; }
        public Ku Ku { get; set; }
        public WhereQueryOperator KuOperator { get; set; }
        public string Kubun1Code { get; set; }
        public List<string> Kubun1CodeCollection { get; set; }
        public WhereQueryOperator Kubun1CodeOperator { get; set; }
        public string Kubun2Code { get; set; }
        public List<string> Kubun2CodeCollection { get; set; }
        public WhereQueryOperator Kubun2CodeOperator { get; set; }
        public string Kubun3Code { get; set; }
        public List<string> Kubun3CodeCollection { get; set; }
        public WhereQueryOperator Kubun3CodeOperator { get; set; }
        public string Kubun4Code { get; set; }
        public List<string> Kubun4CodeCollection { get; set; }
        public WhereQueryOperator Kubun4CodeOperator { get; set; }
        public string Kubun5Code { get; set; }
        public List<string> Kubun5CodeCollection { get; set; }
        public WhereQueryOperator Kubun5CodeOperator { get; set; }
        public int LinkJuchuChumonNo { get; set; }
        public List<int> LinkJuchuChumonNoCollection { get; set; }
        public WhereQueryOperator LinkJuchuChumonNoOperator { get; set; }
        public int LinkMitsumoriNo { get; set; }
        public List<int> LinkMitsumoriNoCollection { get; set; }
        public WhereQueryOperator LinkMitsumoriNoOperator { get; set; }
        public int LinkTehaiNo { get; set; }
        public List<int> LinkTehaiNoCollection { get; set; }
        public WhereQueryOperator LinkTehaiNoOperator { get; set; }
        public string LotNo { get; set; }
        public List<string> LotNoCollection { get; set; }
        public WhereQueryOperator LotNoOperator { get; set; }
        public string NonyuBasyoCode { get; set; }
        public List<string> NonyuBasyoCodeCollection { get; set; }
        public WhereQueryOperator NonyuBasyoCodeOperator { get; set; }
        public string NonyuBasyoMei { get; set; }
        public string NonyuKijitsuCode { get; set; }
        public List<string> NonyuKijitsuCodeCollection { get; set; }
        public WhereQueryOperator NonyuKijitsuCodeOperator { get; set; }
        public string NonyuKijitsuMei { get; set; }
        public string NyukaSokoCode { get; set; }
        public List<string> NyukaSokoCodeCollection { get; set; }
        public WhereQueryOperator NyukaSokoCodeOperator { get; set; }
        public BEInputCondition.SearchPaidType NyukinSumiFlag { get; set; }
        public WhereQueryOperator NyukinSumiFlagOperator { get; set; }
        public DateTime NyuryokuHizuke { get; set; }
        public List<DateTime> NyuryokuHizukeCollection { get; set; }
        public WhereQueryOperator NyuryokuHizukeOperator { get; set; }
        public int NyuryokuUser { get; set; }
        public WhereQueryOperator NyuryokuUserOperator { get; set; }
        public BEInputCondition.SearchOrderType OrderType { get; set; }
        public string ProCode { get; set; }
        public List<string> ProCodeCollection { get; set; }
        public WhereQueryOperator ProCodeOperator { get; set; }
        public string ProMei { get; set; }
        public string SeikyuHojinBango { get; set; }
        public string SeikyusakiCode { get; set; }
        public List<string> SeikyusakiCodeCollection { get; set; }
        public WhereQueryOperator SeikyusakiCodeOperator { get; set; }
        public string SeikyusakiMei { get; set; }
        public PledgeType Seiyaku { get; set; }
        public List<PledgeType> SeiyakuCollection { get; set; } = new List<PledgeType>();
        public WhereQueryOperator SeiyakuOperator { get; set; }
        public string SenpoTantosyaMei { get; set; }
        public string ShiharaiHohoCode { get; set; }
        public List<string> ShiharaiHohoCodeCollection { get; set; }
        public WhereQueryOperator ShiharaiHohoCodeOperator { get; set; }
        public string ShiharaiHohoMei { get; set; }
        public IntDate ShiharaiKijitsu { get; set; }
        public List<IntDate> ShiharaiKijitsuCollection { get; set; }
        public WhereQueryOperator ShiharaiKijitsuOperator { get; set; }
        public FlId ShireKamoku { get; set; }
        public WhereQueryOperator ShireKamokuOperator { get; set; }
        public string Size { get; set; }
        public string SokoCode { get; set; }
        public List<string> SokoCodeCollection { get; set; }
        public WhereQueryOperator SokoCodeOperator { get; set; }
        public decimal Suryo { get; set; }
        public List<decimal> SuryoCollection { get; set; }
        public WhereQueryOperator SuryoOperator { get; set; }
        public string SyogoKozaNo { get; set; }
        public List<string> SyogoKozaNoCollection { get; set; }
        public WhereQueryOperator SyogoKozaNoOperator { get; set; }
        public string SyohinCode { get; set; }
        public List<string> SyohinCodeCollection { get; set; }
        public WhereQueryOperator SyohinCodeOperator { get; set; }
        public decimal SyohinKomoku1 { get; set; }
        public List<decimal> SyohinKomoku1Collection { get; set; }
        public WhereQueryOperator SyohinKomoku1Operator { get; set; }
        public decimal SyohinKomoku2 { get; set; }
        public List<decimal> SyohinKomoku2Collection { get; set; }
        public WhereQueryOperator SyohinKomoku2Operator { get; set; }
        public decimal SyohinKomoku3 { get; set; }
        public List<decimal> SyohinKomoku3Collection { get; set; }
        public WhereQueryOperator SyohinKomoku3Operator { get; set; }
        public string SyohinMei { get; set; }
        public string SyohinMei2 { get; set; }
        public string SyokaisyaCode { get; set; }
        public List<string> SyokaisyaCodeCollection { get; set; }
        public WhereQueryOperator SyokaisyaCodeOperator { get; set; }
        public string SyokaisyaMei { get; set; }
        public BEInputCondition.SearchAppType SyoninFlag { get; set; }
        public PaymentType Syubetsu { get; set; }
        public WhereQueryOperator SyubetsuOperator { get; set; }
        public UriDkbn SyukaDataKubun { get; set; }
        public string SyukaSokoCode { get; set; }
        public List<string> SyukaSokoCodeCollection { get; set; }
        public WhereQueryOperator SyukaSokoCodeOperator { get; set; }
        public SearchArrivedType SyukazumiFlag { get; set; }
        public decimal Tanka { get; set; }
        public List<decimal> TankaCollection { get; set; }
        public WhereQueryOperator TankaOperator { get; set; }
        public string TantosyaCode { get; set; }
        public List<string> TantosyaCodeCollection { get; set; }
        public WhereQueryOperator TantosyaCodeOperator { get; set; }
        public IntDate TegataKijitsu { get; set; }
        public List<IntDate> TegataKijitsuCollection { get; set; }
        public WhereQueryOperator TegataKijitsuOperator { get; set; }
        public string TegataNo { get; set; }
        public List<string> TegataNoCollection { get; set; }
        public WhereQueryOperator TegataNoOperator { get; set; }
        public string Tekiyo { get; set; }
        public string TekiyoCode { get; set; }
        public List<string> TekiyoCodeCollection { get; set; }
        public WhereQueryOperator TekiyoCodeOperator { get; set; }
        public string TorihikisakiCode { get; set; }
        public List<string> TorihikisakiCodeCollection { get; set; }
        public WhereQueryOperator TorihikisakiCodeOperator { get; set; }
        public string TorihikisakiHojinBango { get; set; }
        public string TorihikisakiMei1 { get; set; }
        public decimal UriageKomoku1 { get; set; }
        public List<decimal> UriageKomoku1Collection { get; set; }
        public WhereQueryOperator UriageKomoku1Operator { get; set; }
        public decimal UriageKomoku2 { get; set; }
        public List<decimal> UriageKomoku2Collection { get; set; }
        public WhereQueryOperator UriageKomoku2Operator { get; set; }
        public decimal UriageKomoku3 { get; set; }
        public List<decimal> UriageKomoku3Collection { get; set; }
        public WhereQueryOperator UriageKomoku3Operator { get; set; }
        public string YukoKigenCode { get; set; }
        public List<string> YukoKigenCodeCollection { get; set; }
        public WhereQueryOperator YukoKigenCodeOperator { get; set; }
        public string YukoKigenMei { get; set; }
        public FractionRoundType ZeiKeisan { get; set; }
        public WhereQueryOperator ZeiKeisanOperator { get; set; }
        public decimal ZeiRitsu { get; set; }
        public List<decimal> ZeiRitsuCollection { get; set; }
        public WhereQueryOperator ZeiRitsuOperator { get; set; }
        /// <summary>
        /// 先方担当者名を検証する。throwOnError が false のときは結果を戻り値で返す。
        /// </summary>
        public static bool ValidateSenpoTantosyaMei(string value, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () => EntityValidator.CheckLength(value, 30, "先方担当者名", tag));
        }
    }
}
