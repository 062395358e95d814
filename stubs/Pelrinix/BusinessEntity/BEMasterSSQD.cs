// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSSQD : BusinessEntityBase
    {
        public int HeaderId { get; set; }
        public short Edaban { get; set; }
        public PkbnType TaniKubun { get; set; }
        public decimal Suryo { get; set; }
        public decimal HyojunKakaku { get; set; }
        public decimal Genka { get; set; }
        public decimal Baika1 { get; set; }
        public decimal Baika2 { get; set; }
        public decimal Baika3 { get; set; }
        public decimal Baika4 { get; set; }
        public decimal Baika5 { get; set; }
        public decimal ShireTanka { get; set; }
    }
}
