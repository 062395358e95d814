// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BES5100Condition : BusinessEntityBase
    {
        public SeikyuSeisanKeitaiType SeisanKeitai { get; set; }
        public IntDate SeisanKikanFrom { get; set; }
        public IntDate SeisanKikanTo { get; set; }
        public short ShiharaiShimebi { get; set; }
        public string ShiresakiCodeFrom { get; set; }
    }
}
