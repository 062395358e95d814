/*
 * Returns the result of taking a lock on lot master records: the lock entries inherited from
 * BILockResultBase plus the affected lot records. XmlType gives it the XML type name BILockResult.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// ロットマスタのロック取得処理の戻り値クラスです。
    /// </summary>
    [Serializable()]
    [XmlType("BILockResult")]
    public class BILockMasterLotResult : BILockResultBase
    {
        /// <summary>ロットマスタ情報のARRAYOF配列（結果）</summary>
        public List<BEMasterLot> ArrayOfBEMasterLot { get; set; }

        /// <summary>コンストラクタ</summary>
        public BILockMasterLotResult()
        {
            // Both lists start empty rather than null, so callers can add or enumerate right after
            // construction.
            this.ArrayOfBELock = new List<BELock>();
            this.ArrayOfBEMasterLot = new List<BEMasterLot>();
        }
    }
}
