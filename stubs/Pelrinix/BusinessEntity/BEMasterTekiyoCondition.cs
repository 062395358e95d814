// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterTekiyoCondition : BusinessEntityBase
    {
        public EmsId KubunId { get; set; }
        public WhereQueryOperator KubunIdOperator { get; set; }
        public BEEMSCondition.OrderByType OrderBy { get; set; }
        public string TekiyoCode { get; set; }
        public List<string> TekiyoCodeCollection { get; set; }
        public WhereQueryOperator TekiyoCodeOperator { get; set; }
    }
}
