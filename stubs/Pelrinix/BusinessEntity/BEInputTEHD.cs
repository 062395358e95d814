// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputTEHD : BusinessEntityBase
    {
        public int AitesakiId { get; set; }
        public int ChumonNo { get; set; }
        public string FAXNo { get; set; }
        public int HachuId { get; set; }
        public string HachusakiCode { get; set; }
        public string HachusakiMei1 { get; set; }
        public string HachusakiMei2 { get; set; }
        public Digit HakosuKeta { get; set; }
        public decimal Hitsuyosu { get; set; }
        public string HojinBango { get; set; }
        public decimal Irisu { get; set; }
        public Digit IrisuKeta { get; set; }
        public string Jyusyo1 { get; set; }
        public string Jyusyo2 { get; set; }
        public string Keisyo { get; set; }
        public decimal KoseiSuryo { get; set; }
        public DateTime Kosinbi { get; set; }
        public string MailAddress { get; set; }
        public IntDate Noki { get; set; }
        public decimal NyukaRuikei { get; set; }
        public ArrivedType NyukazumiFlag { get; set; }
        public int SenpoTantosyaId { get; set; }
        public string SenpoTantosyaMei { get; set; }
        public string SokoCode { get; set; }
        public int SpotAitesakiId { get; set; }
        public decimal Suryo { get; set; }
        public Digit SuryoKeta { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinMei { get; set; }
        public string SyohinMei2 { get; set; }
        public string Tani { get; set; }
        public decimal Tanka { get; set; }
        public Digit TankaKeta { get; set; }
        public short TehaiEdaban { get; set; }
        public string TelNo { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public decimal YobiDecimal2 { get; set; }
        public decimal YobiDecimal3 { get; set; }
        public int YobiInt1 { get; set; }
        public int YobiInt2 { get; set; }
        public int YobiInt3 { get; set; }
        public short YobiShort1 { get; set; }
        public short YobiShort2 { get; set; }
        public short YobiShort3 { get; set; }
        public string YobiString1 { get; set; }
        public string YobiString2 { get; set; }
        public string YobiString3 { get; set; }
        public string YubinBango { get; set; }
        public TaxKbn ZeiKubun { get; set; }
        public decimal ZeiRitsu { get; set; }
        public TaxType ZeikomiKubun { get; set; }
    }
}
