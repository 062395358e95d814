// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEFusen : BusinessEntityBase
    {
        public int BEVersion { get; set; }
        public string CommentString { get; set; }
        public OnOffType FusenCommentFlag { get; set; }
        public string FusenString { get; set; }
        public int HeaderId { get; set; }
        public DateTime Kosinbi { get; set; }
    }
}
