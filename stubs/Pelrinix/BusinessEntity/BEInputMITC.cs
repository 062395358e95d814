// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputMITC : BusinessEntityBase
    {
        public string CommentString { get; set; }
        public string FusenString { get; set; }
        public int HeaderId { get; set; }
    }
}
