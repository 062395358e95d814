/*
 * Result carrying lock records and stock transfer slips, serialized under the XML type name
 * BILockResult; the constructor starts both lists empty rather than null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using TORMETO.Pelrinix.Integration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>ロック情報取得結果用ビジネスエンティティ</summary>
    [System.Serializable()]
    [XmlType("BILockResult")]
    public class BILockInputFRIResult : BILockResultBase
    {
        /// <summary>在庫振替伝票リスト</summary>
        public List<BEInputFRI> ArrayOfBEInputFRI { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BILockInputFRIResult()
        {
            // ArrayOfBELock comes from BILockResultBase and is assigned here.
            ArrayOfBELock = new List<TORMETO.Pelrinix.BusinessEntity.BELock>();
            ArrayOfBEInputFRI = new List<BEInputFRI>();
        }
    }
}
