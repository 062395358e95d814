// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterTSPD : BusinessEntityBase
    {
        public string KikanTankaCode { get; set; }
        public MasterType MasterKubun { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinMei { get; set; }
        public decimal Tanka { get; set; }
        public Digit TankaKeta { get; set; }
        public string TokuisakiCode { get; set; }
        public string TokuisakiMei1 { get; set; }
        public string TokuisakiMei2 { get; set; }
        public IntDate YukoKikanKaishibi { get; set; }
        public IntDate YukoKikanSyuryobi { get; set; }
    }
}
