// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEBankBranchCondition : BusinessEntityBase
    {
        public enum OrderByType
        {
            MiseBango,
        }

        public int Id { get; set; }
        public WhereQueryOperator IdOperator { get; set; }
        public int BankId { get; set; }
        public WhereQueryOperator BankIdOperator { get; set; }
        public string Code { get; set; }
        public WhereQueryOperator CodeOperator { get; set; }
        public OrderByType OrderBy { get; set; }
        public bool OrderByDirection { get; set; }
    }
}
