/*
 * Returns the outcome of a project lock request: the inherited lock entries plus the
 * BEMasterProject records. Both lists are created in the constructor, so a new instance has empty,
 * non-null lists. Its XML type name, BILockResult, is the same one the part result uses.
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
    public class BILockMasterProjectResult : BILockResultBase
    {
        #region Property

        /// <summary>
        /// ビジネスエンティティデータ配列
        /// </summary>
        public List<BEMasterProject> ArrayOfBEMasterProject { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public BILockMasterProjectResult()
        {
            this.ArrayOfBELock = new List<BELock>();
            this.ArrayOfBEMasterProject = new List<BEMasterProject>();
        }
        #endregion
    }
}
