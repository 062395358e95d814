// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSpq : BusinessEntityBase
    {
        public List<BEMasterSPQD> Details { get; set; } = new List<BEMasterSPQD>();
        public BEMasterSpqHeader Header { get; set; } = new BEMasterSpqHeader();
        public BEMasterSpqPeriod Period { get; set; } = new BEMasterSpqPeriod();
    }
}
