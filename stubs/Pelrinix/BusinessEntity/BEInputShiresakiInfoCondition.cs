// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputShiresakiInfoCondition : BusinessEntityBase
    {
        public string ShiresakiCode { get; set; }
        public WhereQueryOperator ShiresakiCodeOperator { get; set; }
        public OnOffType SyuBumon { get; set; }
        public OnOffType SyuTantosya { get; set; }
    }
}
