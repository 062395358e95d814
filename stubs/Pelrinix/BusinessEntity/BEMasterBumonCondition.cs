// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterBumonCondition : BusinessEntityBase
    {
        public string BumonCode { get; set; }
        public List<string> BumonCodeCollection { get; set; }
        public WhereQueryOperator BumonCodeOperator { get; set; }
        public BEEMSBCondition.OrderByType OrderBy { get; set; }
    }
}
