/*
 * Holds the trailer of one order slip: a header ID link plus the amount total and the external and
 * internal tax totals, all starting at 0.
 */
using System;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 受注トレーラのビジネスエンティティです。
    /// </summary>
    [Serializable]
    public class BEInputJUCT : TORMETO.BaseFramework.BusinessEntityBase
    {
        #region 内部プロパティ

        #region 一般フィールド

        /// <summary>
        /// ヘッダーIDです。
        /// </summary>
        public Int32 HeaderId { get; set; }

        /// <summary>
        /// 金額合計です。
        /// </summary>
        public Decimal KingakuGokei { get; set; }

        /// <summary>
        /// 外税額合計です。
        /// </summary>
        public Decimal SotoZeiGokei { get; set; }

        /// <summary>
        /// 内税額合計です。
        /// </summary>
        public Decimal UchiZeiGokei { get; set; }

        #endregion 一般フィールド

        #region 汎用フィールド
        #endregion 汎用フィールド

        #endregion 内部プロパティ

        #region コンストラクタ
        /// <summary>
        /// 受注トレーラのビジネスエンティティのコンストラクタです。
        /// </summary>
        public BEInputJUCT()
        {
        // 一般フィールドのメンバ初期化
        HeaderId = 0;
        // Totals are stored values, not sums taken from the detail rows; callers set them.
        KingakuGokei = 0;
        // SotoZeiGokei and UchiZeiGokei are separate Decimals, and neither is derived from the
        // other.
        SotoZeiGokei = 0;
        UchiZeiGokei = 0;
        }
        #endregion
    }
}
