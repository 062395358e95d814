// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputTEHAPI : BusinessEntityBase
    {
        public int BEVersion { get; set; }
        public List<BEInputTEHD> InputTEHDList { get; set; } = new List<BEInputTEHD>();
        public BEInputTEHH InputTEHH { get; set; } = new BEInputTEHH();
        public BEInputTEH.TEHState State { get; set; }
        public bool UpdateLastDenpyoNo { get; set; }
    }
}
