/*
 * Returns 得意先 basic master rows together with their lock entries from a locking call. It inherits
 * the lock list from BILockResultBase, serializes under the XML type name BILockResult, and its
 * constructor starts both lists empty so callers can add rows and locks without null checks.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Integration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///     排他情報返却値のだ。
    /// </summary>
    [Serializable()]
    [XmlType("BILockResult")]
    public class BILockMasterCmsResult : BILockResultBase
    {
        #region プロパティ

        /// <summary>
        ///     得意先の基本情報マスタ情報のだ。
        /// </summary>
        public List<BEMasterCms> ArrayOfBEMasterCms { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 取得した排他情報返却値を初期化する。
        /// </summary>
        public BILockMasterCmsResult()
            : base()
        {
            // Runs after the base constructor and replaces whatever list it left in ArrayOfBELock
            // with a new empty one.
            ArrayOfBELock = new List<BELock>();
            // Starts the master rows as an empty list rather than null, so a result with no rows
            // serializes as an empty list.
            ArrayOfBEMasterCms = new List<BEMasterCms>();
        }
        #endregion
    }
}
