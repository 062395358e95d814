/*
 * Pairs a list of BELock entries, inherited from BILockResultBase, with a list of BEMasterFms, and
 * is written to XML under the type name BILockResult rather than its class name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    #region ロック結果クラス

    /// <summary>
    /// 先方担当者マスター用ロック結果を表すビジネスエンティティです。
    /// </summary>
    [Serializable]
    [XmlType("BILockResult")]
    public class BILockMasterFmsResult : BILockResultBase
    {
        #region Property
        /// <summary>
        /// 先方担当者マスタービジネスインスタンスを取得または設定します。
        /// </summary>
        public List<BEMasterFms> ArrayOfBEMasterFms { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// ロック結果クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BILockMasterFmsResult()
        {
            //ロック情報ビジネスインスタンスを初期化
            this.ArrayOfBELock = new System.Collections.Generic.List<TORMETO.Pelrinix.BusinessEntity.BELock>();
            // Both lists start empty rather than null, so callers can add to them without checks.
            this.ArrayOfBEMasterFms = new System.Collections.Generic.List<BEMasterFms>();
        }
        #endregion
    }
    #endregion
}
