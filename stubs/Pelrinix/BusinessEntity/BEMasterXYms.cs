// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterXYms : BusinessEntityBase
    {
        public string AitesakiFaxNo { get; set; }
        public int AitesakiId { get; set; }
        public string AitesakiKeisyo { get; set; }
        public string AitesakiKosinProgram { get; set; }
        public int AitesakiKosinUser { get; set; }
        public DateTime AitesakiKosinbi { get; set; }
        public string AitesakiMailAddress { get; set; }
        public string AitesakiTelNo { get; set; }
        public string AitesakiTorokuProgram { get; set; }
        public int AitesakiTorokuUser { get; set; }
        public DateTime AitesakiTorokubi { get; set; }
        public decimal AitesakiYobiDecimal1 { get; set; }
        public int AitesakiYobiInt1 { get; set; }
        public short AitesakiYobiShort1 { get; set; }
        public string AitesakiYobiString1 { get; set; }
        public string AitesakiYobiString2 { get; set; }
        public string AitesakiYobiString3 { get; set; }
        public int BEVersion { get; set; }
        public string Comment { get; set; }
        public string HojinBango { get; set; }
        public OnOffType IsRmsflg { get; set; }
        public OnOffType IsTmsflg { get; set; }
        public OnOffType IsXmsflg { get; set; }
        public OnOffType IsYmsflg { get; set; }
        public OnOffType IsZeroflg { get; set; }
        public string Jyusyo1 { get; set; }
        public string Jyusyo2 { get; set; }
        public string KanaSakuin { get; set; }
        public string KeitaiTelNo { get; set; }
        public string KigyoCode1 { get; set; }
        public string KigyoCode2 { get; set; }
        public string KosinProgram { get; set; }
        public int KosinUser { get; set; }
        public DateTime Kosinbi { get; set; }
        public string SenpoTantosyaFaxNo { get; set; }
        public int SenpoTantosyaId { get; set; }
        public string SenpoTantosyaKeisyo { get; set; }
        public string SenpoTantosyaKosinProgram { get; set; }
        public int SenpoTantosyaKosinUser { get; set; }
        public DateTime SenpoTantosyaKosinbi { get; set; }
        public string SenpoTantosyaMailAddress { get; set; }
        public string SenpoTantosyaMei { get; set; }
        public string SenpoTantosyaTelNo { get; set; }
        public string SenpoTantosyaTorokuProgram { get; set; }
        public int SenpoTantosyaTorokuUser { get; set; }
        public DateTime SenpoTantosyaTorokubi { get; set; }
        public decimal SenpoTantosyaYobiDecimal1 { get; set; }
        public int SenpoTantosyaYobiInt1 { get; set; }
        public short SenpoTantosyaYobiShort1 { get; set; }
        public string SenpoTantosyaYobiString1 { get; set; }
        public string SenpoTantosyaYobiString2 { get; set; }
        public string SenpoTantosyaYobiString3 { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public string SyuBumon { get; set; }
        public string Syutantosya { get; set; }
        public string TantoBusyo { get; set; }
        public string TokuisakiCode { get; set; }
        public string TorihikisakiCode { get; set; }
        public string TorihikisakiMei1 { get; set; }
        public string TorihikisakiMei2 { get; set; }
        public decimal TorihikisakiYobiDecimal1 { get; set; }
        public int TorihikisakiYobiInt1 { get; set; }
        public short TorihikisakiYobiShort1 { get; set; }
        public string TorihikisakiYobiString1 { get; set; }
        public string TorihikisakiYobiString2 { get; set; }
        public string TorihikisakiYobiString3 { get; set; }
        public string TorokuProgram { get; set; }
        public int TorokuUser { get; set; }
        public DateTime Torokubi { get; set; }
        public string Yakusyoku { get; set; }
        public string YubinBango { get; set; }
    }
}
