// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputLotInfoCondition : BusinessEntityBase
    {
        public decimal BaraSuryo { get; set; }
        public IntDate DenpyoHiduke { get; set; }
        public InputDefaultGenka InputDefaultGenka { get; set; }
        public InputDefaultShireTanka InputDefaultShireTanka { get; set; }
        public List<BEInputSyohinInfo> InputSyohinInfoList { get; set; }
        public bool IsLotShireTanka { get; set; }
        public string LotNo { get; set; }
        public string SokoCode { get; set; }
        public string SyohinCode { get; set; }
    }
}
