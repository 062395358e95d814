/*
 * Holds one detail row of an estimate: its position (header id, sequence, branch number), the
 * product and its descriptive text, quantities, prices, amounts, tax figures and spare fields. Ten
 * coded fields are kept in internal, XmlIgnore'd enums and surfaced as Int16 properties. Each
 * setter widens the short to int, checks it against its enum, and either stores it or throws
 * TormetoIntegratedException naming the field. Nine of those checks go through
 * EnumTools.IsDefined, and ZeikomiKubun uses System.Enum.IsDefined. Numeric and text fields are
 * plain auto-properties with no checks, and the constructor sets most of them to zero or empty.
 */
using System;
using TORMETO.Pelrinix.Integration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 見積入力明細BusinessEntity
    /// </summary>
    [Serializable]
    public class BEInputMITD : BusinessEntityBase
    {
        /// <summary>
        /// ヘッダID
        /// </summary>
        public Int32 HeaderId { get; set; }

        /// <summary>
        /// 連番
        /// </summary>
        public Int32 Sequence { get; set; }

        /// <summary>
        /// 枝番
        /// </summary>
        public Int16 Edaban { get; set; }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode { get; set; }

        /// <summary>
        ///   マスター区分の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal MasterType MasterKubunEnum { get; set; }

        /// <summary>
        /// マスター区分
        /// </summary>
        public Int16 MasterKubun
        {
            // Returns the stored MasterType cast to Int16. A row whose MasterKubun was never set
            // reads back as 0, the enum's default value, because the constructor does not assign
            // it.
            get { return (Int16)MasterKubunEnum; }
            set
            {
                // For example, assigning 7 stores (MasterType)7 only if EnumTools.IsDefined
                // accepts 7 for MasterType. Otherwise nothing is stored, the previous value stays,
                // and the message reads '7'はマスター区分として無効です。
                if (EnumTools.IsDefined(typeof(MasterType), (int)value))
                    MasterKubunEnum = (MasterType)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "マスター区分" + "として無効です。");
            }
        }

        /// <summary>
        ///   単位区分の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PkbnType TaniKubunEnum { get; set; }

        /// <summary>
        /// 単位区分
        /// </summary>
        public Int16 TaniKubun
        {
            // The getter only casts back, so the Int16 seen by callers and by XmlSerializer is the
            // PkbnType's numeric value.
            get { return (Int16)TaniKubunEnum; }
            set
            {
                // Uses the same validate-or-throw pattern against PkbnType. Because XmlSerializer
                // writes and reads the public TaniKubun, an undefined code in incoming XML makes
                // deserialization fail instead of loading.
                if (EnumTools.IsDefined(typeof(PkbnType), (int)value))
                    TaniKubunEnum = (PkbnType)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "単位区分" + "として無効です。");
            }
        }

        /// <summary>
        ///   税区分の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TaxKbn ZeiKubunEnum { get; set; }

        /// <summary>
        /// 税区分
        /// </summary>
        public Int16 ZeiKubun
        {
            get { return (Int16)ZeiKubunEnum; }
            set
            {
                // Checked against TaxKbn. A rejected code leaves ZeiKubunEnum unchanged, so on a
                // new row it keeps its zero default.
                if (EnumTools.IsDefined(typeof(TaxKbn), (int)value))
                    ZeiKubunEnum = (TaxKbn)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "税区分" + "として無効です。");
            }
        }

        /// <summary>
        ///   税込区分の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TaxType ZeikomiKubunEnum { get; set; }

        /// <summary>
        /// 税込区分
        /// </summary>
        public Int16 ZeikomiKubun
        {
            get { return (Int16)ZeikomiKubunEnum; }
            set
            {
                // Unlike the other nine coded fields in this class, this check calls
                // System.Enum.IsDefined directly on TaxType with the int value rather than going
                // through EnumTools.
                if (Enum.IsDefined(typeof(TaxType), (int)value))
                    ZeikomiKubunEnum = (TaxType)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "税込区分" + "として無効です。");
            }
        }

        /// <summary>
        ///   単価小数桁の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }

        /// <summary>
        /// 単価小数桁
        /// </summary>
        public Int16 TankaKeta
        {
            // Returns the decimal digit count for the unit price as the Digit enum's numeric
            // value.
            get { return (Int16)TankaKetaEnum; }
            set
            {
                // TankaKeta, SuryoKeta, IrisuKeta and HakosuKeta all validate against the same
                // Digit enum. Each therefore accepts the same set of codes and differs only in the
                // field name put into the error message.
                if (EnumTools.IsDefined(typeof(Digit), (int)value))
                    TankaKetaEnum = (Digit)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "単価小数桁" + "として無効です。");
            }
        }

        /// <summary>
        ///   数量小数桁の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit SuryoKetaEnum { get; set; }

        /// <summary>
        /// 数量小数桁
        /// </summary>
        public Int16 SuryoKeta
        {
            get { return (Int16)SuryoKetaEnum; }
            set
            {
                // Uses the same Digit check as TankaKeta. The message names 数量小数桁 so a caller can
                // tell which digit setting was rejected.
                if (EnumTools.IsDefined(typeof(Digit), (int)value))
                    SuryoKetaEnum = (Digit)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "数量小数桁" + "として無効です。");
            }
        }

        /// <summary>
        /// 商品名１
        /// </summary>
        public string SyohinMei { get; set; }

        /// <summary>
        /// 商品名２
        /// </summary>
        public string SyohinMei2 { get; set; }

        /// <summary>
        /// 規格型番
        /// </summary>
        public string KikakuKataban { get; set; }

        /// <summary>
        /// 色
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// サイズ
        /// </summary>
        public string Size { get; set; }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCode { get; set; }

        /// <summary>
        /// 入数
        /// </summary>
        public Decimal Irisu { get; set; }

        /// <summary>
        /// 箱数
        /// </summary>
        public Decimal Hakosu { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public Decimal Suryo { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string Tani { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        public Decimal Tanka { get; set; }

        /// <summary>
        /// 元単価
        /// </summary>
        public Decimal GenTanka { get; set; }

        /// <summary>
        /// 売単価
        /// </summary>
        public Decimal BaiTanka { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        public Decimal Kingaku { get; set; }

        /// <summary>
        /// 原価
        /// </summary>
        public Decimal Genka { get; set; }

        /// <summary>
        /// 売上金額
        /// </summary>
        public Decimal BaikaKingaku { get; set; }

        /// <summary>
        /// 粗利益
        /// </summary>
        public Decimal Ararieki { get; set; }

        /// <summary>
        /// 利益率
        /// </summary>
        public Decimal RiekiRitsu { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        public string Biko { get; set; }

        /// <summary>
        ///   小計マークの属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal SubMark SyokeiMarkEnum { get; set; }

        /// <summary>
        /// 小計マーク
        /// </summary>
        public Int16 SyokeiMark
        {
            get { return (Int16)SyokeiMarkEnum; }
            set
            {
                // For example, SyokeiMark = -1 is widened to -1, and unless SubMark defines -1 the
                // setter throws with '-1'は小計マークとして無効です。
                if (EnumTools.IsDefined(typeof(SubMark), (int)value))
                    SyokeiMarkEnum = (SubMark)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "小計マーク" + "として無効です。");
            }
        }

        /// <summary>
        /// 標準価格
        /// </summary>
        public Decimal HyojunKakaku { get; set; }

        /// <summary>
        /// 標準価格２
        /// </summary>
        public Decimal HyojunKakaku2 { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        public Decimal ZeiRitsu { get; set; }

        /// <summary>
        /// 外税額
        /// </summary>
        public Decimal SotoZeigaku { get; set; }

        /// <summary>
        /// 内税額
        /// </summary>
        public Decimal UchiZeigaku { get; set; }

        /// <summary>
        /// 商品消費税計算区分
        /// </summary>
        public Int16 SyokonKeisan { get; set; }

        /// <summary>
        /// 商品項目１
        /// </summary>
        public Decimal SyohinKomoku1 { get; set; }

        /// <summary>
        /// 商品項目２
        /// </summary>
        public Decimal SyohinKomoku2 { get; set; }

        /// <summary>
        /// 商品項目３
        /// </summary>
        public Decimal SyohinKomoku3 { get; set; }

        /// <summary>
        /// 売上項目１
        /// </summary>
        public Decimal UriageKomoku1 { get; set; }

        /// <summary>
        /// 売上項目２
        /// </summary>
        public Decimal UriageKomoku2 { get; set; }

        /// <summary>
        /// 売上項目３
        /// </summary>
        public Decimal UriageKomoku3 { get; set; }

        /// <summary>
        /// 汎用項目
        /// </summary>
        public Int16 YobiShort1 { get; set; }

        /// <summary>
        /// 汎用項目
        /// </summary>
        public Int16 YobiShort2 { get; set; }

        /// <summary>
        /// 汎用項目
        /// </summary>
        public Int16 YobiShort3 { get; set; }

        /// <summary>
        /// 汎用項目
        /// </summary>
        public Int32 YobiInt1 { get; set; }

        /// <summary>
        /// 予備項目
        /// </summary>
        public Int32 YobiInt2 { get; set; }

        /// <summary>
        /// 予備項目
        /// </summary>
        public Int32 YobiInt3 { get; set; }

        /// <summary>
        /// 汎用項目
        /// </summary>
        public Decimal YobiDecimal1 { get; set; }

        /// <summary>
        /// 汎用項目
        /// </summary>
        public Decimal YobiDecimal2 { get; set; }

        /// <summary>
        /// 汎用項目
        /// </summary>
        public Decimal YobiDecimal3 { get; set; }

        /// <summary>
        /// 汎用項目
        /// </summary>
        public string YobiString1 { get; set; }

        /// <summary>
        /// 汎用項目
        /// </summary>
        public string YobiString2 { get; set; }

        /// <summary>
        /// 汎用項目
        /// </summary>
        public string YobiString3 { get; set; }

        /// <summary>
        ///   入数小数桁の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit IrisuKetaEnum { get; set; }

        /// <summary>
        /// 入数小数桁
        /// </summary>
        public Int16 IrisuKeta
        {
            get { return (Int16)IrisuKetaEnum; }
            set
            {
                // Another Digit check. Like the other digit-count fields, its enum is not assigned
                // in the constructor, so it starts at 0.
                if (EnumTools.IsDefined(typeof(Digit), (int)value))
                    IrisuKetaEnum = (Digit)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "入数小数桁" + "として無効です。");
            }
        }

        /// <summary>
        ///   箱数小数桁の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit HakosuKetaEnum { get; set; }

        /// <summary>
        /// 箱数小数桁
        /// </summary>
        public Int16 HakosuKeta
        {
            get { return (Int16)HakosuKetaEnum; }
            set
            {
                // HakosuKeta accepts the same Digit codes. A failed set throws before assignment,
                // so the earlier digit count survives.
                if (EnumTools.IsDefined(typeof(Digit), (int)value))
                    HakosuKetaEnum = (Digit)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "箱数小数桁" + "として無効です。");
            }
        }

        /// <summary>
        ///   数量端数の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal FractionRoundType SuryoHasuEnum { get; set; }

        /// <summary>
        /// 数量端数
        /// </summary>
        public Int16 SuryoHasu
        {
            get { return (Int16)SuryoHasuEnum; }
            set
            {
                // Sets the quantity rounding mode, checked against FractionRoundType, the same
                // enum the header's KingakuHasu uses for amounts. An undefined code throws with
                // 数量端数 in the message.
                if (EnumTools.IsDefined(typeof(FractionRoundType), (int)value))
                    SuryoHasuEnum = (FractionRoundType)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "数量端数" + "として無効です。");
            }
        }

        /// <summary>
        /// バラ数量
        /// </summary>
        public Decimal BaraSuryo { get; set; }

        /// <summary>
        /// 見積入力明細BusinessEntityのインスタンスを初期化する
        /// </summary>
        public BEInputMITD()
        {
            // Position fields start at 0, so a row is not tied to a header, sequence or branch
            // until the caller assigns them.
            HeaderId = 0;
            Sequence = 0;
            Edaban = 0;
            // The descriptive text fields set here start empty rather than null, so string
            // operations and serialization on a fresh row see "".
            SyohinMei = string.Empty;
            SyohinMei2 = string.Empty;
            KikakuKataban = string.Empty;
            Color = string.Empty;
            Size = string.Empty;
            SokoCode = string.Empty;
            // decimal.Zero matches the type's default, so these assignments make the starting
            // state explicit without changing it.
            Irisu = decimal.Zero;
            Hakosu = decimal.Zero;
            Tani = string.Empty;
            Tanka = decimal.Zero;
            GenTanka = decimal.Zero;
            BaiTanka = decimal.Zero;
            Kingaku = decimal.Zero;
            BaikaKingaku = decimal.Zero;
            Ararieki = decimal.Zero;
            RiekiRitsu = decimal.Zero;
            Biko = string.Empty;
            // Assigns the enum directly, which skips the SubMark validation in the SyokeiMark
            // setter.
            SyokeiMarkEnum = 0;
            HyojunKakaku = decimal.Zero;
            HyojunKakaku2 = decimal.Zero;
            ZeiRitsu = decimal.Zero;
            SotoZeigaku = decimal.Zero;
            UchiZeigaku = decimal.Zero;
            // SyokonKeisan is a plain Int16 with no enum check, unlike the coded fields above, so
            // any short value is accepted.
            SyokonKeisan = 0;
            SyohinKomoku1 = decimal.Zero;
            SyohinKomoku2 = decimal.Zero;
            SyohinKomoku3 = decimal.Zero;
            UriageKomoku1 = decimal.Zero;
            UriageKomoku2 = decimal.Zero;
            UriageKomoku3 = decimal.Zero;
            // Spare short, int, decimal and string fields start at zero or empty. Nothing in this
            // class reads them.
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
            // BaraSuryo is reset along with the rest. Nothing here derives it from Irisu, Hakosu
            // or Suryo.
            BaraSuryo = decimal.Zero;
        }
    }
}
