using TORMETO.BaseFramework;
using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 見積入力フッタBusinessEntity
    /// </summary>
    [Serializable]
    public class BEInputMITT : BusinessEntityBase
    {
        /// <summary>
        /// ヘッダID
        /// </summary>
        public Int32 HeaderId { get; set; }

        /// <summary>
        /// 金額合計
        /// </summary>
        public Decimal KingakuGokei { get; set; }

        /// <summary>
        /// 外税額合計
        /// </summary>
        public Decimal SotoZeiGokei { get; set; }

        /// <summary>
        /// 内税額合計
        /// </summary>
        public Decimal UchiZeiGokei { get; set; }

        /// <summary>
        /// 見積入力フッタBusinessEntityのインスタンスを初期化する
        /// </summary>
        public BEInputMITT()
        {
            // A zero header id means the footer is not yet linked to a saved header.
            HeaderId = 0;
            // Totals start at zero until they are filled in from the lines.
            KingakuGokei = decimal.Zero;
            SotoZeiGokei = decimal.Zero;
            // Outside-tax and inside-tax totals are kept as separate values.
            UchiZeiGokei = decimal.Zero;
        }
    }
}
