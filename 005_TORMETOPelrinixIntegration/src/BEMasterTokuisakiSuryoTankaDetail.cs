using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 得意先数量単価マスター明細
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiSuryoTankaDetail : BusinessEntityBase
    {
        #region ヘッダーIDプロパティ

        /// <summary>
        /// ヘッダーID
        /// </summary>
        public int HeaderId { get; set; }
        #endregion

        #region 枝番プロパティ

        /// <summary>
        /// 枝番
        /// </summary>
        public short Edaban { get; set; }
        #endregion

        #region 数量プロパティ

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Suryo { get; set; }
        #endregion

        #region 単価プロパティ

        /// <summary>
        /// 単価
        /// </summary>
        public decimal Tanka { get; set; }
        #endregion

        #region コンストラクタ
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTokuisakiSuryoTankaDetail()
            : base()
        {
            // ヘッダーID
            this.HeaderId = 0;  // 初期値設定

            // 枝番
            this.Edaban = 0;  // 初期値設定

            // 数量
            this.Suryo = 0;  // 初期値設定

            // 単価
            this.Tanka = 0;  // 初期値設定
        }
        #endregion
    }
}
