/*
 * Bundles a quantity price header with its detail rows and a version number. The constructor sets
 * the version to 1 and creates an empty header and an empty detail list, so neither starts as
 * null.
 */
using TORMETO.BaseFramework;
using System;
using System.Collections.Generic;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品　数量単価マスタビジネスエンティティです。
    /// </summary>
    [Serializable()]
    public class BEMasterSuryoTanka : global::TORMETO.BaseFramework.BusinessEntityBase
    {
        /// <summary>
        /// ビジネスエンティティバージョン
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int BEVersion { get; set; }

        /// <summary>
        /// 商品数量単価ヘッダ情報
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public BEMasterSuryoTankaHeader MasterSuryoTankaHeader { get; set; }

        /// <summary>
        /// 商品数量単価明細情報のリストです
        /// </summary>
        private readonly global::System.Collections.Generic.List<BEMasterSuryoTankaDetail> m_MasterSuryoTankaDetailList;

        /// <summary>
        /// 商品数量単価明細情報のリストを取得します
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public global::System.Collections.Generic.List<BEMasterSuryoTankaDetail> MasterSuryoTankaDetailList
        {
            // The field is readonly and the property has no setter, so callers add and remove rows
            // on this one list. Nothing here copies the header's Id into each row's HeaderId.
            get { return m_MasterSuryoTankaDetailList; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterSuryoTanka()
        {
            // New instances start at version 1. The setter is public, so a caller can overwrite
            // the version afterward.
            this.BEVersion = 1;
            this.MasterSuryoTankaHeader = new BEMasterSuryoTankaHeader();
            this.m_MasterSuryoTankaDetailList = new global::System.Collections.Generic.List<BEMasterSuryoTankaDetail>();
        }
    }
}
