// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterProjectCondition : BusinessEntityBase
    {
        public BEPJMSCondition.OrderByType OrderBy { get; set; }
        public string ProCode { get; set; }
        public List<string> ProCodeCollection { get; set; }
        public WhereQueryOperator ProCodeOperator { get; set; }
        public string ProMei { get; set; }
        public WhereQueryOperator ProMeiOperator { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public WhereQueryOperator ShiyoKubunOperator { get; set; }
    }
}
