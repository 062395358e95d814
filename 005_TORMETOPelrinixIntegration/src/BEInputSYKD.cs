/*
 * Holds one shipment detail line as a serializable business entity. Coded values are stored in
 * internal enum properties marked XmlIgnore and exposed through public short properties. Every
 * such setter checks the number with Enum.IsDefined and throws TormetoIntegratedException when the
 * code is unknown, so a failed write never reaches the enum. The lot expiry date is held as an
 * IntDate behind a public int, and a date that ValidateTool rejects is replaced by IntDate.Empty
 * rather than raising an error. The constructor gives strings, numbers, flags and the expiry fixed
 * starting values, while the members it skips keep their CLR defaults.
 */
using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>出荷明細のビジネスエンティティ</summary>
    [Serializable]
    public class BEInputSYKD : BusinessEntityBase
    {
        #region プロパティ

        /// <summary>ヘッダID</summary>
        public int HeaderId { get; set; }

        /// <summary>連番</summary>
        public int Sequence { get; set; }

        /// <summary>枝番</summary>
        public short Edaban { get; set; }

        /// <summary>商品コード</summary>
        public string SyohinCode { get; set; }

        /// <summary>マスター区分列挙型</summary>
        [XmlIgnore]
        internal MasterType MasterKubunEnum { get; set; }

        /// <summary>マスター区分</summary>
        public short MasterKubun
        {
            // Reading never validates: the getter just casts the stored MasterType to short, so a
            // new instance reports 0, because the constructor does not set MasterKubunEnum.
            get
            {
                return (short)MasterKubunEnum;
            }
            set
            {
                // Undefined MasterType values throw TormetoIntegratedException and the previous
                // value is kept.
                if (!Enum.IsDefined(typeof(MasterType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "マスター区分"));
                }
                // This assignment runs only after the check passes, so once a write through
                // MasterKubun has succeeded, the backing enum holds a member that MasterType
                // defines.
                MasterKubunEnum = (MasterType)value;
            }
        }

        /// <summary>単位区分列挙型</summary>
        [XmlIgnore]
        internal PkbnType TaniKubunEnum { get; set; }

        /// <summary>単位区分</summary>
        public short TaniKubun
        {
            // TaniKubun follows the same pattern against PkbnType and, like MasterKubun, reads 0
            // until it is assigned, because the constructor leaves TaniKubunEnum at its default.
            get
            {
                return (short)TaniKubunEnum;
            }
            set
            {
                // When XmlSerializer sets this property while reading a document, an exception
                // from this guard stops the read instead of leaving an unknown unit code in the
                // object.
                if (!Enum.IsDefined(typeof(PkbnType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分"));
                }
                TaniKubunEnum = (PkbnType)value;
            }
        }

        /// <summary>税区分列挙型</summary>
        [XmlIgnore]
        internal TaxKbn ZeiKubunEnum { get; set; }

        /// <summary>税区分</summary>
        public short ZeiKubun
        {
            get
            {
                return (short)ZeiKubunEnum;
            }
            set
            {
                // The short is compared as an int against TaxKbn, so acceptance depends only on
                // the numeric values TaxKbn declares, not on any name.
                if (!Enum.IsDefined(typeof(TaxKbn), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税区分"));
                }
                ZeiKubunEnum = (TaxKbn)value;
            }
        }

        /// <summary>税込区分列挙型</summary>
        [XmlIgnore]
        internal TaxType ZeikomiKubunEnum { get; set; }

        /// <summary>税込区分</summary>
        public short ZeikomiKubun
        {
            get
            {
                return (short)ZeikomiKubunEnum;
            }
            set
            {
                // Checked against TaxType. A rejected number leaves ZeikomiKubunEnum unchanged,
                // which for a new instance is the enum's zero value.
                if (!Enum.IsDefined(typeof(TaxType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税込区分"));
                }
                ZeikomiKubunEnum = (TaxType)value;
            }
        }

        /// <summary>単価小数桁列挙型</summary>
        [XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }

        /// <summary>単価小数桁</summary>
        public short TankaKeta
        {
            get
            {
                return (short)TankaKetaEnum;
            }
            set
            {
                // TankaKeta, SuryoKeta, IrisuKeta and HakosuKeta all validate against Digit, so
                // the four decimal-place fields accept exactly the same set of codes.
                if (!Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
                }
                TankaKetaEnum = (Digit)value;
            }
        }

        /// <summary>数量小数桁列挙型</summary>
        [XmlIgnore]
        internal Digit SuryoKetaEnum { get; set; }

        /// <summary>数量小数桁</summary>
        public short SuryoKeta
        {
            get
            {
                return (short)SuryoKetaEnum;
            }
            set
            {
                if (!Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
                }
                // Within this class SuryoKetaEnum is written only here; the constructor does not
                // set it, so it starts at zero.
                SuryoKetaEnum = (Digit)value;
            }
        }

        /// <summary>商品　商品名</summary>
        public string SyohinMei { get; set; }

        /// <summary>商品　商品名２</summary>
        public string SyohinMei2 { get; set; }

        /// <summary>商品　規格型番</summary>
        public string KikakuKataban { get; set; }

        /// <summary>商品　色</summary>
        public string Color { get; set; }

        /// <summary>商品　サイズ</summary>
        public string Size { get; set; }

        /// <summary>商品　倉庫コード</summary>
        public string SokoCode { get; set; }

        /// <summary>区列挙型</summary>
        [XmlIgnore]
        internal Ku KuEnum { get; set; }

        /// <summary>区</summary>
        public short Ku
        {
            // Inside this class the simple name Ku also denotes this short property. The getter's
            // cast and the setter's typeof and cast still resolve to the enum Ku, because those
            // positions accept only a type.
            get
            {
                return (short)KuEnum;
            }
            set
            {
                if (!Enum.IsDefined(typeof(Ku), (int)value))
                {
                    // The exception carries the rejected number and the label 区 in its message, in
                    // the same format every coded setter in this class uses.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "区"));
                }
                KuEnum = (Ku)value;
            }
        }

        /// <summary>入数</summary>
        public decimal Irisu { get; set; }

        /// <summary>箱数</summary>
        public decimal Hakosu { get; set; }

        /// <summary>数量</summary>
        public decimal Suryo { get; set; }

        /// <summary>単位</summary>
        public string Tani { get; set; }

        /// <summary>単価</summary>
        public decimal Tanka { get; set; }

        /// <summary>原単価</summary>
        public decimal GenTanka { get; set; }

        /// <summary>売単価</summary>
        public decimal BaiTanka { get; set; }

        /// <summary>金額</summary>
        public decimal Kingaku { get; set; }

        /// <summary>原価</summary>
        public decimal Genka { get; set; }

        /// <summary>売価金額</summary>
        public decimal BaikaKingaku { get; set; }

        /// <summary>粗利益</summary>
        public decimal Ararieki { get; set; }

        /// <summary>粗利率</summary>
        public decimal RiekiRitsu { get; set; }

        /// <summary>備考</summary>
        public string Biko { get; set; }

        /// <summary>入荷マーク列挙型</summary>
        [XmlIgnore]
        internal OnOffType NyukaMarkEnum { get; set; }

        /// <summary>入荷マーク</summary>
        public short NyukaMark
        {
            // NyukaMark, NyukinzumiFlag and NyukazumiFlag all use OnOffType, so each accepts the
            // same codes. They differ only in their constructor defaults.
            get
            {
                return (short)NyukaMarkEnum;
            }
            set
            {
                if (!Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入荷マーク"));
                }
                // A successful assignment here replaces the constructor's OnOffType.On; this is
                // the only flag in this class that starts On.
                NyukaMarkEnum = (OnOffType)value;
            }
        }

        /// <summary>標準価格</summary>
        public decimal HyojunKakaku { get; set; }

        /// <summary>標準価格２</summary>
        public decimal HyojunKakaku2 { get; set; }

        /// <summary>適用税率</summary>
        public decimal ZeiRitsu { get; set; }

        /// <summary>消費税額</summary>
        public decimal SotoZeigaku { get; set; }

        /// <summary>内税消滅消費税額</summary>
        public decimal UchiZeigaku { get; set; }

        /// <summary>商品　消費税計算区分</summary>
        public short SyokonKeisan { get; set; }

        /// <summary>商品　商品項目１</summary>
        public decimal SyohinKomoku1 { get; set; }

        /// <summary>商品　商品項目２</summary>
        public decimal SyohinKomoku2 { get; set; }

        /// <summary>商品　商品項目３</summary>
        public decimal SyohinKomoku3 { get; set; }

        /// <summary>売上　売上項目１</summary>
        public decimal UriageKomoku1 { get; set; }

        /// <summary>売上　売上項目２</summary>
        public decimal UriageKomoku2 { get; set; }

        /// <summary>売上　売上項目３</summary>
        public decimal UriageKomoku3 { get; set; }

        /// <summary>出荷　出荷指示</summary>
        public string SyukaShiji { get; set; }

        /// <summary>受注ヘッダID</summary>
        public int JuchuHeaderId { get; set; }

        /// <summary>受注連番</summary>
        public int JuchuSequence { get; set; }

        /// <summary>予備shotフィールド１</summary>
        public short YobiShort1 { get; set; }

        /// <summary>予備shotフィールド２</summary>
        public short YobiShort2 { get; set; }

        /// <summary>予備shotフィールド３</summary>
        public short YobiShort3 { get; set; }

        /// <summary>予備intフィールド１</summary>
        public int YobiInt1 { get; set; }

        /// <summary>予備intフィールド２</summary>
        public int YobiInt2 { get; set; }

        /// <summary>予備intフィールド３</summary>
        public int YobiInt3 { get; set; }

        /// <summary>予備decimalフィールド１</summary>
        public decimal YobiDecimal1 { get; set; }

        /// <summary>予備decimalフィールド２</summary>
        public decimal YobiDecimal2 { get; set; }

        /// <summary>予備decimalフィールド３</summary>
        public decimal YobiDecimal3 { get; set; }

        /// <summary>予備stringフィールド１</summary>
        public string YobiString1 { get; set; }

        /// <summary>予備stringフィールド２</summary>
        public string YobiString2 { get; set; }

        /// <summary>予備stringフィールド３</summary>
        public string YobiString3 { get; set; }

        /// <summary>入金済フラグ列挙型</summary>
        [XmlIgnore]
        internal OnOffType NyukinzumiFlagEnum { get; set; }

        /// <summary>入金済フラグ</summary>
        public short NyukinzumiFlag
        {
            get
            {
                return (short)NyukinzumiFlagEnum;
            }
            set
            {
                // Checked against OnOffType. An unknown number throws and the flag keeps its prior
                // state, which is Off for a new instance.
                if (!Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入金済フラグ"));
                }
                NyukinzumiFlagEnum = (OnOffType)value;
            }
        }

        /// <summary>入数小数桁列挙型</summary>
        [XmlIgnore]
        internal Digit IrisuKetaEnum { get; set; }

        /// <summary>入数小数桁</summary>
        public short IrisuKeta
        {
            get
            {
                return (short)IrisuKetaEnum;
            }
            set
            {
                // Same Digit check as the price and quantity decimal places. IrisuKetaEnum has no
                // constructor assignment, so it reads 0 until it is set.
                if (!Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入数小数桁"));
                }
                IrisuKetaEnum = (Digit)value;
            }
        }

        /// <summary>箱数小数桁列挙型</summary>
        [XmlIgnore]
        internal Digit HakosuKetaEnum { get; set; }

        /// <summary>箱数小数桁</summary>
        public short HakosuKeta
        {
            get
            {
                return (short)HakosuKetaEnum;
            }
            set
            {
                // Validates 箱数小数桁 against Digit. An accepted number is cast straight to Digit,
                // with no limit beyond Enum.IsDefined.
                if (!Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "箱数小数桁"));
                }
                HakosuKetaEnum = (Digit)value;
            }
        }

        /// <summary>数量端数列挙型</summary>
        [XmlIgnore]
        internal FractionRoundType SuryoHasuEnum { get; set; }

        /// <summary>数量端数</summary>
        public short SuryoHasu
        {
            get
            {
                return (short)SuryoHasuEnum;
            }
            set
            {
                // FractionRoundType is the same enum the header uses for 得意先 金額端数, so both fields
                // accept the same set of rounding codes.
                if (!Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量端数"));
                }
                SuryoHasuEnum = (FractionRoundType)value;
            }
        }

        /// <summary>バラ数量</summary>
        public decimal BaraSuryo { get; set; }

        /// <summary>ロットID</summary>
        public int LotId { get; set; }

        /// <summary>ロットNo</summary>
        public string LotNo { get; set; }

        /// <summary>有効期限(IntDate)</summary>
        [XmlIgnore]
        internal IntDate LotYukoKigenIntDate { get; set; }

        /// <summary>有効期限</summary>
        public int LotYukoKigen
        {
            get
            {
                // Returns the stored IntDate cast to int. On a new instance, or after a rejected
                // assignment, this is whatever int IntDate.Empty converts to.
                return (int)LotYukoKigenIntDate;
            }
            set
            {
                // Unlike the coded setters, this one never throws. ValidateTool.ValidateIntDate
                // decides, and any value it rejects is replaced by IntDate.Empty, so a bad expiry
                // date is dropped without an error and the original number is lost.
                LotYukoKigenIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>入荷済フラグ列挙型</summary>
        internal OnOffType NyukazumiFlagEnum { get; set; }

        /// <summary>入荷済フラグ</summary>
        public short NyukazumiFlag
        {
            // NyukazumiFlagEnum has no XmlIgnore, but because it is internal, XmlSerializer still
            // does not write it, since it handles only public members. The flag reaches XML
            // through this short.
            get
            {
                return (short)NyukazumiFlagEnum;
            }
            set
            {
                if (!Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入荷済フラグ"));
                }
                NyukazumiFlagEnum = (OnOffType)value;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>デフォルトコンストラクタ</summary>
        public BEInputSYKD()
        {
            // Only the members listed here get defaults. SyohinCode, Suryo, Kingaku, Genka,
            // Ararieki, SotoZeigaku, UchiZeigaku and coded fields such as MasterKubun and Ku are
            // not assigned, so SyohinCode stays null and the rest stay zero.
            HeaderId = 0;
            Sequence = 0;
            Edaban = 0;
            // String members are set to string.Empty rather than left null, so code that reads
            // them for output or concatenation gets an empty value on a new instance.
            SyohinMei = string.Empty;
            SyohinMei2 = string.Empty;
            KikakuKataban = string.Empty;
            Color = string.Empty;
            Size = string.Empty;
            SokoCode = string.Empty;
            Irisu = decimal.Zero;
            Hakosu = decimal.Zero;
            Tani = string.Empty;
            Tanka = decimal.Zero;
            GenTanka = decimal.Zero;
            BaiTanka = decimal.Zero;
            BaikaKingaku = decimal.Zero;
            RiekiRitsu = decimal.Zero;
            Biko = string.Empty;
            // Backing enums and the IntDate are assigned directly, which bypasses the public
            // setters' checks. 入荷マーク starts On, while 入金済 and 入荷済 both start Off.
            NyukaMarkEnum = OnOffType.On;
            HyojunKakaku = decimal.Zero;
            HyojunKakaku2 = decimal.Zero;
            ZeiRitsu = decimal.Zero;
            SyokonKeisan = 0;
            SyohinKomoku1 = decimal.Zero;
            SyohinKomoku2 = decimal.Zero;
            SyohinKomoku3 = decimal.Zero;
            UriageKomoku1 = decimal.Zero;
            UriageKomoku2 = decimal.Zero;
            UriageKomoku3 = decimal.Zero;
            SyukaShiji = string.Empty;
            JuchuHeaderId = 0;
            JuchuSequence = 0;
            YobiShort1 = 0;
            YobiShort2 = 0;
            YobiShort3 = 0;
            YobiInt1 = 0;
            YobiInt2 = 0;
            YobiInt3 = 0;
            YobiDecimal1 = decimal.Zero;
            YobiDecimal2 = decimal.Zero;
            YobiDecimal3 = decimal.Zero;
            YobiString1 = string.Empty;
            YobiString2 = string.Empty;
            YobiString3 = string.Empty;
            NyukinzumiFlagEnum = OnOffType.Off;
            BaraSuryo = decimal.Zero;
            LotId = 0;
            LotNo = string.Empty;
            // The expiry starts as IntDate.Empty, the same value the setter stores for a rejected
            // date, so an unset expiry and an invalid one read back alike.
            LotYukoKigenIntDate = IntDate.Empty;
            NyukazumiFlagEnum = OnOffType.Off;
        }
        #endregion
    }
}
