// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputNKN : BusinessEntityBase
    {
        public int AitesakiId { get; set; }
        public int DenpyoNo { get; set; }
        public decimal Densai { get; set; }
        public string FAXNo { get; set; }
        public decimal Furikomi { get; set; }
        public OnOffType FusenComment { get; set; }
        public string FusenString { get; set; }
        public decimal Genkin { get; set; }
        public int Id { get; set; }
        public string Jyusyo1 { get; set; }
        public string Jyusyo2 { get; set; }
        public PaymentType KaisyuSyubetsu1 { get; set; }
        public string Keisyo { get; set; }
        public string KirokuBango { get; set; }
        public decimal Kogite { get; set; }
        public string KosinProgram { get; set; }
        public int KosinUser { get; set; }
        public DateTime Kosinbi { get; set; }
        public string KozaCode { get; set; }
        public int KozaId { get; set; }
        public string KozaMei { get; set; }
        public string MailAddress { get; set; }
        public decimal Nebiki { get; set; }
        public IntDate Nyukinbi { get; set; }
        public string ProCode { get; set; }
        public string ProMei { get; set; }
        public IntDate Seikyubi { get; set; }
        public IntDate ShiharaiKijitsu { get; set; }
        public decimal Sonota { get; set; }
        public decimal Sosai { get; set; }
        public string SyogoKozaNo { get; set; }
        public ApprovalType SyoninFlag { get; set; }
        public int SyoninUser { get; set; }
        public IntDate Syoninbi { get; set; }
        public decimal Tegata { get; set; }
        public IntDate TegataKijitsu { get; set; }
        public string TegataNo { get; set; }
        public string Tekiyo { get; set; }
        public string TekiyoCode { get; set; }
        public string TelNo { get; set; }
        public string TokuisakiCode { get; set; }
        public string TokuisakiMei1 { get; set; }
        public string TokuisakiMei2 { get; set; }
        public string TorokuProgram { get; set; }
        public int TorokuUser { get; set; }
        public DateTime Torokubi { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public decimal YobiDecimal2 { get; set; }
        public decimal YobiDecimal3 { get; set; }
        public int YobiInt1 { get; set; }
        public int YobiInt2 { get; set; }
        public short YobiShort1 { get; set; }
        public short YobiShort2 { get; set; }
        public short YobiShort3 { get; set; }
        public string YobiString1 { get; set; }
        public string YobiString2 { get; set; }
        public string YobiString3 { get; set; }
        public string YubinBango { get; set; }
    }
}
