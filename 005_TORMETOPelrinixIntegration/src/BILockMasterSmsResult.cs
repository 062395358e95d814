/*
 * Result object for a master lock transaction. It carries the locked BEMasterSms entities
 * alongside the lock list it inherits, and is serialized under the XML type name BILockResult.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// マスタロックトランザクション データ連携結果クラス
    /// </summary>
    [Serializable]
    [XmlType("BILockResult")]
    public class BILockMasterSmsResult : BILockResultBase
    {
        #region Properties
        /// <summary>
        /// <para>BEMasterSms の配列を取得/設定します。</para>
        /// </summary>
        public List<BEMasterSms> ArrayOfBEMasterSms { get; set; }
        #endregion

        /// <summary>
        /// <para>コンストラクタです。</para>
        /// </summary>
        public BILockMasterSmsResult()
            : base()
        {
            // Both lists start empty rather than null, so callers can add to or enumerate a new
            // instance without a null check. The base constructor has already run before these
            // assignments.
            this.ArrayOfBELock = new List<BELock>();
            this.ArrayOfBEMasterSms = new List<BEMasterSms>();
        }
    }
}
