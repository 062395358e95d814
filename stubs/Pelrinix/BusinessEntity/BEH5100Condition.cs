// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEH5100Condition : BusinessEntityBase
    {
        public SeikyuSeisanKeitaiType SeikyuKeitai { get; set; }
        public IntDate SeikyuKikanFrom { get; set; }
        public IntDate SeikyuKikanTo { get; set; }
        public short SeikyuShimebi { get; set; }
        public string TokuisakiCodeFrom { get; set; }
    }
}
