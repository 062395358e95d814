/*
 * Identifies one record by Id plus a list of integer sequence numbers. Instances are carried in
 * BENyukinKeshikomiCondition.ConditionList.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORMETO.BaseFramework;


namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 入金伝票抽出条件
    /// </summary>
    [System.Serializable]
    public class BENyukinDenpyoCondition : TORMETO.BaseFramework.BusinessEntityBase
    {
        /// <summary>
        /// 入金伝票ID
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// 請求明細ID
        /// </summary>
        [XmlArrayItem("Sequence")]
        public List<int> SequenceList
        {
            // Each item is written as a Sequence element. The list is not created here, so it is
            // null until assigned.
            get;
            set;
        }
    }
}
