// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputNYK : BusinessEntityBase
    {
        public enum NYKState
        {
            Normal,
        }

        public int BEVersion { get; set; }
        public BEInputNYKC InputNYKC { get; set; } = new BEInputNYKC();
        public List<BEInputNYKD> InputNYKDList { get; set; } = new List<BEInputNYKD>();
        public BEInputNYKH InputNYKH { get; set; } = new BEInputNYKH();
        public BEInputNYKT InputNYKT { get; set; } = new BEInputNYKT();
        public List<BEInputNYKZ> InputNYKZList { get; set; } = new List<BEInputNYKZ>();
        public bool IsCalcDetailTax { get; set; }
        public bool RecaluculateSubtotalByTotal { get; set; }
        public BEInputNYK.NYKState State { get; set; }
        public bool UpdateLastDenpyoNo { get; set; }
    }
}
