// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEBankCondition : BusinessEntityBase
    {
        public enum OrderByType
        {
            KinyuKikanCode,
        }

        public int Id { get; set; }
        public WhereQueryOperator IdOperator { get; set; }
        public string Code { get; set; }
        public List<string> CodeCollection { get; set; }
        public WhereQueryOperator CodeOperator { get; set; }
        public OrderByType OrderBy { get; set; }
        public bool OrderByDirection { get; set; }
    }
}
