// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSpm : BusinessEntityBase
    {
        public int BEVersion { get; set; }
        public List<BEMasterSPMD> Details { get; set; } = new List<BEMasterSPMD>();
        public BEMasterSpmHeader Header { get; set; } = new BEMasterSpmHeader();
    }
}
