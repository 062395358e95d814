// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputFRI : BusinessEntityBase
    {
        public enum FRIState
        {
            New,
        }

        public int BEVersion { get; set; }
        public List<BEInputFRID> InputFRIDList { get; set; } = new List<BEInputFRID>();
        public BEInputFRIH InputFRIH { get; set; } = new BEInputFRIH();
        public BEInputFRI.FRIState State { get; set; }
        public bool UpdateLastDenpyoNo { get; set; }
    }
}
