// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputTEHH : BusinessEntityBase
    {
        public string BumonCode { get; set; }
        public string BumonMei { get; set; }
        public string BumonSoko { get; set; }
        public IntDate Hachubi { get; set; }
        public int Id { get; set; }
        public string KosinProgram { get; set; }
        public int KosinUser { get; set; }
        public DateTime Kosinbi { get; set; }
        public IntDate Noki { get; set; }
        public string ProCode { get; set; }
        public string ProMei { get; set; }
        public string SeihinCode { get; set; }
        public string SeihinMei { get; set; }
        public decimal SeisakuRuikei { get; set; }
        public decimal Seisakusu { get; set; }
        public string SokoCode { get; set; }
        public Digit SuryoKeta { get; set; }
        public string SyohinMei2 { get; set; }
        public string Tani { get; set; }
        public string TantosyaCode { get; set; }
        public string TantosyaMei { get; set; }
        public int TehaiNo { get; set; }
        public string TorokuProgram { get; set; }
        public int TorokuUser { get; set; }
        public DateTime Torokubi { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public short YobiShort1 { get; set; }
        public string YobiString1 { get; set; }
        public string YobiString2 { get; set; }
        public string YobiString3 { get; set; }
    }
}
