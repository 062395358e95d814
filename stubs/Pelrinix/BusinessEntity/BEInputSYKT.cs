// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputSYKT : BusinessEntityBase
    {
        public decimal Hasu { get; set; }
        public int HeaderId { get; set; }
        public decimal Hosei { get; set; }
        public IntDate HoseiHizuke { get; set; }
        public decimal SotoZeiGokei { get; set; }
        public decimal UchiZeiGokei { get; set; }
        public decimal UriageGokei { get; set; }
    }
}
