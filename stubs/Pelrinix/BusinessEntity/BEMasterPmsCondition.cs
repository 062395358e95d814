// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterPmsCondition : BusinessEntityBase
    {
        public enum DisplayOrderType
        {
        }

        public bool DisplayMitoroku { get; set; }
        public DisplayOrderType DisplayOrder { get; set; }
        public bool IsPrintCondition { get; set; }
        public bool IsWithHistory { get; set; }
        public string JisyaSyohinCode { get; set; }
        public List<string> JisyaSyohinCodeCollection { get; set; }
        public WhereQueryOperator JisyaSyohinCodeOperator { get; set; }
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
        public PelrinixKanApplicationType SystemKubun { get; set; }
        public string TorihikisakiCode { get; set; }
        public List<string> TorihikisakiCodeCollection { get; set; }
        public WhereQueryOperator TorihikisakiCodeOperator { get; set; }
        public string TorihikisakiKubun1 { get; set; }
        public List<string> TorihikisakiKubun1Collection { get; set; }
        public WhereQueryOperator TorihikisakiKubun1Operator { get; set; }
        public string TorihikisakiKubun2 { get; set; }
        public List<string> TorihikisakiKubun2Collection { get; set; }
        public WhereQueryOperator TorihikisakiKubun2Operator { get; set; }
        public string TorihikisakiKubun3 { get; set; }
        public List<string> TorihikisakiKubun3Collection { get; set; }
        public WhereQueryOperator TorihikisakiKubun3Operator { get; set; }
        public string TorihikisakiKubun4 { get; set; }
        public List<string> TorihikisakiKubun4Collection { get; set; }
        public WhereQueryOperator TorihikisakiKubun4Operator { get; set; }
        public string TorihikisakiKubun5 { get; set; }
        public List<string> TorihikisakiKubun5Collection { get; set; }
        public WhereQueryOperator TorihikisakiKubun5Operator { get; set; }
        public string TorihikisakiMei { get; set; }
        public WhereQueryOperator TorihikisakiMeiOperator { get; set; }
    }
}
