/*
 * Carries one consumption-tax summary row of an order-backlog input as a serializable entity: the
 * order-backlog header ID it belongs to, a tax rate and three decimal totals, all settable and
 * starting at zero.
 */
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// BEInput受注残入力（消費税集計データ）
    /// </summary>
    [Serializable]
    public class BEInputJUCZ : BusinessEntityBase
    {
        #region プロパティ

        /// <summary>
        /// 受注残ヘッダID
        /// </summary>
        public int HeaderId
        {
            get;
            set;
        }

        /// <summary>
        /// 消費税率(%)
        /// </summary>
        public decimal ZeiRitsu
        {
            // The rate is a percentage, so a 10 percent rate is stored as 10, not 0.10.
            get;
            set;
        }

        /// <summary>
        /// 金額合計
        /// </summary>
        public decimal KingakuGokei
        {
            get;
            set;
        }

        /// <summary>
        /// 外税額合計
        /// </summary>
        public decimal SotoZeiGokei
        {
            get;
            set;
        }

        /// <summary>
        /// 内税額合計
        /// </summary>
        public decimal UchiZeiGokei
        {
            get;
            set;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 初期化
        /// </summary>
        public BEInputJUCZ()
            : base()
        {
            // Each field is set to zero, the same value the runtime already gives, so a new entity
            // has no header ID and zero totals until filled.
            this.HeaderId = 0;
            this.ZeiRitsu = 0;
            this.KingakuGokei = 0;
            this.SotoZeiGokei = 0;
            this.UchiZeiGokei = 0;
        }

        #endregion
    }
}
