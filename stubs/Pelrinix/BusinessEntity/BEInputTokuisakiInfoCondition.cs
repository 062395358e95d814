// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputTokuisakiInfoCondition : BusinessEntityBase
    {
        public OnOffType SyuBumon { get; set; }
        public OnOffType SyuTantosya { get; set; }
        public string TokuisakiCode { get; set; }
        public WhereQueryOperator TokuisakiCodeOperator { get; set; }
    }
}
