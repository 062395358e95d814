// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEAreaUser : BusinessEntityBase
    {
        public int Id { get; set; }
        public string NameCache { get; set; }
        public DateTime UpdateTime { get; set; }
        public string UserId { get; set; }
    }
}
