/*
 * Carries the result of a lock-list request: the lock entries in the base class's ArrayOfBELock
 * plus a list of BEInputURI entities. Under XML serialization it uses the type name BILockResult
 * instead of the class name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// ロック中明細情報一覧取得の戻り値を格納するビジネスインテグレーション型です。
    /// </summary>
    [Serializable,
    XmlType("BILockResult")]
    public class BILockInputURIResult :
        BILockResultBase
    {
        #region プロパティ

        /// <summary>
        /// 取得した出荷明細のビジネスエンティティ一覧です。
        /// </summary>
        public List<BEInputURI> ArrayOfBEInputURI { get; set; }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public BILockInputURIResult()
            : base()
        {
            // Both lists start empty rather than null, so results can be added and serialized
            // without null checks.
            this.ArrayOfBELock = new List<TORMETO.Pelrinix.BusinessEntity.BELock>();
            this.ArrayOfBEInputURI = new List<BEInputURI>();
        }

        #endregion コンストラクタ
    }
}
