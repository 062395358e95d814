// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputSyukasakiInfoCondition : BusinessEntityBase
    {
        public OnOffType SyuBumon { get; set; }
        public OnOffType SyuTantosya { get; set; }
        public string SyukasakiCode { get; set; }
        public WhereQueryOperator SyukasakiCodeOperator { get; set; }
    }
}
