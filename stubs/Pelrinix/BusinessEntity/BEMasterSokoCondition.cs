// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSokoCondition : BusinessEntityBase
    {
        public EmsId KubunId { get; set; }
        public BEEMSCondition.OrderByType OrderBy { get; set; }
        public string SokoCode { get; set; }
        public List<string> SokoCodeCollection { get; set; }
        public WhereQueryOperator SokoCodeOperator { get; set; }
    }
}
