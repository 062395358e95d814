// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSetCondition : BusinessEntityBase
    {
        public BESETHCondition.OrderByType OrderBy { get; set; }
        public short SetSyohinCode { get; set; }
        public List<short> SetSyohinCodeCollection { get; set; }
        public WhereQueryOperator SetSyohinCodeOperator { get; set; }
    }
}
