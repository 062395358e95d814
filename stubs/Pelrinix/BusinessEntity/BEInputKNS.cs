// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputKNS : BusinessEntityBase
    {
        public enum KanseiState
        {
            Draft,
        }

        public int BEVersion { get; set; }
        public List<BEInputKNSD> InputKNSDList { get; set; } = new List<BEInputKNSD>();
        public BEInputNYK InputNYK { get; set; } = new BEInputNYK();
        public bool IsCalcDetailTax { get; set; }
        public bool IsCalcTax { get; set; }
        public bool IsCalcTotal { get; set; }
        public BEInputKNS.KanseiState State { get; set; }
        public bool UpdateLastDenpyoNo { get; set; }
    }
}
