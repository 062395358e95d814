// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BESakuinLms : BusinessEntityBase
    {
        public decimal GenZaikosu { get; set; }
        public decimal JuchuZansu { get; set; }
        public decimal KariSyukaZansu { get; set; }
        public int LotId { get; set; }
        public string LotNo { get; set; }
        public IntDate SaisyuNyukabi { get; set; }
        public Digit SuryoKeta { get; set; }
        public IntDate YukoKigen { get; set; }
        public decimal YukoZaikosu { get; set; }
    }
}
