/*
 * Bundles one unit-period price record: a validity period, a header and a list of detail rows,
 * each created empty in the constructor so none is null on a new instance.
 */
using System;
using TORMETO.BaseFramework;
using System.Collections.Generic;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品単位期間単価マスタ用ビジネスクラス
    /// </summary>
    [Serializable]
    public class BEMasterTaniKikanTanka : BusinessEntityBase
    {
        /// <summary>
        /// BE構造バージョン
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// 単位期間単価有効期間マスタ
        /// </summary>
        public BEMasterTaniKikanTankaPeriod MasterTaniKikanTankaPeriod { get; set; }

        /// <summary>
        /// 単位期間単価ヘッダマスタ
        /// </summary>
        public BEMasterTaniKikanTankaHeader MasterTaniKikanTankaHeader { get; set; }

        /// <summary>
        /// 単位期間単価明細マスタ
        /// </summary>
        private readonly List<BEMasterTaniKikanTankaDetail> m_MasterTaniKikanTankaDetailList;

        /// <summary>
        /// 単位期間単価明細マスタ
        /// </summary>
        public List<BEMasterTaniKikanTankaDetail> MasterTaniKikanTankaDetailList
        {
            // Get-only over a readonly field: callers fill this same list, and the list reference
            // itself is never replaced.
            get { return this.m_MasterTaniKikanTankaDetailList; }
        }

        /// <summary>
        /// BEMasterTaniKikanTankaのコンストラクタです。
        /// </summary>
        public BEMasterTaniKikanTanka()
        {
            // New instances are stamped with structure version 1.
            this.BEVersion = 1;

            this.MasterTaniKikanTankaPeriod = new BEMasterTaniKikanTankaPeriod();

            this.MasterTaniKikanTankaHeader = new BEMasterTaniKikanTankaHeader();

            // Starts empty; detail rows are added by callers.
            this.m_MasterTaniKikanTankaDetailList = new List<BEMasterTaniKikanTankaDetail>();
        }
    }
}
