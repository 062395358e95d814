// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputNKNBase : BusinessEntityBase
    {
        public enum NKNState
        {
            Current,
        }

        public int BEVersion { get; set; }
        public BEInputNKN InputNKN { get; set; } = new BEInputNKN();
        public BEInputNKNBase.NKNState State { get; set; }
        public bool UpdateLastDenpyoNo { get; set; }
    }
}
