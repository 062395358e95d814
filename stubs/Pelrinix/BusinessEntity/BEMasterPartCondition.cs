// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterPartCondition : BusinessEntityBase
    {
        public string Color { get; set; }
        public WhereQueryOperator ColorOperator { get; set; }
        public string KikakuKataban { get; set; }
        public WhereQueryOperator KikakuKatabanOperator { get; set; }
        public BEPARHCondition.OrderByType OrderBy { get; set; }
        public string SeihinCode { get; set; }
        public List<string> SeihinCodeCollection { get; set; }
        public WhereQueryOperator SeihinCodeOperator { get; set; }
        public string Size { get; set; }
        public WhereQueryOperator SizeOperator { get; set; }
        public string SyohinCode2 { get; set; }
        public List<string> SyohinCode2Collection { get; set; }
        public WhereQueryOperator SyohinCode2Operator { get; set; }
        public string SyohinCode3 { get; set; }
        public List<string> SyohinCode3Collection { get; set; }
        public WhereQueryOperator SyohinCode3Operator { get; set; }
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
        public string SyuShiresaki { get; set; }
        public List<string> SyuShiresakiCollection { get; set; }
        public WhereQueryOperator SyuShiresakiOperator { get; set; }
    }
}
