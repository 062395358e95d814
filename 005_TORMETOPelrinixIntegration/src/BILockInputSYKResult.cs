/*
 * Pairs the lock list inherited from BILockResultBase with a list of BEInputSYK records, and is
 * written to XML under the type name BILockResult.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{

    /// <summary>
    /// 入力ロック結果ビジネスインテグレーション
    /// </summary>
    [Serializable(), XmlType("BILockResult")]
    public class BILockInputSYKResult : BILockResultBase
    {
        /// <summary>入力データ</summary>
        public List<BEInputSYK> ArrayOfBEInputSYK { get; set; }

        /// <summary>コンストラクタ</summary>
        public BILockInputSYKResult()
            : base()
        {
            // Both lists start empty rather than null, so callers can add to them straight away.
            ArrayOfBELock = new List<BELock>();
            ArrayOfBEInputSYK = new List<BEInputSYK>();
        }
    }
}
