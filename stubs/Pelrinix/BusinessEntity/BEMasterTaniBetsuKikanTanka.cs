// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterTaniBetsuKikanTanka : BusinessEntityBase
    {
        public List<BEMasterTaniBetsuKikanTankaDetail> Details { get; set; } = new List<BEMasterTaniBetsuKikanTankaDetail>();
        public BEMasterTaniBetsuKikanTankaHeader Header { get; set; } = new BEMasterTaniBetsuKikanTankaHeader();
        public BEMasterTaniBetsuKikanTankaPeriod Period { get; set; } = new BEMasterTaniBetsuKikanTankaPeriod();
    }
}
