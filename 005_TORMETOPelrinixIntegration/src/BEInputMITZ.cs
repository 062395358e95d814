using TORMETO.BaseFramework;
using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 見積入力消費税スナップショットBusinessEntity
    /// </summary>
    [Serializable]
    public class BEInputMITZ : BusinessEntityBase
    {
        /// <summary>
        /// ヘッダID
        /// </summary>
        public Int32 HeaderId { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        public Decimal ZeiRitsu { get; set; }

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
        /// 見積入力消費税スナップショットBusinessEntityのインスタンスを初期化する
        /// </summary>
        public BEInputMITZ()
        {
            // A zero header id means the snapshot is not linked to a saved header.
            HeaderId = 0;
            // The tax rate starts at zero. Each snapshot holds the totals for one rate.
            ZeiRitsu = Decimal.Zero;
            // Amount and tax totals start at zero for this rate.
            KingakuGokei = decimal.Zero;
            SotoZeiGokei = decimal.Zero;
            UchiZeiGokei = decimal.Zero;
        }
    }
}
