/*
 * Holds the input values for one 発注税区分合計 (B14_HACZ) row: a header ID, a tax rate, and the amount,
 * 外税 and 内税 totals for that rate. Every member is a plain auto-property with no validation.
 */
namespace TORMETO.Pelrinix.Integration
{
    #region using句

    using System;
    using TORMETO.BaseFramework;

    #endregion

    /// <summary>
    /// 発注税区分合計（B14_HACZ）の入力値を保持する
    /// </summary>
    [Serializable]
    public class BEInputHACZ : BusinessEntityBase
    {
        #region プロパティ

        /// <summary>
        /// ヘッダＩＤ
        /// </summary>
        public int HeaderId { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        public decimal ZeiRitsu { get; set; }

        /// <summary>
        /// 金額合計
        /// </summary>
        public decimal KingakuGokei { get; set; }

        /// <summary>
        /// 外税合計
        /// </summary>
        public decimal SotoZeiGokei { get; set; }

        /// <summary>
        /// 内税合計
        /// </summary>
        public decimal UchiZeiGokei { get; set; }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputHACZ()
        {
            this.HeaderId = 0;
            // The constructor zeroes every member, so a new instance reads as an empty total with
            // a zero rate.
            this.ZeiRitsu = Decimal.Zero;
            this.KingakuGokei = Decimal.Zero;
            this.SotoZeiGokei = Decimal.Zero;
            this.UchiZeiGokei = Decimal.Zero;
        }
        #endregion
    }
}
