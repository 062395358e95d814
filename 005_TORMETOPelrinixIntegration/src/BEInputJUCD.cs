/*
 * Holds one detail row of an order slip: product, quantities, prices, amounts, tax figures,
 * shipment progress, lot data and spare fields. Most coded fields are stored twice, as an internal
 * enum and as a public Int16. The Int16 setter assigns only when Enum.IsDefined accepts the
 * number; otherwise it throws TormetoIntegratedException with the value and a field label, so
 * setting MasterKubun to a number with no MasterType member throws and the old value stays. Date
 * fields are public Int32 values backed by IntDate. A date that ValidateTool.ValidateIntDate
 * rejects becomes IntDate.Empty instead of raising an error. The constructor seeds codes and dates
 * through the internal members, which skips both checks.
 */
using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 受注明細のビジネスエンティティです。
    /// </summary>
    [Serializable]
    public class BEInputJUCD : TORMETO.BaseFramework.BusinessEntityBase
    {
        #region 内部プロパティ

        #region 一般フィールド

        /// <summary>
        /// ヘッダーIDです。
        /// </summary>
        public Int32 HeaderId { get; set; }

        /// <summary>
        /// 並び順です。
        /// </summary>
        public Int32 Sequence { get; set; }

        /// <summary>
        /// 枝番です。
        /// </summary>
        public Int16 Edaban { get; set; }

        /// <summary>
        /// 商品コードです。
        /// </summary>
        public String SyohinCode { get; set; }

        /// <summary>
        /// マスター区分です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal BusinessEntity.MasterType MasterKubunEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　マスター区分です。
        /// </summary>
        public Int16 MasterKubun { get { return (Int16)MasterKubunEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.MasterType), (int)value)) { MasterKubunEnum = (BusinessEntity.MasterType)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "マスター区分")); } } }

        /// <summary>
        /// 単位区分です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal BusinessEntity.PkbnType TaniKubunEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　単位区分です。
        /// </summary>
        public Int16 TaniKubun { get { return (Int16)TaniKubunEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.PkbnType), (int)value)) { TaniKubunEnum = (BusinessEntity.PkbnType)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分")); } } }

        /// <summary>
        /// 税区分です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal BusinessEntity.TaxKbn ZeiKubunEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　税区分です。
        /// </summary>
        public Int16 ZeiKubun { get { return (Int16)ZeiKubunEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.TaxKbn), (int)value)) { ZeiKubunEnum = (BusinessEntity.TaxKbn)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税区分")); } } }

        /// <summary>
        /// 税込区分です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal BusinessEntity.TaxType ZeikomiKubunEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　税込区分です。
        /// </summary>
        public Int16 ZeikomiKubun { get { return (Int16)ZeikomiKubunEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.TaxType), (int)value)) { ZeikomiKubunEnum = (BusinessEntity.TaxType)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税込区分")); } } }

        /// <summary>
        /// 単価小数桁です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal Tools.Digit TankaKetaEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　単価小数桁です。
        /// </summary>
        public Int16 TankaKeta { get { return (Int16)TankaKetaEnum; } set { if (Enum.IsDefined(typeof(Tools.Digit), (int)value)) { TankaKetaEnum = (Tools.Digit)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁")); } } }

        /// <summary>
        /// 数量小数桁です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal Tools.Digit SuryoKetaEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　数量小数桁です。
        /// </summary>
        public Int16 SuryoKeta { get { return (Int16)SuryoKetaEnum; } set { if (Enum.IsDefined(typeof(Tools.Digit), (int)value)) { SuryoKetaEnum = (Tools.Digit)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁")); } } }

        /// <summary>
        /// 商品名です。
        /// </summary>
        public String SyohinMei { get; set; }

        /// <summary>
        /// 商品名2です。
        /// </summary>
        public String SyohinMei2 { get; set; }

        /// <summary>
        /// 規格型番です。
        /// </summary>
        public String KikakuKataban { get; set; }

        /// <summary>
        /// カラーです。
        /// </summary>
        public String Color { get; set; }

        /// <summary>
        /// サイズです。
        /// </summary>
        public String Size { get; set; }

        /// <summary>
        /// 出荷倉庫です。
        /// </summary>
        public String SokoCode { get; set; }

        /// <summary>
        /// 入数です。
        /// </summary>
        public Decimal Irisu { get; set; }

        /// <summary>
        /// 箱数です。
        /// </summary>
        public Decimal Hakosu { get; set; }

        /// <summary>
        /// 数量です。
        /// </summary>
        public Decimal Suryo { get; set; }

        /// <summary>
        /// 単位です。
        /// </summary>
        public String Tani { get; set; }

        /// <summary>
        /// 単価です。
        /// </summary>
        public Decimal Tanka { get; set; }

        /// <summary>
        /// 原単価です。
        /// </summary>
        public Decimal GenTanka { get; set; }

        /// <summary>
        /// 売単価です。
        /// </summary>
        public Decimal BaiTanka { get; set; }

        /// <summary>
        /// 金額です。
        /// </summary>
        public Decimal Kingaku { get; set; }

        /// <summary>
        /// 原価金額です。
        /// </summary>
        public Decimal Genka { get; set; }

        /// <summary>
        /// 売価金額です。
        /// </summary>
        public Decimal BaikaKingaku { get; set; }

        /// <summary>
        /// 粗利益です。
        /// </summary>
        public Decimal Ararieki { get; set; }

        /// <summary>
        /// 利益率です。
        /// </summary>
        public Decimal RiekiRitsu { get; set; }

        /// <summary>
        /// 備考です。
        /// </summary>
        public String Biko { get; set; }

        /// <summary>
        /// 発注マークです。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal BusinessEntity.OnOffType HachuMarkEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　発注マークです。
        /// </summary>
        public Int16 HachuMark { get { return (Int16)HachuMarkEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.OnOffType), (int)value)) { HachuMarkEnum = (BusinessEntity.OnOffType)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "発注マーク")); } } }

        /// <summary>
        /// 標準価格です。
        /// </summary>
        public Decimal HyojunKakaku { get; set; }

        /// <summary>
        /// 標準価格2です。
        /// </summary>
        public Decimal HyojunKakaku2 { get; set; }

        /// <summary>
        /// 税率です。
        /// </summary>
        public Decimal ZeiRitsu { get; set; }

        /// <summary>
        /// 外税額です。
        /// </summary>
        public Decimal SotoZeigaku { get; set; }

        /// <summary>
        /// 内税額です。
        /// </summary>
        public Decimal UchiZeigaku { get; set; }

        /// <summary>
        /// 諸掛計算です。
        /// </summary>
        public Int16 SyokonKeisan { get; set; }

        /// <summary>
        /// 商品項目１です。
        /// </summary>
        public Decimal SyohinKomoku1 { get; set; }

        /// <summary>
        /// 商品項目２です。
        /// </summary>
        public Decimal SyohinKomoku2 { get; set; }

        /// <summary>
        /// 商品項目３です。
        /// </summary>
        public Decimal SyohinKomoku3 { get; set; }

        /// <summary>
        /// 売上項目１です。
        /// </summary>
        public Decimal UriageKomoku1 { get; set; }

        /// <summary>
        /// 売上項目２です。
        /// </summary>
        public Decimal UriageKomoku2 { get; set; }

        /// <summary>
        /// 売上項目３です。
        /// </summary>
        public Decimal UriageKomoku3 { get; set; }

        /// <summary>
        /// 出荷済フラグです。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal BusinessEntity.ArrivedType SyukazumiFlagEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　出荷済フラグです。
        /// </summary>
        public Int16 SyukazumiFlag { get { return (Int16)SyukazumiFlagEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.ArrivedType), (int)value)) { SyukazumiFlagEnum = (BusinessEntity.ArrivedType)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "出荷済フラグ")); } } }

        /// <summary>
        /// 出荷累計です。
        /// </summary>
        public Decimal SyukaRuikei { get; set; }

        /// <summary>
        /// 予備Short１です。
        /// </summary>
        public Int16 YobiShort1 { get; set; }

        /// <summary>
        /// 予備Short２です。
        /// </summary>
        public Int16 YobiShort2 { get; set; }

        /// <summary>
        /// 予備Short３です。
        /// </summary>
        public Int16 YobiShort3 { get; set; }

        /// <summary>
        /// 予備Int１です。
        /// </summary>
        public Int32 YobiInt1 { get; set; }

        /// <summary>
        /// 予備Int２です。
        /// </summary>
        public Int32 YobiInt2 { get; set; }

        /// <summary>
        /// 予備Int３です。
        /// </summary>
        public Int32 YobiInt3 { get; set; }

        /// <summary>
        /// 予備Decimal１です。
        /// </summary>
        public Decimal YobiDecimal1 { get; set; }

        /// <summary>
        /// 予備Decimal２です。
        /// </summary>
        public Decimal YobiDecimal2 { get; set; }

        /// <summary>
        /// 予備Decimal３です。
        /// </summary>
        public Decimal YobiDecimal3 { get; set; }

        /// <summary>
        /// 予備String１です。
        /// </summary>
        public String YobiString1 { get; set; }

        /// <summary>
        /// 予備String２です。
        /// </summary>
        public String YobiString2 { get; set; }

        /// <summary>
        /// 予備String３です。
        /// </summary>
        public String YobiString3 { get; set; }

        /// <summary>
        /// 入数小数桁です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal Tools.Digit IrisuKetaEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　入数小数桁です。
        /// </summary>
        public Int16 IrisuKeta { get { return (Int16)IrisuKetaEnum; } set { if (Enum.IsDefined(typeof(Tools.Digit), (int)value)) { IrisuKetaEnum = (Tools.Digit)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入数小数桁")); } } }

        /// <summary>
        /// 箱数小数桁です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal Tools.Digit HakosuKetaEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　箱数小数桁です。
        /// </summary>
        public Int16 HakosuKeta { get { return (Int16)HakosuKetaEnum; } set { if (Enum.IsDefined(typeof(Tools.Digit), (int)value)) { HakosuKetaEnum = (Tools.Digit)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "箱数小数桁")); } } }

        /// <summary>
        /// 数量端数です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal FractionRoundType SuryoHasuEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　数量端数です。
        /// </summary>
        public Int16 SuryoHasu { get { return (Int16)SuryoHasuEnum; } set { if (Enum.IsDefined(typeof(FractionRoundType), (int)value)) { SuryoHasuEnum = (FractionRoundType)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量端数")); } } }

        /// <summary>
        /// 納期です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal IntDate NokiIntDate { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　納期です。
        /// </summary>
        public Int32 Noki { get { return (int)NokiIntDate; } set { NokiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; } }

        /// <summary>
        /// バラ数量です。
        /// </summary>
        public Decimal BaraSuryo { get; set; }

        /// <summary>
        /// バラ出荷累計です。
        /// </summary>
        public Decimal BaraSyukaRuikei { get; set; }

        /// <summary>
        /// ロットIDです。
        /// </summary>
        public Int32 LotId { get; set; }

        /// <summary>
        /// ロット番号です。
        /// </summary>
        public String LotNo { get; set; }

        /// <summary>
        /// ロット有効期限です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal IntDate LotYukoKigenIntDate { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　ロット有効期限です。
        /// </summary>
        public Int32 LotYukoKigen { get { return (int)LotYukoKigenIntDate; } set { LotYukoKigenIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; } }

        /// <summary>
        /// 発注済フラグです。
        /// </summary>
        internal BusinessEntity.OnOffType HachuzumiFlagEnum { get; set; }

        /// <summary>
        ///　発注済フラグです。
        /// </summary>
        public Int16 HachuzumiFlag { get { return (Int16)HachuzumiFlagEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.OnOffType), (int)value)) { HachuzumiFlagEnum = (BusinessEntity.OnOffType)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "発注済フラグ")); } } }

        #endregion 一般フィールド

        #region 汎用フィールド
        #endregion 汎用フィールド

        #endregion 内部プロパティ

        #region コンストラクタ
        /// <summary>
        /// 受注明細のビジネスエンティティのコンストラクタです。
        /// </summary>
        public BEInputJUCD()
        {
        // 一般フィールドのメンバ初期化
        HeaderId = 0;
        // Sequence is a plain Int32 with no range or uniqueness check, so each new row starts at 0
        // until the caller numbers it.
        Sequence = 0;
        // Edaban is an Int16, so it cannot hold values above 32767; it also starts at 0.
        Edaban = 0;
        // Product name starts as an empty string, so reading it before assignment gives no null.
        SyohinMei = string.Empty;
        // Second product name line, with the same empty default as SyohinMei.
        SyohinMei2 = string.Empty;
        // KikakuKataban, Color and Size are free text with no length or format check in this
        // class.
        KikakuKataban = string.Empty;
        Color = string.Empty;
        Size = string.Empty;
        // Warehouse code starts empty; assigning it performs no lookup or format check.
        SokoCode = string.Empty;
        // Irisu is a Decimal stored as given; its number of decimal places is kept separately in
        // IrisuKeta, whose setter accepts only Tools.Digit members.
        Irisu = 0;
        // Hakosu pairs with HakosuKeta the same way; this class does not keep the value and its
        // digit setting in step.
        Hakosu = 0;
        // The unit text is independent of the TaniKubun code; setting one does not change the
        // other.
        Tani = string.Empty;
        // Tanka is stored unrounded; its decimal places are described only by TankaKeta.
        Tanka = 0;
        // GenTanka and BaiTanka are independent Decimals; no relation to Tanka is enforced here.
        GenTanka = 0;
        BaiTanka = 0;
        // Kingaku is not derived from Suryo and Tanka in this class; it stays 0 until a caller
        // sets it.
        Kingaku = 0;
        // BaikaKingaku likewise stays 0 until set; no setter computes it.
        BaikaKingaku = 0;
        // Ararieki and RiekiRitsu are stored values, not computed ones, so they remain 0 until a
        // caller supplies them.
        Ararieki = 0;
        RiekiRitsu = 0;
        Biko = string.Empty;
        // Assigned through the internal enum, so no Enum.IsDefined check runs; the zero value of
        // OnOffType is stored whether or not it is a named member, and HachuMark reads it back as
        // 0.
        HachuMarkEnum = default(BusinessEntity.OnOffType);
        // HyojunKakaku and HyojunKakaku2 are separate Decimals with no link to Tanka.
        HyojunKakaku = 0;
        HyojunKakaku2 = 0;
        // ZeiRitsu is stored as given; nothing here converts between a percent and a fraction.
        ZeiRitsu = 0;
        // SotoZeigaku and UchiZeigaku both start at 0. This class never calculates them from
        // ZeiRitsu, ZeiKubun or ZeikomiKubun.
        SotoZeigaku = 0;
        UchiZeigaku = 0;
        // SyokonKeisan is a bare Int16 with no enum behind it, so any value from -32768 to 32767
        // is accepted without a check.
        SyokonKeisan = 0;
        // The three SyohinKomoku values are unchecked Decimals starting at 0.
        SyohinKomoku1 = 0;
        SyohinKomoku2 = 0;
        SyohinKomoku3 = 0;
        // The three UriageKomoku values behave the same way.
        UriageKomoku1 = 0;
        UriageKomoku2 = 0;
        UriageKomoku3 = 0;
        // Written through the internal enum, so the ArrivedType check in the SyukazumiFlag setter
        // is skipped; the flag reads back as 0.
        SyukazumiFlagEnum = default(BusinessEntity.ArrivedType);
        // SyukaRuikei does not accumulate by itself; it is a stored Decimal that callers update.
        SyukaRuikei = 0;
        // Spare Int16 slots, starting at 0, with no meaning given by this class.
        YobiShort1 = 0;
        YobiShort2 = 0;
        YobiShort3 = 0;
        // Spare Int32 slots, all starting at 0.
        YobiInt1 = 0;
        YobiInt2 = 0;
        YobiInt3 = 0;
        // Spare Decimal slots, all starting at 0.
        YobiDecimal1 = 0;
        YobiDecimal2 = 0;
        YobiDecimal3 = 0;
        // Spare string slots start empty instead of null.
        YobiString1 = string.Empty;
        YobiString2 = string.Empty;
        YobiString3 = string.Empty;
        // Set through the internal IntDate, so ValidateIntDate is not called here and Noki returns
        // (int)IntDate.Empty until a date is assigned. A later Noki value that ValidateIntDate
        // rejects is also stored as IntDate.Empty rather than throwing, so a bad date and no date
        // read back the same.
        NokiIntDate = IntDate.Empty;
        // BaraSuryo and BaraSyukaRuikei are separate Decimals; nothing here relates them to Suryo
        // or SyukaRuikei.
        BaraSuryo = 0;
        // BaraSyukaRuikei is not updated when BaraSuryo changes.
        BaraSyukaRuikei = 0;
        // LotId and LotNo are independent; setting one does not look up or change the other.
        LotId = 0;
        LotNo = string.Empty;
        // Same pattern as NokiIntDate: the expiry starts as IntDate.Empty, and a LotYukoKigen
        // value that validation rejects falls back to IntDate.Empty without an error.
        LotYukoKigenIntDate = IntDate.Empty;
        // Written through the internal enum, bypassing the OnOffType check in the HachuzumiFlag
        // setter. Being internal, it is not written by XmlSerializer, which handles public members
        // only.
        HachuzumiFlagEnum = default(BusinessEntity.OnOffType);
        }
        #endregion
    }
}
