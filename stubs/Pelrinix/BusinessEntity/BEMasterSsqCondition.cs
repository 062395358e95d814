// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSsqCondition : BusinessEntityBase
    {
        public OnOffType IsWithHistory { get; set; }
        public OnOffType IsWithUpdateUserName { get; set; }
        public string SyohinCode { get; set; }
        public List<string> SyohinCodeCollection { get; set; }
        public WhereQueryOperator SyohinCodeOperator { get; set; }
        public string SyohinKubun1 { get; set; }
        public List<string> SyohinKubun1Collection { get; set; }
        public WhereQueryOperator SyohinKubun1Operator { get; set; }
        public string SyohinKubun2 { get; set; }
        public List<string> SyohinKubun2Collection { get; set; }
        public WhereQueryOperator SyohinKubun2Operator { get; set; }
        public string SyohinKubun3 { get; set; }
        public List<string> SyohinKubun3Collection { get; set; }
        public WhereQueryOperator SyohinKubun3Operator { get; set; }
        public string SyohinKubun4 { get; set; }
        public List<string> SyohinKubun4Collection { get; set; }
        public WhereQueryOperator SyohinKubun4Operator { get; set; }
        public string SyohinKubun5 { get; set; }
        public List<string> SyohinKubun5Collection { get; set; }
        public WhereQueryOperator SyohinKubun5Operator { get; set; }
        public string SyohinMei { get; set; }
        public WhereQueryOperator SyohinMeiOperator { get; set; }
    }
}
