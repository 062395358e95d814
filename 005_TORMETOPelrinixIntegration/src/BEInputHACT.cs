namespace TORMETO.Pelrinix.Integration
{
    #region using句
    using System;
    using TORMETO.BaseFramework;

    #endregion

    /// <summary>
    /// 発注金額合計（B14_HACT）の入力値を保持する
    /// </summary>
    [Serializable]
    public class BEInputHACT : BusinessEntityBase
    {
        #region プロパティ

        /// <summary>
        /// ヘッダＩＤ
        /// </summary>
        public int HeaderId { get; set; }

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
        public BEInputHACT()
        {
            // Only HeaderId is set here; the three totals start at the decimal default of zero.
            this.HeaderId = 0;
        }
        #endregion
    }
}
