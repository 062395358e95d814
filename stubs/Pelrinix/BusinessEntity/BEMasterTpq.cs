// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterTpq : BusinessEntityBase
    {
        public List<BEMasterTPQD> Details { get; set; } = new List<BEMasterTPQD>();
        public BEMasterTpqHeader Header { get; set; } = new BEMasterTpqHeader();
        public BEMasterTpqPeriod Period { get; set; } = new BEMasterTpqPeriod();
    }
}
