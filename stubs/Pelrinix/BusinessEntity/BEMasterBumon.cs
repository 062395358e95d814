// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterBumon : BusinessEntityBase
    {
        public string BumonCode { get; set; }
        public string BumonMei { get; set; }
        public string SokoCode { get; set; }
        public string KaikeiBumon { get; set; }
        public DateTime Kosinbi { get; set; }
    }
}
