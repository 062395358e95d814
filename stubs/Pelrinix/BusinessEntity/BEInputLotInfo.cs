// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputLotInfo : BusinessEntityBase
    {
        public decimal LotGenka { get; set; }
        public int LotId { get; set; }
        public string LotNo { get; set; }
        public PermissionType LotShiyoKubun { get; set; }
        public IntDate LotYukoKigen { get; set; }
    }
}
