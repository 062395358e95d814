/*
 * Holds one customer quantity-price master record: one header plus a list of detail rows. The
 * constructor sets the version to 1 and creates an empty header and an empty detail list, so
 * neither starts as null. The list property has no setter and its field is readonly, so rows are
 * changed only through the list it returns.
 */
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 得意先数量単価マスター
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiSuryoTanka : BusinessEntityBase
    {
        #region BEバージョンプロパティ

        /// <summary>
        /// BEバージョン
        /// </summary>
        public int BEVersion { get; set; }
        #endregion

        #region 得意先単価ヘッダープロパティ

        /// <summary>
        /// 得意先単価ヘッダー
        /// </summary>
        public BEMasterTokuisakiSuryoTankaHeader MasterTokuisakiSuryoTankaHeader { get; set; }
        #endregion

        #region 得意先単価明細プロパティ

        /// <summary>
        /// 得意先単価明細リスト
        /// </summary>
        private readonly List<BEMasterTokuisakiSuryoTankaDetail> m_MasterTokuisakiSuryoTankaDetailList;

        /// <summary>
        /// 得意先単価明細リスト
        /// </summary>
        public List<BEMasterTokuisakiSuryoTankaDetail> MasterTokuisakiSuryoTankaDetailList
        {
            // Returns the owned list itself, so callers add or remove detail rows directly on this
            // object.
            get { return m_MasterTokuisakiSuryoTankaDetailList; }
        }
        #endregion

        #region コンストラクタ
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTokuisakiSuryoTanka() : base()
        {
            // BEバージョン
            this.BEVersion = 1; // 初期値設定

            // 得意先単価ヘッダー
            this.MasterTokuisakiSuryoTankaHeader = new BEMasterTokuisakiSuryoTankaHeader();

            // 得意先単価明細リスト
            this.m_MasterTokuisakiSuryoTankaDetailList = new List<BEMasterTokuisakiSuryoTankaDetail>();
        }
        #endregion
    }
}
