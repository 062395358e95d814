/*
 * Serializable business entity holding a header ID, a rate and several decimal totals, plus a
 * correction date stored internally as an IntDate. The public int property HoseiHizuke is the only
 * view of that date from outside the assembly and under XML serialization, which skips the
 * XmlIgnore-marked IntDate property. Its setter filters incoming values through
 * ValidateTool.ValidateIntDate.
 */
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// BusinessEntity 発注残消込消費税
    /// </summary>
    [Serializable]
    public class BEInputSYKZ : BusinessEntityBase
    {
        #region プロパティ

        /// <summary>
        /// ヘッダID
        /// </summary>
        public int HeaderId { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        public decimal ZeiRitsu { get; set; }

        /// <summary>
        /// 金額（合計）
        /// </summary>
        public decimal KingakuGokei { get; set; }

        /// <summary>
        /// 外税（合計）
        /// </summary>
        public decimal SotoZeiGokei { get; set; }

        /// <summary>
        /// 内税（合計）
        /// </summary>
        public decimal UchiZeiGokei { get; set; }

        /// <summary>
        /// 端数
        /// </summary>
        public decimal Hasu { get; set; }

        /// <summary>
        /// 補正
        /// </summary>
        public decimal Hosei { get; set; }

        /// <summary>
        /// 補正日付
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate HoseiHizukeIntDate { get; set; }

        /// <summary>
        /// 補正日付
        /// </summary>
        public int HoseiHizuke
        {
            get
            {
                // Uses an explicit conversion from IntDate to int.
                return (int)this.HoseiHizukeIntDate;
            }

            set
            {
                // A value the validator rejects is stored as IntDate.Empty rather than raising an
                // error, so any int can be assigned; an accepted int converts implicitly to
                // IntDate.
                this.HoseiHizukeIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }
        #endregion

        #region 初期化

        /// <summary>
        /// 初期化。
        /// </summary>
        public BEInputSYKZ()
            : base()
        {
            this.HeaderId = 0;

            this.ZeiRitsu = 0;

            this.KingakuGokei = 0;
            this.SotoZeiGokei = 0;
            this.UchiZeiGokei = 0;
            this.Hasu = 0;
            this.Hosei = 0;
            // Assigned through the internal property, so the validating setter does not run here.
            this.HoseiHizukeIntDate = IntDate.Empty;
        }

        #endregion
    }
}
