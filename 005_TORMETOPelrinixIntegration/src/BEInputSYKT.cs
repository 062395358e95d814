/*
 * Holds the shipment totals for one header as a serializable business entity: amount total, outer
 * and inner tax totals, a rounding remainder, and its correction with a correction date. The date
 * is kept as an IntDate behind a public int, and any value that ValidateTool.ValidateIntDate
 * rejects is stored as IntDate.Empty. The constructor starts every number at zero and the date at
 * IntDate.Empty.
 */
using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>出荷集計データのビジネスエンティティ</summary>
    [Serializable]
    public class BEInputSYKT : BusinessEntityBase
    {
        #region プロパティ

        /// <summary>ヘッダID</summary>
        public int HeaderId { get; set; }

        /// <summary>金額合計</summary>
        public decimal KingakuGokei { get; set; }

        /// <summary>外税額合計</summary>
        public decimal SotoZeiGokei { get; set; }

        /// <summary>内税額合計</summary>
        public decimal UchiZeiGokei { get; set; }

        /// <summary>端数</summary>
        public decimal Hasu { get; set; }

        /// <summary>端数補正</summary>
        public decimal Hosei { get; set; }

        /// <summary>端数補正日(IntDate)</summary>
        [XmlIgnore]
        internal IntDate HoseiHizukeIntDate { get; set; }

        /// <summary>端数補正日</summary>
        public int HoseiHizuke
        {
            get
            {
                return (int)HoseiHizukeIntDate;
            }
            set
            {
                // The setter never throws. A rejected date and the constructor default both leave
                // IntDate.Empty, so the two read back alike.
                HoseiHizukeIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>デフォルトコンストラクタ</summary>
        public BEInputSYKT()
        {
            HeaderId = 0;
            KingakuGokei = decimal.Zero;
            SotoZeiGokei = decimal.Zero;
            UchiZeiGokei = decimal.Zero;
            Hasu = decimal.Zero;
            Hosei = decimal.Zero;
            HoseiHizukeIntDate = IntDate.Empty;
        }
        #endregion
    }
}
