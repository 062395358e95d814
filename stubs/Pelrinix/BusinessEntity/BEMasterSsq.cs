// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSsq : BusinessEntityBase
    {
        public List<BEMasterSSQD> Details { get; set; } = new List<BEMasterSSQD>();
        public BEMasterSsqHeader Header { get; set; } = new BEMasterSsqHeader();
    }
}
