// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputHACH : BusinessEntityBase
    {
        public int AitesakiId { get; set; }
        public string BumonCode { get; set; }
        public string BumonMei { get; set; }
        public string BumonSoko { get; set; }
        public string ChokusosakiCode { get; set; }
        public string ChokusosakiFAXNo { get; set; }
        public DirectSendingType ChokusosakiFlag { get; set; }
        public string ChokusosakiHojinBango { get; set; }
        public string ChokusosakiJyusyo1 { get; set; }
        public string ChokusosakiJyusyo2 { get; set; }
        public string ChokusosakiKeisyo { get; set; }
        public string ChokusosakiMailAddress { get; set; }
        public string ChokusosakiMei1 { get; set; }
        public string ChokusosakiMei2 { get; set; }
        public int ChokusosakiTantosyaId { get; set; }
        public string ChokusosakiTantosyaMei { get; set; }
        public string ChokusosakiTelNo { get; set; }
        public string ChokusosakiYubinBango { get; set; }
        public int ChumonNo { get; set; }
        public string ChumonNo2 { get; set; }
        public string FAXNo { get; set; }
        public OnOffType FusenComment { get; set; }
        public OrderType HachuHoho { get; set; }
        public IntDate Hachubi { get; set; }
        public string HachusakiCode { get; set; }
        public string HachusakiMei1 { get; set; }
        public string HachusakiMei2 { get; set; }
        public string HojinBango { get; set; }
        public int Id { get; set; }
        public string Jyusyo1 { get; set; }
        public string Jyusyo2 { get; set; }
        public string Keisyo { get; set; }
        public FractionRoundType KingakuHasu { get; set; }
        public string KosinProgram { get; set; }
        public int KosinUser { get; set; }
        public DateTime Kosinbi { get; set; }
        public string MailAddress { get; set; }
        public IntDate Noki { get; set; }
        public string ProCode { get; set; }
        public string ProMei { get; set; }
        public int SenpoTantosyaId { get; set; }
        public string SenpoTantosyaMei { get; set; }
        public string ShiharaisakiCode { get; set; }
        public int SpotAitesakiId { get; set; }
        public int SpotChokusoAitesakiId { get; set; }
        public TaxRoundType SyohizeiHasu { get; set; }
        public CalcTaxKan SyohizeiTsuchi { get; set; }
        public ApprovalType SyoninFlag { get; set; }
        public int SyoninUser { get; set; }
        public IntDate Syoninbi { get; set; }
        public string TantosyaCode { get; set; }
        public string TantosyaMei { get; set; }
        public short TehaiEdaban { get; set; }
        public int TehaiId { get; set; }
        public int TehaiNo { get; set; }
        public string Tekiyo { get; set; }
        public string TekiyoCode { get; set; }
        public string TelNo { get; set; }
        public string TorokuProgram { get; set; }
        public int TorokuUser { get; set; }
        public DateTime Torokubi { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public decimal YobiDecimal2 { get; set; }
        public decimal YobiDecimal3 { get; set; }
        public int YobiInt2 { get; set; }
        public short YobiShort2 { get; set; }
        public short YobiShort3 { get; set; }
        public string YobiString1 { get; set; }
        public string YobiString2 { get; set; }
        public string YobiString3 { get; set; }
        public string YubinBango { get; set; }
        public ConversionTax ZeiKansan { get; set; }
    }
}
