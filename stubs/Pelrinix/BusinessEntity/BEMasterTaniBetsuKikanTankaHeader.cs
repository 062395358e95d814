// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterTaniBetsuKikanTankaHeader : BusinessEntityBase
    {
        public string KikanTankaCode { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinMei { get; set; }
        public SystemType SystemKubun { get; set; }
        public Digit TankaKeta { get; set; }
        public IntDate YukoKikanKaishi { get; set; }
        public IntDate YukoKikanSyuryo { get; set; }
    }
}
