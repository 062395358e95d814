// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BESakuinTradingResult : BusinessEntityBase
    {
        public IntDate Hizuke { get; set; }
        public int Kensu { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinMei { get; set; }
        public string SyohinMei2 { get; set; }
    }
}
