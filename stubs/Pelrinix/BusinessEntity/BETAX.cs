// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BETAX : BusinessEntityBase
    {
        public int Jissibi { get; set; }
        public DateTime Kosinbi { get; set; }
        public decimal Rate1 { get; set; }
        public decimal Rate2 { get; set; }
        public decimal Rate3 { get; set; }
        public decimal Rate4 { get; set; }
        public decimal Rate5 { get; set; }
        public decimal Rate6 { get; set; }
        public decimal Rate7 { get; set; }
        public decimal Rate8 { get; set; }
        public decimal Rate9 { get; set; }
    }
}
