/*
 * Returns the outcome of a part lock request: the lock entries inherited from BILockResultBase and
 * the BEMasterPart records. Both lists are created in the constructor, so neither is null on a new
 * instance. The class serializes under the XML type name BILockResult.
 */
using TORMETO.Pelrinix.BusinessEntity;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// ロック結果
    /// </summary>
    [Serializable()]
    [XmlType("BILockResult")]
    public class BILockMasterPartResult : BILockResultBase
    {
        #region Property

        /// <summary>
        /// ビジネスエンティティデータ配列
        /// </summary>
        public List<BEMasterPart> ArrayOfBEMasterPart { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public BILockMasterPartResult()
        {
            this.ArrayOfBELock = new List<BELock>();
            this.ArrayOfBEMasterPart = new List<BEMasterPart>();
        }
        #endregion
    }
}
