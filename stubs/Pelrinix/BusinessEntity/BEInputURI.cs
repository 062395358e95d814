// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputURI : BusinessEntityBase
    {
        public enum URIState
        {
            Temporary,
        }

        public int BEVersion { get; set; }
        public List<BEInputURID> InputURIDList { get; set; } = new List<BEInputURID>();
        public BEInputURIH InputURIH { get; set; } = new BEInputURIH();
        public BEInputURIT InputURIT { get; set; } = new BEInputURIT();
        public BEInputURI.URIState State { get; set; }
        public bool UpdateLastDenpyoNo { get; set; }
    }
}
