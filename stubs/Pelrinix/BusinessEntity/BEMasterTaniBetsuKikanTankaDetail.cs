// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterTaniBetsuKikanTankaDetail : BusinessEntityBase
    {
        public string KikanTankaCode { get; set; }
        public string SyohinCode { get; set; }
        public PkbnType TaniKubun { get; set; }
        public OnOffType KakeKeisan { get; set; }
        public decimal HyojunKakaku { get; set; }
        public decimal Genka { get; set; }
        public decimal Baika1 { get; set; }
        public decimal Baika2 { get; set; }
        public decimal Baika3 { get; set; }
        public decimal Baika4 { get; set; }
        public decimal Baika5 { get; set; }
        public decimal ShireTanka { get; set; }
        public int TorokuUser { get; set; }
        public string TorokuProgram { get; set; }
        public DateTime Torokubi { get; set; }
        public int KosinUser { get; set; }
        public string KosinProgram { get; set; }
        public DateTime Kosinbi { get; set; }
        public short YobiShort1 { get; set; }
        public int YobiInt1 { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public string YobiString1 { get; set; }
    }
}
