/*
 * Bundles a unit-quantity price: one header and a list of detail rows, both created in the
 * constructor so neither is null on a new instance.
 */
using System;
using TORMETO.BaseFramework;
using System.Collections.Generic;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品単位数量単価取得用ビジネスクラス
    /// </summary>
    [Serializable]
    public class BEMasterTaniSuryoTanka : BusinessEntityBase
    {
        /// <summary>
        /// BE構造バージョン
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// 単位数量単価ヘッダマスタ
        /// </summary>
        public BEMasterTaniSuryoTankaHeader MasterTaniSuryoTankaHeader { get; set; }

        /// <summary>
        /// 単位数量単価明細マスタ
        /// </summary>
        private readonly List<BEMasterTaniSuryoTankaDetail> m_MasterTaniSuryoTankaDetailList;

        /// <summary>
        /// 単位数量単価明細マスタ
        /// </summary>
        public List<BEMasterTaniSuryoTankaDetail> MasterTaniSuryoTankaDetailList
        {
            // Get-only over a readonly field, so callers add rows to this list rather than
            // replacing it.
            get { return this.m_MasterTaniSuryoTankaDetailList; }
        }

        /// <summary>
        /// BEMasterTaniSuryoTankaのコンストラクタです。
        /// </summary>
        public BEMasterTaniSuryoTanka()
        {
            // New instances start at structure version 1.
            this.BEVersion = 1;

            this.MasterTaniSuryoTankaHeader = new BEMasterTaniSuryoTankaHeader();

            // Starts empty.
            this.m_MasterTaniSuryoTankaDetailList = new List<BEMasterTaniSuryoTankaDetail>();
        }
    }
}
