// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterPARD : BusinessEntityBase
    {
        public string BuhinCode { get; set; }
        public string BuhinMei { get; set; }
        public short Edaban { get; set; }
        public decimal Hakosu { get; set; }
        public Digit HakosuKeta { get; set; }
        public decimal Irisu { get; set; }
        public Digit IrisuKeta { get; set; }
        public decimal KoseiSuryo { get; set; }
        public string SeihinCode { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public FractionRoundType SuryoHasu { get; set; }
        public Digit SuryoKeta { get; set; }
        public int SyohinId { get; set; }
        public Digit TankaKeta { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public int YobiInt1 { get; set; }
        public short YobiShort1 { get; set; }
        public string YobiString1 { get; set; }
        public IntDate YukoKikanKaishi { get; set; }
        public IntDate YukoKikanSyuryo { get; set; }
        public decimal ZaikoTanka { get; set; }
        public decimal Kingaku { get; set; }
    }
}
