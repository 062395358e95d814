/*
 * Result of a staff lock check: lock entries inherited from BILockResultBase plus staff entities.
 * Both lists start empty, and the XML type name is BILockResult.
 */
using System;
using System.Collections.Generic;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 担当者ロック検査結果
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType("BILockResult")]
    public class BILockMasterTantosyaResult : BILockResultBase
    {
        /// <summary>
        /// 担当者エンティティList
        /// </summary>
        public List<BEMasterTantosya> ArrayOfBEMasterTantosya { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BILockMasterTantosyaResult()
            : base()
        {
            // Set after the base constructor runs, so the inherited list starts empty.
            ArrayOfBELock = new List<BELock>();
            ArrayOfBEMasterTantosya = new List<BEMasterTantosya>();
        }
    }
}
