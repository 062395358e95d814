// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputMITZ : BusinessEntityBase
    {
        public int HeaderId { get; set; }
        public decimal KingakuGokei { get; set; }
        public decimal SotoZeiGokei { get; set; }
        public decimal UchiZeiGokei { get; set; }
        public decimal ZeiRitsu { get; set; }
    }
}
