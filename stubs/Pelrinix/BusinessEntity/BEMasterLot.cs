// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterLot : BusinessEntityBase
    {
        public int BEVersion { get; set; }
        public string KosinProgram { get; set; }
        public int KosinUser { get; set; }
        public DateTime Kosinbi { get; set; }
        public int LotId { get; set; }
        public string LotNo { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinMei { get; set; }
        public string TorokuProgram { get; set; }
        public int TorokuUser { get; set; }
        public DateTime Torokubi { get; set; }
        public IntDate YukoKigen { get; set; }
    }
}
