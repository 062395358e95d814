// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputSYK : BusinessEntityBase
    {
        public int BEVersion { get; set; }
        public BEInputSYKC InputSYKC { get; set; } = new BEInputSYKC();
        public List<BEInputSYKD> InputSYKDList { get; set; } = new List<BEInputSYKD>();
        public BEInputSYKH InputSYKH { get; set; } = new BEInputSYKH();
        public BEInputSYKT InputSYKT { get; set; } = new BEInputSYKT();
        public List<BEInputSYKZ> InputSYKZList { get; set; } = new List<BEInputSYKZ>();
        public bool IsCalcDetailTax { get; set; }
        public bool RecaluculateSubtotalByTotal { get; set; }
        public short State { get; set; }
        public bool UpdateLastDenpyoNo { get; set; }
    }
}
