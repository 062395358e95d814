/*
 * Returns the result of locking set master data: the lock entries and the locked BEMasterSet rows,
 * each held in a list that starts empty rather than null. Through its XmlType attribute, the class
 * is serialized under the type name BILockResult.
 */
using TORMETO.Pelrinix.BusinessEntity;
using System;
using System.Collections.Generic;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// セット構成情報ロック結果クラス
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType(nameof(BILockResult))]
    public class BILockMasterSetResult : BILockResultBase
    {
        /// <summary>
        /// セットマスターエンティティ配列を取得または設定します。
        /// </summary>
        public List<BEMasterSet> ArrayOfBEMasterSet { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BILockMasterSetResult()
            : base()
        {
            ArrayOfBELock = new List<BELock>();
            ArrayOfBEMasterSet = new List<BEMasterSet>();
        }
    }
}
