// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterShiresakiKubunCondition : BusinessEntityBase
    {
        public enum OrderByType
        {
            KubunIdShiresakiKubunCode,
        }

        public EmsId KubunId { get; set; }
        public WhereQueryOperator KubunIdOperator { get; set; }
        public string ShiresakiKubunCode { get; set; }
        public List<string> ShiresakiKubunCodeCollection { get; set; }
        public WhereQueryOperator ShiresakiKubunCodeOperator { get; set; }
        public OrderByType OrderBy { get; set; }
    }
}
