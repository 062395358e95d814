// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputSKNBase : BusinessEntityBase
    {
        public enum SKNState
        {
        }

        public int BEVersion { get; set; }
        public BEInputSKN InputSKN { get; set; } = new BEInputSKN();
        public BEInputSKNBase.SKNState State { get; set; }
        public bool UpdateLastDenpyoNo { get; set; }
    }
}
