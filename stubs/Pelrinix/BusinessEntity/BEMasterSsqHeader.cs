// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSsqHeader : BusinessEntityBase
    {
        public int Id { get; set; }
        public OnOffType KakeKeisan { get; set; }
        public string KosinProgram { get; set; }
        public int KosinUser { get; set; }
        public DateTime Kosinbi { get; set; }
        public MasterType MasterKubun { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public Digit SuryoKeta { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinMei { get; set; }
        public SystemType SystemKubun { get; set; }
        public string Tani { get; set; }
        public Digit TankaKeta { get; set; }
        public string TorokuProgram { get; set; }
        public int TorokuUser { get; set; }
        public DateTime Torokubi { get; set; }
        public IntDate YukoKikanKaishi { get; set; }
        public IntDate YukoKikanSyuryo { get; set; }
    }
}
