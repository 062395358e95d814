// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterShimebiCondition : BusinessEntityBase
    {
        public BESMBCondition.OrderByType OrderBy { get; set; }
        public short ShimebiCode { get; set; }
        public List<short> ShimebiCodeCollection { get; set; }
        public WhereQueryOperator ShimebiCodeOperator { get; set; }
        public PelrinixKanApplicationType SystemKubun { get; set; }
        public WhereQueryOperator SystemKubunOperator { get; set; }
    }
}
