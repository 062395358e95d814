using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品　数量単価マスタ明細ビジネスエンティティです
    /// </summary>
    [Serializable()]
    public class BEMasterSuryoTankaDetail : global::TORMETO.BaseFramework.BusinessEntityBase
    {
        /// <summary>
        /// ヘッダ情報．Idです
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int HeaderId { get; set; }

        /// <summary>
        /// 枝番です
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public short Edaban { get; set; }

        /// <summary>
        /// 数量です
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal Suryo { get; set; }

        /// <summary>
        /// 標準価格
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal HyojunKakaku { get; set; }

        /// <summary>
        /// 原価
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal Genka { get; set; }

        /// <summary>
        /// 売価１
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal Baika1 { get; set; }

        /// <summary>
        /// 売価２
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal Baika2 { get; set; }

        /// <summary>
        /// 売価３
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal Baika3 { get; set; }

        /// <summary>
        /// 売価４
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal Baika4 { get; set; }

        /// <summary>
        /// 売価５
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal Baika5 { get; set; }

        /// <summary>
        /// 仕入れ単価
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public decimal ShireTanka { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterSuryoTankaDetail()
        {
            // HeaderId 0 and Edaban 0 are the starting values until the row is tied to a header
            // and numbered.
            this.HeaderId = 0;
            this.Edaban = 0;
            // Quantity and every price start at decimal zero, so an untouched row reads as zero
            // prices, never as missing values.
            this.Suryo = System.Decimal.Zero;
            this.HyojunKakaku = System.Decimal.Zero;
            this.Genka = System.Decimal.Zero;
            this.Baika1 = System.Decimal.Zero;
            this.Baika2 = System.Decimal.Zero;
            this.Baika3 = System.Decimal.Zero;
            this.Baika4 = System.Decimal.Zero;
            this.Baika5 = System.Decimal.Zero;
            this.ShireTanka = System.Decimal.Zero;
        }
    }
}
