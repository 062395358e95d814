// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSMST : BusinessEntityBase
    {
        public string Comment { get; set; }
        public decimal Irisu { get; set; }
        public string SyohinCode { get; set; }
        public string Tani { get; set; }
        public PkbnType TaniKubun { get; set; }
    }
}
