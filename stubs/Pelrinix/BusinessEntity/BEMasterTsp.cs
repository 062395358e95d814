// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterTsp : BusinessEntityBase
    {
        public List<BEMasterTSPD> Details { get; set; } = new List<BEMasterTSPD>();
        public BEMasterTspHeader Header { get; set; } = new BEMasterTspHeader();
    }
}
