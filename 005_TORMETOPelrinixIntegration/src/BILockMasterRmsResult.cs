/*
 * Carries a lock result together with the BEMasterRms records involved, written to XML under the
 * type name BILockResult.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// ロック結果(マスタRms)
    /// </summary>
    [Serializable]
    [XmlType("BILockResult")]
    public class BILockMasterRmsResult : BILockResultBase
    {
        /// <summary>
        /// BEMasterRmsのリスト
        /// </summary>
        public List<BEMasterRms> ArrayOfBEMasterRms { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public BILockMasterRmsResult()
        {
            // Both lists start empty, so neither the serializer nor callers ever meet a null list.
            this.ArrayOfBELock = new List<BELock>();
            this.ArrayOfBEMasterRms = new List<BEMasterRms>();
        }
    }
}
