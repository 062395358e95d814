// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputHAC : BusinessEntityBase
    {
        public enum HACState
        {
            NONE,
        }

        public int BEVersion { get; set; }
        public BEInputHACC InputHACC { get; set; } = new BEInputHACC();
        public List<BEInputHACD> InputHACDList { get; set; } = new List<BEInputHACD>();
        public BEInputHACH InputHACH { get; set; } = new BEInputHACH();
        public BEInputHACT InputHACT { get; set; } = new BEInputHACT();
        public List<BEInputHACZ> InputHACZList { get; set; } = new List<BEInputHACZ>();
        public bool IsCalcDetailTax { get; set; }
        public bool RecaluculateSubtotalByTotal { get; set; }
        public BEInputHAC.HACState State { get; set; }
        public bool UpdateLastDenpyoNo { get; set; }
    }
}
