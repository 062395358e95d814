using System;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System.Xml.Serialization;
 
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 受注伝票明細の情報を表す受注伝票明細のクラスです。XmlSerializeされます。
    /// This is the class of INV / DL form details, which expresses the information of the order form details. The class is XmlSerialized.
    /// </summary>
    [Serializable]
    public class BEInputURID : BusinessEntityBase
    {
        /// <summary>
        /// ４６．ヘッダＩＤを取得・設定します。
        /// This acquires and sets 46.header Id.
        /// </summary>
        public int HeaderId { get; set; }
        /// <summary>
        /// ４７．連番を取得・設定します。
        /// This acquires and sets 47.serial number.
        /// </summary>
        public int Sequence { get; set; }
        /// <summary>
        /// ４８．行番を取得・設定します。
        /// This acquires and sets 48.line number.
        /// </summary>
        public short Edaban { get; set; }
        /// <summary>
        /// ４９．商品コードを取得・設定します。
        /// This acquires and sets 49.product code.
        /// </summary>
        public string SyohinCode { get; set; }
 
        /// <summary>
        /// 税区分 Enum型です。
        /// This is the Enum type of the tax classification.
        /// </summary>
        [XmlIgnore()]
        internal TaxKbn ZeiKubunEnum { get; set; }
        /// <summary>
        /// ５０．税区分を取得・設定します。
        /// This acquires and sets 50.tax classification.
        /// </summary>
        public short ZeiKubun
        {
            get
            {
                return (short)this.ZeiKubunEnum;
            }
            set
            {
                // Only codes defined in TaxKbn are accepted; any other short value throws and the
                // previous tax classification is kept.
                if (Enum.IsDefined(typeof(TaxKbn), (int)value))
                {
                    this.ZeiKubunEnum = (TaxKbn)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税区分"));
                }
            }
        }
 
        /// <summary>
        /// 税込区分 Enum型です。
        /// This is the Enum type of the duty inclusive classification.
        /// </summary>
        [XmlIgnore()]
        internal TaxType ZeikomiKubunEnum { get; set; }
        /// <summary>
        /// ５１．税込区分を取得・設定します。
        /// This acquires and sets 51.duty inclusive classification.
        /// </summary>
        public short ZeikomiKubun
        {
            get
            {
                return (short)this.ZeikomiKubunEnum;
            }
            set
            {
                // Only codes defined in TaxType are accepted; any other short value throws and the
                // previous value is kept.
                if (Enum.IsDefined(typeof(TaxType), (int)value))
                {
                    this.ZeikomiKubunEnum = (TaxType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税込区分"));
                }
            }
        }
 
        /// <summary>
        /// 単価小数桁 Enum型です。
        /// This is the Enum type of the number of decimal places of unit price.
        /// </summary>
        [XmlIgnore()]
        internal Digit TankaKetaEnum { get; set; }
        /// <summary>
        /// ５２．単価小数桁を取得・設定します。
        /// This acquires and sets 52.number of decimal places of unit price.
        /// </summary>
        public short TankaKeta
        {
            get
            {
                return (short)this.TankaKetaEnum;
            }
            set
            {
                // Only members defined in Digit are valid for the number of decimal places of the
                // unit price; any other value throws.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.TankaKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
                }
            }
        }
 
        /// <summary>
        /// 数量小数桁 Enum型です。
        /// This is the Enum type of the number of decimal places of quantity.
        /// </summary>
        [XmlIgnore()]
        internal Digit SuryoKetaEnum { get; set; }
        /// <summary>
        /// ５３．数量小数桁を取得・設定します。
        /// This acquires and sets 53.number of decimal places of quantity.
        /// </summary>
        public short SuryoKeta
        {
            get
            {
                return (short)this.SuryoKetaEnum;
            }
            set
            {
                // The number of decimal places of the quantity uses the same Digit check, so an
                // undefined value throws and the previous value is kept.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.SuryoKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
                }
            }
        }
        /// <summary>
        /// ５４．商品名１を取得・設定します。
        /// This acquires and sets 54.product name one.
        /// </summary>
        public string SyohinMei { get; set; }
        /// <summary>
        /// ５５．商品名２を取得・設定します。
        /// This acquires and sets 55.product name two.
        /// </summary>
        public string SyohinMei2 { get; set; }
        /// <summary>
        /// ５６．規格型番/SKUを取得・設定します。
        /// This acquires and sets 56.type No. /SKU.
        /// </summary>
        public string KikakuKataban { get; set; }
        /// <summary>
        /// ５７．カラーを取得・設定します。
        /// This acquires and sets 57.color.
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// ５８．サイズを取得・設定します。
        /// This acquires and sets 58.size.
        /// </summary>
        public string Size { get; set; }
        /// <summary>
        /// ５９．出荷倉庫コードを取得・設定します。
        /// This acquires and sets 59.shipping Warehouse code.
        /// </summary>
        public string SokoCode { get; set; }
        /// <summary>
        /// ６０．入数を取得・設定します。
        /// This acquires and sets 60.number of items in a pack.
        /// </summary>
        public decimal Irisu { get; set; }
        /// <summary>
        /// ６１．箱数を取得・設定します。
        /// This acquires and sets 61.number by case.
        /// </summary>
        public decimal Hakosu { get; set; }
        /// <summary>
        /// ６２．数量を取得・設定します。
        /// This acquires and sets 62.Quantity.
        /// </summary>
        public decimal Suryo { get; set; }
        /// <summary>
        /// ６３．単位を取得・設定します。
        /// This acquires and sets 63.unit.
        /// </summary>
        public string Tani { get; set; }
        /// <summary>
        /// ６４．単価を取得・設定します。
        /// This acquires and sets 64.unit price.
        /// </summary>
        public decimal Tanka { get; set; }
        /// <summary>
        /// ６５．金額を取得・設定します。
        /// This acquires and sets 65.amount.
        /// </summary>
        public decimal Kingaku { get; set; }
        /// <summary>
        /// ６６．備考を取得・設定します。
        /// This acquires and sets 66.remarks.
        /// </summary>
        public string Biko { get; set; }
        /// <summary>
        /// ６７．税率を取得・設定します。
        /// This acquires and sets 67.tax rate.
        /// </summary>
        public decimal ZeiRitsu { get; set; }
        /// <summary>
        /// ６８．仕入ヘッダＩＤを取得・設定します。
        /// This acquires and sets 68.P/URC header Id.
        /// </summary>
        public int ShireHeaderId { get; set; }
        /// <summary>
        /// ６９．仕入連番を取得・設定します。
        /// This acquires and sets 69.P/U serial number.
        /// </summary>
        public int ShireSequence { get; set; }
        /// <summary>
        /// ７０．必要数を取得・設定します。
        /// This acquires and sets 70.necessary number.
        /// </summary>
        public decimal Hitsuyosu { get; set; }
        /// <summary>
        /// ７１．予備Short１を取得・設定します。
        /// This acquires and sets 71.spare Short 1.
        /// </summary>
        public short YobiShort1 { get; set; }
        /// <summary>
        /// ７２．予備Short２を取得・設定します。
        /// This acquires and sets 72.spare Short 2.
        /// </summary>
        public short YobiShort2 { get; set; }
        /// <summary>
        /// ７３．予備Short３を取得・設定します。
        /// This acquires and sets 73.spare Short 3.
        /// </summary>
        public short YobiShort3 { get; set; }
        /// <summary>
        /// ７４．予備Int１を取得・設定します。
        /// This acquires and sets 74.spare Int 1.
        /// </summary>
        public int YobiInt1 { get; set; }
        /// <summary>
        /// ７５．予備Int２を取得・設定します。
        /// This acquires and sets 75.spare Int 2.
        /// </summary>
        public int YobiInt2 { get; set; }
        /// <summary>
        /// ７６．予備Int３を取得・設定します。
        /// This acquires and sets 76.spare Int 3.
        /// </summary>
        public int YobiInt3 { get; set; }
        /// <summary>
        /// ７７．予備Decimal１を取得・設定します。
        /// This acquires and sets 77.spare Decimal 1.
        /// </summary>
        public decimal YobiDecimal1 { get; set; }
        /// <summary>
        /// ７８．予備Decimal２を取得・設定します。
        /// This acquires and sets 78.spare Decimal 2.
        /// </summary>
        public decimal YobiDecimal2 { get; set; }
        /// <summary>
        /// ７９．予備Decimal３を取得・設定します。
        /// This acquires and sets 79.spare Decimal 3.
        /// </summary>
        public decimal YobiDecimal3 { get; set; }
        /// <summary>
        /// ８０．予備String１を取得・設定します。
        /// This acquires and sets 80.spare String 1.
        /// </summary>
        public string YobiString1 { get; set; }
        /// <summary>
        /// ８１．予備String２を取得・設定します。
        /// This acquires and sets 81.spare String 2.
        /// </summary>
        public string YobiString2 { get; set; }
        /// <summary>
        /// ８２．予備String３を取得・設定します。
        /// This acquires and sets 82.spare String 3.
        /// </summary>
        public string YobiString3 { get; set; }
 
        /// <summary>
        /// 入数小数桁 Enum型です。
        /// This is the Enum type of the number of decimal places of number of items in a pack.
        /// </summary>
        [XmlIgnore()]
        internal Digit IrisuKetaEnum { get; set; }
        /// <summary>
        /// ８３．入数小数桁を取得・設定します。
        /// This acquires and sets 83.number of decimal places of number of items in a pack.
        /// </summary>
        public short IrisuKeta
        {
            get
            {
                return (short)this.IrisuKetaEnum;
            }
            set
            {
                // The number of decimal places of the pack quantity uses the same Digit check; an
                // undefined value throws.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.IrisuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入数小数桁"));
                }
            }
        }
 
        /// <summary>
        /// 箱数小数桁 Enum型です。
        /// This is the Enum type of the number of decimal places of number of items by case.
        /// </summary>
        [XmlIgnore()]
        internal Digit HakosuKetaEnum { get; set; }
        /// <summary>
        /// ８４．箱数小数桁を取得・設定します。
        /// This acquires and sets 84.number of decimal places of number of items by case.
        /// </summary>
        public short HakosuKeta
        {
            get
            {
                return (short)this.HakosuKetaEnum;
            }
            set
            {
                // The number of decimal places of the case count uses the same Digit check; an
                // undefined value throws.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.HakosuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "箱数小数桁"));
                }
            }
        }
 
        /// <summary>
        /// 数量端数 Enum型です。
        /// This is the Enum type of the quantity broken pieces.
        /// </summary>
        [XmlIgnore()]
        internal FractionRoundType SuryoHasuEnum { get; set; }
        /// <summary>
        /// ８５．数量端数を取得・設定します。
        /// This acquires and sets 85.quantity broken pieces.
        /// </summary>
        public short SuryoHasu
        {
            get
            {
                return (short)this.SuryoHasuEnum;
            }
            set
            {
                // Only codes defined in FractionRoundType are accepted for rounding the quantity;
                // any other value throws.
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    this.SuryoHasuEnum = (FractionRoundType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量端数"));
                }
            }
        }
 
        /// <summary>
        /// ８６．ロットＩＤを取得・設定します。
        /// This acquires and sets 86.lot Id.
        /// </summary>
        public int LotId { get; set; }
        /// <summary>
        /// ８７．ロット番号を取得・設定します。
        /// This acquires and sets 87.lot number.
        /// </summary>
        public string LotNo { get; set; }
 
        /// <summary>
        /// ロット有効期限 数値型IntDateです。
        /// This is the numeric type IntDate of the lot of valid term.
        /// </summary>
        [XmlIgnore()]
        internal IntDate LotYukoKigenIntDate { get; set; }
        /// <summary>
        /// ８８．ロット有効期限を取得・設定します。
        /// This acquires and sets 88.lot valid term.
        /// </summary>
        public int LotYukoKigen
        {
            get
            {
                return (int)this.LotYukoKigenIntDate;
            }
            set
            {
                // An invalid lot expiry date is stored as IntDate.Empty instead of being rejected.
                this.LotYukoKigenIntDate = (ValidateTool.ValidateIntDate((IntDate)value)) ? (IntDate)value : IntDate.Empty;
            }
        }
        /// <summary>
        /// BEInputURIDクラスの新しいインスタンスを初期化します。
        /// This initializes a new instance of the BEInputURID class.
        /// </summary>
        public BEInputURID()
            : base()
        {
            // SyohinCode, Suryo and ZeiRitsu are not assigned here, so they keep their defaults
            // (null, 0 and 0), and the enum-backed fields keep their zero value whether or not
            // that value is defined.
            this.HeaderId = (int)0;
            this.Sequence = (int)0;
            this.Edaban = (short)0;
            this.SyohinMei = string.Empty;
            this.SyohinMei2 = string.Empty;
            this.KikakuKataban = string.Empty;
            this.Color = string.Empty;
            this.Size = string.Empty;
            this.SokoCode = string.Empty;
            this.Irisu = 0;
            this.Hakosu = 0;
            this.Tani = string.Empty;
            this.Tanka = 0;
            this.Kingaku = 0;
            this.Biko = string.Empty;
            this.ShireHeaderId = (int)0;
            this.ShireSequence = (int)0;
            this.Hitsuyosu = 0;
            this.YobiShort1 = (short)0;
            this.YobiShort2 = (short)0;
            this.YobiShort3 = (short)0;
            this.YobiInt1 = (int)0;
            this.YobiInt2 = (int)0;
            this.YobiInt3 = (int)0;
            this.YobiDecimal1 = 0;
            this.YobiDecimal2 = 0;
            this.YobiDecimal3 = 0;
            this.YobiString1 = string.Empty;
            this.YobiString2 = string.Empty;
            this.YobiString3 = string.Empty;
            this.LotId = (int)0;
            this.LotNo = string.Empty;
            // The lot expiry starts as IntDate.Empty, the same value that an invalid date is
            // turned into in the LotYukoKigen setter.
            this.LotYukoKigenIntDate = IntDate.Empty;
        }
    }
}
