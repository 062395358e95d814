// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterTantosyaCondition : BusinessEntityBase
    {
        public BEEMSTCondition.OrderByType OrderBy { get; set; }
        public string TantosyaCode { get; set; }
        public List<string> TantosyaCodeCollection { get; set; }
        public WhereQueryOperator TantosyaCodeOperator { get; set; }
    }
}
