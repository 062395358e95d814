// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputJUC : BusinessEntityBase
    {
        public enum JUCState
        {
        }

        public int BEVersion { get; set; }
        public BEInputJUCC InputJUCC { get; set; } = new BEInputJUCC();
        public List<BEInputJUCD> InputJUCDList { get; set; } = new List<BEInputJUCD>();
        public BEInputJUCH InputJUCH { get; set; } = new BEInputJUCH();
        public BEInputJUCT InputJUCT { get; set; } = new BEInputJUCT();
        public List<BEInputJUCZ> InputJUCZList { get; set; } = new List<BEInputJUCZ>();
        public bool IsCalcDetailTax { get; set; }
        public bool RecaluculateSubtotalByTotal { get; set; }
        public BEInputJUC.JUCState State { get; set; }
        public bool UpdateLastDenpyoNo { get; set; }
    }
}
