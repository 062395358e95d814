/*
 * Holds the validity period of a unit-period price: its code and name, start and end dates, and
 * who created and updated it with which program. Dates are stored as IntDate internally and
 * exposed as ints; a value that ValidateTool.ValidateIntDate rejects is replaced by IntDate.Empty
 * instead of raising an error.
 */
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品単位期間単価マスタ有効期間用ビジネスクラス
    /// </summary>
    [Serializable]
    public class BEMasterTaniKikanTankaPeriod : BusinessEntityBase
    {
        /// <summary>
        /// 期間単価コード
        /// </summary>
        public string KikanTankaCode { get; set; }

        /// <summary>
        /// 期間単価名
        /// </summary>
        public string KikanTankaMei { get; set; }

        /// <summary>
        /// 単価有効期間開始(内部用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate YukoKikanKaishiIntDate { get; set; }

        /// <summary>
        /// 単価有効期間開始
        /// </summary>
        public int YukoKikanKaishi
        {
            // Converts the internal IntDate back to int; after a rejected write this returns
            // whatever int IntDate.Empty converts to, not the value written.
            get { return (int)this.YukoKikanKaishiIntDate; }
            // No exception on bad input: a rejected date silently becomes IntDate.Empty, so
            // callers must read the value back to notice the rejection.
            set { this.YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }

        /// <summary>
        /// 単価有効期間終了(内部用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }

        /// <summary>
        /// 単価有効期間終了
        /// </summary>
        public int YukoKikanSyuryo
        {
            get { return (int)this.YukoKikanSyuryoIntDate; }
            // Same rule as the start date; start and end are not compared with each other here.
            set { this.YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }

        /// <summary>
        /// 登録者
        /// </summary>
        public int TorokuUser { get; set; }

        /// <summary>
        /// 登録プログラム
        /// </summary>
        public string TorokuProgram { get; set; }

        /// <summary>
        /// 登録日
        /// </summary>
        public DateTime Torokubi { get; set; }

        /// <summary>
        /// 更新者
        /// </summary>
        public int KosinUser { get; set; }

        /// <summary>
        /// 更新プログラム
        /// </summary>
        public string KosinProgram { get; set; }

        /// <summary>
        /// 更新日
        /// </summary>
        public DateTime Kosinbi { get; set; }

        /// <summary>
        /// 予備short
        /// </summary>
        public short YobiShort1 { get; set; }

        /// <summary>
        /// 予備int
        /// </summary>
        public int YobiInt1 { get; set; }

        /// <summary>
        /// 予備Decimal
        /// </summary>
        public decimal YobiDecimal1 { get; set; }

        /// <summary>
        /// 予備String
        /// </summary>
        public string YobiString1 { get; set; }

        /// <summary>
        /// BEMasterTaniKikanTankaPeriodのコンストラクタです。
        /// </summary>
        public BEMasterTaniKikanTankaPeriod()
        {
            this.KikanTankaCode = string.Empty;
            this.KikanTankaMei = string.Empty;
            // Both dates start as IntDate.Empty, set directly rather than through the int setters.
            this.YukoKikanKaishiIntDate = IntDate.Empty;
            this.YukoKikanSyuryoIntDate = IntDate.Empty;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // Creation and update times default to the local time when the object is constructed.
            this.Torokubi = DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = DateTime.Now;
            // Spare fields start at zero or an empty string.
            this.YobiShort1 = 0;
            this.YobiInt1 = 0;
            this.YobiDecimal1 = 0.0M;
            this.YobiString1 = string.Empty;
        }
    }
}
