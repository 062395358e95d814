// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputMIT : BusinessEntityBase
    {
        public enum MITState
        {
            Normal,
        }

        public int BEVersion { get; set; }
        public BEInputMITC InputMITC { get; set; } = new BEInputMITC();
        public List<BEInputMITD> InputMITDList { get; set; } = new List<BEInputMITD>();
        public BEInputMITH InputMITH { get; set; } = new BEInputMITH();
        public BEInputMITT InputMITT { get; set; } = new BEInputMITT();
        public List<BEInputMITZ> InputMITZList { get; set; } = new List<BEInputMITZ>();
        public bool IsCalcDetailTax { get; set; }
        public bool RecaluculateSubtotalByTotal { get; set; }
        public BEInputMIT.MITState State { get; set; }
        public bool UpdateLastDenpyoNo { get; set; }
    }
}
