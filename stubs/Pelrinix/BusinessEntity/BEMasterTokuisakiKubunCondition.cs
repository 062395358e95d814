// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterTokuisakiKubunCondition : BusinessEntityBase
    {
        public EmsId KubunId { get; set; }
        public WhereQueryOperator KubunIdOperator { get; set; }
        public string TokuisakiKubunCode { get; set; }
        public List<string> TokuisakiKubunCodeCollection { get; set; }
        public WhereQueryOperator TokuisakiKubunCodeOperator { get; set; }
        public BEEMSCondition.OrderByType OrderBy { get; set; }
    }
}
