/*
 * Result of a summary lock check: inherited lock entries plus summary entities. Both lists start
 * empty, and the class serializes under the XML type name BILockResult.
 */
using System;
using System.Collections.Generic;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 摘要ロック検査結果
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType("BILockResult")]
    public class BILockMasterTekiyoResult : BILockResultBase
    {
        /// <summary>
        /// 摘要エンティティList
        /// </summary>
        public List<BEMasterTekiyo> ArrayOfBEMasterTekiyo { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BILockMasterTekiyoResult()
            : base()
        {
            // This overrides whatever the base constructor assigned with an empty list.
            ArrayOfBELock = new List<BELock>();
            ArrayOfBEMasterTekiyo = new List<BEMasterTekiyo>();
        }
    }
}
