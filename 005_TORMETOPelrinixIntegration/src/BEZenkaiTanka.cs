/*
 * Holds one price record for a product as a serializable entity: slip date, prices, tax rate and
 * tax mode, product names and attributes, quantity, and decimal-place and master-type codes. Each
 * coded field is an internal enum that XML serialization skips, fronted by a public short that
 * throws TormetoIntegratedException on an undefined number. The slip date falls back to
 * IntDate.Empty instead of throwing. The constructor sets version 1, zeros and empty strings,
 * TaxType.TaxOut and MasterType.Undefined.
 */
using System;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 前回単価
    /// </summary>
    [Serializable]
    public class BEZenkaiTanka : BusinessEntityBase
    {
        #region 公開プロパティ

        /// <summary>
        /// BEバージョン
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// 伝票日付(IntDate型)
        /// </summary>
        [XmlIgnore]
        internal IntDate DenpyoHizukeIntDate { get; set; }

        /// <summary>
        /// 伝票日付
        /// </summary>
        public int DenpyoHizuke
        {
            // Returns the IntDate converted to int. After a rejected write this is the conversion
            // of IntDate.Empty, not the number written.
            get { return (int)DenpyoHizukeIntDate; }
            // Never throws: a value ValidateTool.ValidateIntDate rejects is replaced by
            // IntDate.Empty.
            set { this.DenpyoHizukeIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty; }
        }

        /// <summary>
        /// 単価
        /// </summary>
        public decimal Tanka { get; set; }

        /// <summary>
        /// 原価
        /// </summary>
        public decimal Genka { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        public decimal ZeiRitsu { get; set; }

        /// <summary>
        /// 税込区分Enum
        /// </summary>
        [XmlIgnore]
        internal TaxType ZeikomiKubunEnum { get; set; }

        /// <summary>
        /// 税込区分
        /// </summary>
        public short ZeikomiKubun
        {
            // Starts at TaxType.TaxOut from the constructor, so a new record reports that member's
            // number.
            get { return (short)ZeikomiKubunEnum; }
            // An undefined code throws before assignment, leaving the previous tax mode untouched.
            set
            {
                // The short is widened to int, and only named TaxType members pass Enum.IsDefined.
                if (Enum.IsDefined(typeof(TaxType), (int)value))
                {
                    ZeikomiKubunEnum = (TaxType)value;
                }
                else
                {
                    // 不正値エラー
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税込区分"));
                }
            }
        }
        
        /// <summary>
        /// 標準価格
        /// </summary>
        public decimal HyojunKakaku { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei { get; set; }

        /// <summary>
        /// 商品名２
        /// </summary>
        public string SyohinMei2 { get; set; }

        /// <summary>
        /// 売単価
        /// </summary>
        public decimal BaiTanka { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Suryo { get; set; }

        /// <summary>
        /// 規格型番
        /// </summary>
        public string KikakuKataban { get; set; }

        /// <summary>
        /// カラー
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// サイズ
        /// </summary>
        public string Size { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        public string Biko { get; set; }

        /// <summary>
        /// 取得した数量小数桁Enum
        /// </summary>
        [XmlIgnore]
        internal Digit SuryoKetaEnum { get; set; }

        /// <summary>
        /// 取得した数量小数桁
        /// </summary>
        public short SuryoKeta
        {
            // Quantity decimal places, Digit.Zero until set.
            get { return (short)SuryoKetaEnum; }
            // Same Digit check and error message as the master header's SuryoKeta.
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    SuryoKetaEnum = (Digit)value;
                }
                else
                {
                    // 不正値エラー
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
                }
            }
        }

        /// <summary>
        /// 取得した単価小数桁Enum
        /// </summary>
        [XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }

        /// <summary>
        /// 取得した単価小数桁
        /// </summary>
        public short TankaKeta
        {
            // Price decimal places, also Digit.Zero until set.
            get { return (short)TankaKetaEnum; }
            // Accepts the same numbers as SuryoKeta, since both use Digit, but the error names
            // 単価小数桁.
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    TankaKetaEnum = (Digit)value;
                }
                else
                {
                    // 不正値エラー
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
                }
            }
        }

        /// <summary>
        /// マスター区分Enum
        /// </summary>
        [XmlIgnore]
        internal MasterType MasterKubunEnum { get; set; }

        /// <summary>
        /// マスター区分
        /// </summary>
        public short MasterKubun
        {
            // Starts as MasterType.Undefined, a named member, whereas the master header starts at
            // default(MasterType).
            get { return (short)MasterKubunEnum; }
            // Throws TormetoIntegratedException naming マスター区分 for any number without a MasterType
            // member.
            set
            {
                if (Enum.IsDefined(typeof(MasterType), (int)value))
                {
                    MasterKubunEnum = (MasterType)value;
                }
                else
                {
                    // 不正値エラー
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "マスター区分"));
                }
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEZenkaiTanka()
            : base()
        {
            // BEバージョン
            this.BEVersion = 1;   // 初期値設定

            // 伝票日付
            this.DenpyoHizukeIntDate = IntDate.Empty;   // 初期値設定

            // 単価
            this.Tanka = decimal.Zero;   // 初期値設定

            // 原価
            this.Genka = decimal.Zero;   // 初期値設定

            // 税率
            this.ZeiRitsu = decimal.Zero;   // 初期値設定

            // 税込区分
            this.ZeikomiKubunEnum = TaxType.TaxOut;   // 初期値設定

            // 標準価格
            this.HyojunKakaku = decimal.Zero;   // 初期値設定

            // 商品名
            this.SyohinMei = String.Empty;   // 初期値設定

            // 商品名２
            this.SyohinMei2 = String.Empty;   // 初期値設定

            // 売単価
            this.BaiTanka = decimal.Zero;   // 初期値設定

            // 数量
            this.Suryo = decimal.Zero;   // 初期値設定

            // 規格型番
            this.KikakuKataban = String.Empty;   // 初期値設定

            // カラー
            this.Color = String.Empty;   // 初期値設定

            // サイズ
            this.Size = String.Empty;   // 初期値設定

            // 備考
            this.Biko = String.Empty;   // 初期値設定

            // 取得した数量小数桁
            this.SuryoKetaEnum = Digit.Zero;   // 初期値設定

            // 取得した単価小数桁
            this.TankaKetaEnum = Digit.Zero;   // 初期値設定

            // マスター区分
            this.MasterKubunEnum = MasterType.Undefined;   // 初期値設定
        }
        #endregion
    }
}
