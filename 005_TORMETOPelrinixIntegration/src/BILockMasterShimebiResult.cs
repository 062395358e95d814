/*
 * Returns the result of locking closing-day master data: the lock entries and the locked
 * BEMasterShimebi rows, each in a list that starts empty rather than null. Like the set lock
 * result, it is serialized under the shared XML type name BILockResult.
 */
using TORMETO.Pelrinix.BusinessEntity;
using System;
using System.Collections.Generic;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 締日ロック結果クラス
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType(nameof(BILockResult))]
    public class BILockMasterShimebiResult : BILockResultBase
    {
        /// <summary>
        /// 締日マスター情報エンティティ配列を取得または設定します。
        /// </summary>
        public List<BEMasterShimebi> ArrayOfBEMasterShimebi { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BILockMasterShimebiResult()
            : base()
        {
            ArrayOfBELock = new List<BELock>();
            ArrayOfBEMasterShimebi = new List<BEMasterShimebi>();
        }
    }
}
