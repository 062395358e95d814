// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSETD : BusinessEntityBase
    {
        public short Edaban { get; set; }
        public decimal Hakosu { get; set; }
        public Digit HakosuKeta { get; set; }
        public decimal Irisu { get; set; }
        public Digit IrisuKeta { get; set; }
        public OnOffType JisekiKanri { get; set; }
        public decimal KoseiSuryo { get; set; }
        public MasterType Ku { get; set; }
        public short SetSyohinCode { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public FractionRoundType SuryoHasu { get; set; }
        public Digit SuryoKeta { get; set; }
        public string SyohinCode { get; set; }
        public int SyohinId { get; set; }
        public string SyohinMei { get; set; }
        public PkbnType TaniKubun { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public int YobiInt1 { get; set; }
        public short YobiShort1 { get; set; }
        public string YobiString1 { get; set; }
        public IntDate YukoKikanKaishi { get; set; }
        public IntDate YukoKikanSyuryo { get; set; }
    }
}
