// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterPart : BusinessEntityBase
    {
        public int BEVersion { get; set; }
        public List<BEMasterPARD> Details { get; set; } = new List<BEMasterPARD>();
        public BEMasterPartHeader Header { get; set; } = new BEMasterPartHeader();
    }
}
