/*
 * Holds the header of one order slip: order and due dates, order number, customer and
 * delivery-destination contact data, customer pricing and rounding settings, department, staff,
 * project, approval state, audit stamps and spare fields. Each enum-backed setting is held as an
 * internal enum and exposed as a public Int16. The Int16 setter throws TormetoIntegratedException,
 * with the value and a field label, for a number that has no matching enum member. Juchubi, Noki
 * and Syoninbi are public Int32 values backed by IntDate. A date that ValidateTool.ValidateIntDate
 * rejects becomes IntDate.Empty without an error. The constructor sets defaults through the
 * internal members, so neither check runs at construction.
 */
using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 受注ヘッダのビジネスエンティティです。
    /// </summary>
    [Serializable]
    public class BEInputJUCH : TORMETO.BaseFramework.BusinessEntityBase
    {
        #region 内部プロパティ

        #region 一般フィールド

        /// <summary>
        /// ヘッダーIDです。
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// 受注日です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal IntDate JuchubiIntDate { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　受注日です。
        /// </summary>
        public Int32 Juchubi { get { return (int)JuchubiIntDate; } set { JuchubiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; } }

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
        /// 受注No.です。
        /// </summary>
        public Int32 JuchuNo { get; set; }

        /// <summary>
        /// 得意先コードです。
        /// </summary>
        public String TokuisakiCode { get; set; }

        /// <summary>
        /// 相手先IDです。
        /// </summary>
        public Int32 AitesakiId { get; set; }

        /// <summary>
        /// 得意先名1です。
        /// </summary>
        public String TokuisakiMei1 { get; set; }

        /// <summary>
        /// 得意先名2です。
        /// </summary>
        public String TokuisakiMei2 { get; set; }

        /// <summary>
        /// 住所1です。
        /// </summary>
        public String Jyusyo1 { get; set; }

        /// <summary>
        /// 住所2です。
        /// </summary>
        public String Jyusyo2 { get; set; }

        /// <summary>
        /// 郵便番号です。
        /// </summary>
        public String YubinBango { get; set; }

        /// <summary>
        /// 電話番号です。
        /// </summary>
        public String TelNo { get; set; }

        /// <summary>
        /// FAX番号です。
        /// </summary>
        public String FAXNo { get; set; }

        /// <summary>
        /// 敬称です。
        /// </summary>
        public String Keisyo { get; set; }

        /// <summary>
        /// メールアドレスです。
        /// </summary>
        public String MailAddress { get; set; }

        /// <summary>
        /// 得意先法人番号です。
        /// </summary>
        public String TokuisakiHojinBango { get; set; }

        /// <summary>
        /// 適用売価No.です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal BusinessEntity.RetailNo TekiyoBaikaNoEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　適用売価No.です。
        /// </summary>
        public Int16 TekiyoBaikaNo { get { return (Int16)TekiyoBaikaNoEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.RetailNo), (int)value)) { TekiyoBaikaNoEnum = (BusinessEntity.RetailNo)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "得意先　適用売価No")); } } }

        /// <summary>
        /// 掛率%です。
        /// </summary>
        public Int16 Kakeritsu { get; set; }

        /// <summary>
        /// 税換算です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal BusinessEntity.ConversionTax ZeiKansanEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　税換算です。
        /// </summary>
        public Int16 ZeiKansan { get { return (Int16)ZeiKansanEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.ConversionTax), (int)value)) { ZeiKansanEnum = (BusinessEntity.ConversionTax)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "得意先　税換算")); } } }

        /// <summary>
        /// 金額端数です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal FractionRoundType KingakuHasuEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　金額端数です。
        /// </summary>
        public Int16 KingakuHasu { get { return (Int16)KingakuHasuEnum; } set { if (Enum.IsDefined(typeof(FractionRoundType), (int)value)) { KingakuHasuEnum = (FractionRoundType)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "得意先　金額端数")); } } }

        /// <summary>
        /// 消費税端数です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal TaxRoundType SyohizeiHasuEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　消費税端数です。
        /// </summary>
        public Int16 SyohizeiHasu { get { return (Int16)SyohizeiHasuEnum; } set { if (Enum.IsDefined(typeof(TaxRoundType), (int)value)) { SyohizeiHasuEnum = (TaxRoundType)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "得意先　消費税端数")); } } }

        /// <summary>
        /// 消費税通知です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal BusinessEntity.CalcTaxPelrinix SyohizeiTsuchiEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　消費税通知です。
        /// </summary>
        public Int16 SyohizeiTsuchi { get { return (Int16)SyohizeiTsuchiEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.CalcTaxPelrinix), (int)value)) { SyohizeiTsuchiEnum = (BusinessEntity.CalcTaxPelrinix)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "消費税通知")); } } }

        /// <summary>
        /// 売単価換算です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal BusinessEntity.ConversionSale BaiTankaKansanEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　売単価換算です。
        /// </summary>
        public Int16 BaiTankaKansan { get { return (Int16)BaiTankaKansanEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.ConversionSale), (int)value)) { BaiTankaKansanEnum = (BusinessEntity.ConversionSale)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "得意先　売単価換算")); } } }

        /// <summary>
        /// 店舗取引先コードです。
        /// </summary>
        public String StoreTorihikisakiCode { get; set; }

        /// <summary>
        /// 請求先コードです。
        /// </summary>
        public String SeikyusakiCode { get; set; }

        /// <summary>
        /// 見積No.です。
        /// </summary>
        public Int32 MitsumoriNo { get; set; }

        /// <summary>
        /// スポット相手先IDです。
        /// </summary>
        public Int32 SpotAitesakiId { get; set; }

        /// <summary>
        /// 先方担当者IDです。
        /// </summary>
        public Int32 SenpoTantosyaId { get; set; }

        /// <summary>
        /// 先方担当者名です。
        /// </summary>
        public String SenpoTantosyaMei { get; set; }

        /// <summary>
        /// 部門コードです。
        /// </summary>
        public String BumonCode { get; set; }

        /// <summary>
        /// 部門名です。
        /// </summary>
        public String BumonMei { get; set; }

        /// <summary>
        /// 部門倉庫です。
        /// </summary>
        public String BumonSoko { get; set; }

        /// <summary>
        /// 担当者コードです。
        /// </summary>
        public String TantosyaCode { get; set; }

        /// <summary>
        /// 担当者名です。
        /// </summary>
        public String TantosyaMei { get; set; }

        /// <summary>
        /// 摘要コードです。
        /// </summary>
        public String TekiyoCode { get; set; }

        /// <summary>
        /// 摘要です。
        /// </summary>
        public String Tekiyo { get; set; }

        /// <summary>
        /// プロジェクトコードです。
        /// </summary>
        public String ProCode { get; set; }

        /// <summary>
        /// プロジェクト名です。
        /// </summary>
        public String ProMei { get; set; }

        /// <summary>
        /// 直送先コードです。
        /// </summary>
        public String ChokusosakiCode { get; set; }

        /// <summary>
        /// 直送先名1です。
        /// </summary>
        public String ChokusosakiMei1 { get; set; }

        /// <summary>
        /// 直送先名2です。
        /// </summary>
        public String ChokusosakiMei2 { get; set; }

        /// <summary>
        /// 住所1です。
        /// </summary>
        public String ChokusosakiJyusyo1 { get; set; }

        /// <summary>
        /// 住所2です。
        /// </summary>
        public String ChokusosakiJyusyo2 { get; set; }

        /// <summary>
        /// 郵便番号です。
        /// </summary>
        public String ChokusosakiYubinBango { get; set; }

        /// <summary>
        /// 電話番号です。
        /// </summary>
        public String ChokusosakiTelNo { get; set; }

        /// <summary>
        /// FAX番号です。
        /// </summary>
        public String ChokusosakiFAXNo { get; set; }

        /// <summary>
        /// 敬称です。
        /// </summary>
        public String ChokusosakiKeisyo { get; set; }

        /// <summary>
        /// メールアドレスです。
        /// </summary>
        public String ChokusosakiMailAddress { get; set; }

        /// <summary>
        /// 法人番号です。
        /// </summary>
        public String ChokusosakiHojinBango { get; set; }

        /// <summary>
        /// 部署・役職です。
        /// </summary>
        public String ChokusosakiTantosyaMei { get; set; }

        /// <summary>
        /// スポット直送相手先IDです。
        /// </summary>
        public Int32 SpotChokusoAitesakiId { get; set; }

        /// <summary>
        /// 受注番号2です。
        /// </summary>
        public String JuchuNo2 { get; set; }

        /// <summary>
        /// フセンコメントです。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal BusinessEntity.OnOffType FusenCommentEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　フセンコメントです。
        /// </summary>
        public Int16 FusenComment { get { return (Int16)FusenCommentEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.OnOffType), (int)value)) { FusenCommentEnum = (BusinessEntity.OnOffType)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "フセンコメント")); } } }

        /// <summary>
        /// 登録ユーザーIDです。
        /// </summary>
        public Int32 TorokuUser { get; set; }

        /// <summary>
        /// 登録プログラムIDです。
        /// </summary>
        public String TorokuProgram { get; set; }

        /// <summary>
        /// 登録日です。
        /// </summary>
        public DateTime Torokubi { get; set; }

        /// <summary>
        /// 更新ユーザーIDです。
        /// </summary>
        public Int32 KosinUser { get; set; }

        /// <summary>
        /// 更新プログラムIDです。
        /// </summary>
        public String KosinProgram { get; set; }

        /// <summary>
        /// 更新日です。
        /// </summary>
        public DateTime Kosinbi { get; set; }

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
        /// 承認フラグです。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal BusinessEntity.ApprovalType SyoninFlagEnum { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　承認フラグです。
        /// </summary>
        public Int16 SyoninFlag { get { return (Int16)SyoninFlagEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.ApprovalType), (int)value)) { SyoninFlagEnum = (BusinessEntity.ApprovalType)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "承認フラグ")); } } }

        /// <summary>
        /// 承認ユーザ−です。
        /// </summary>
        public Int32 SyoninUser { get; set; }

        /// <summary>
        /// 承認日です。
        /// </summary>
#pragma warning disable 419
        [XmlIgnore]
        internal IntDate SyoninbiIntDate { get; set; }
#pragma warning restore 419

        /// <summary>
        ///　承認日です。
        /// </summary>
        public Int32 Syoninbi { get { return (int)SyoninbiIntDate; } set { SyoninbiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; } }

        #endregion 一般フィールド

        #region 汎用フィールド
        #endregion 汎用フィールド

        #endregion 内部プロパティ

        #region コンストラクタ
        /// <summary>
        /// 受注ヘッダのビジネスエンティティのコンストラクタです。
        /// </summary>
        public BEInputJUCH()
        {
        // 一般フィールドのメンバ初期化
        Id = 0;
        // Set through the internal IntDate, so Noki reads back as (int)IntDate.Empty without
        // ValidateIntDate being called.
        NokiIntDate = IntDate.Empty;
        // JuchuNo starts at 0; this class neither issues nor checks order numbers.
        JuchuNo = 0;
        // AitesakiId is a plain Int32 starting at 0; no link to TokuisakiCode is enforced here.
        AitesakiId = 0;
        // Customer name and address strings start empty instead of null, so string operations on
        // them do not fail before assignment.
        TokuisakiMei1 = string.Empty;
        TokuisakiMei2 = string.Empty;
        // Jyusyo1 and Jyusyo2 are independent strings with no length check.
        Jyusyo1 = string.Empty;
        Jyusyo2 = string.Empty;
        // The postal code is stored as text, so leading zeros and separators are kept exactly as
        // given.
        YubinBango = string.Empty;
        // TelNo and FAXNo are free text; no format check runs on assignment.
        TelNo = string.Empty;
        FAXNo = string.Empty;
        // Honorific text, empty until a caller sets it.
        Keisyo = string.Empty;
        // MailAddress is stored without any format check.
        MailAddress = string.Empty;
        // The corporate number is held as a string, so this class enforces no digit count.
        TokuisakiHojinBango = string.Empty;
        // Written through the internal enum, so the RetailNo check in the TekiyoBaikaNo setter is
        // skipped and the getter returns 0 until a checked value is set.
        TekiyoBaikaNoEnum = default(BusinessEntity.RetailNo);
        // Kakeritsu is a bare Int16 with no range check: 80 is kept as 80, and 150 or -5 are
        // accepted just as readily.
        Kakeritsu = 0;
        // The tax conversion, rounding, notification and sale-price conversion settings all start
        // at their enum's zero value. Each public Int16 wrapper returns 0 until reassigned, and
        // any reassignment then goes through Enum.IsDefined.
        ZeiKansanEnum = default(BusinessEntity.ConversionTax);
        // KingakuHasu and SyohizeiHasu are checked against two different enums, FractionRoundType
        // and TaxRoundType, so a number one accepts may be rejected by the other.
        KingakuHasuEnum = default(FractionRoundType);
        SyohizeiHasuEnum = default(TaxRoundType);
        SyohizeiTsuchiEnum = default(BusinessEntity.CalcTaxPelrinix);
        // A later BaiTankaKansan value is checked against ConversionSale before it replaces this
        // default.
        BaiTankaKansanEnum = default(BusinessEntity.ConversionSale);
        // Store trading-partner and billing codes start empty; no lookup ties them to
        // TokuisakiCode.
        StoreTorihikisakiCode = string.Empty;
        SeikyusakiCode = string.Empty;
        // MitsumoriNo starts at 0; nothing here checks it against an existing quote.
        MitsumoriNo = 0;
        // SpotAitesakiId is independent of AitesakiId; both are plain Int32 values.
        SpotAitesakiId = 0;
        // The counterpart contact is held both as an ID and as a name; this class does not keep
        // them in step.
        SenpoTantosyaId = 0;
        SenpoTantosyaMei = string.Empty;
        // Department code, name and warehouse are separate strings; setting BumonCode fills
        // neither BumonMei nor BumonSoko.
        BumonCode = string.Empty;
        BumonMei = string.Empty;
        BumonSoko = string.Empty;
        // Staff code and name are likewise independent strings.
        TantosyaCode = string.Empty;
        TantosyaMei = string.Empty;
        // TekiyoCode and Tekiyo are separate; the text is not looked up from the code.
        TekiyoCode = string.Empty;
        Tekiyo = string.Empty;
        // Project code and name are separate strings, both empty at start.
        ProCode = string.Empty;
        ProMei = string.Empty;
        // The delivery-destination block mirrors the customer block field for field, with each
        // string starting empty.
        ChokusosakiCode = string.Empty;
        ChokusosakiMei1 = string.Empty;
        ChokusosakiMei2 = string.Empty;
        ChokusosakiJyusyo1 = string.Empty;
        ChokusosakiJyusyo2 = string.Empty;
        // These contact strings take no format check, as in the customer block.
        ChokusosakiYubinBango = string.Empty;
        ChokusosakiTelNo = string.Empty;
        ChokusosakiFAXNo = string.Empty;
        ChokusosakiKeisyo = string.Empty;
        ChokusosakiMailAddress = string.Empty;
        ChokusosakiHojinBango = string.Empty;
        ChokusosakiTantosyaMei = string.Empty;
        // SpotChokusoAitesakiId is a plain Int32 starting at 0, separate from SpotAitesakiId.
        SpotChokusoAitesakiId = 0;
        // JuchuNo2 is a string, unlike the Int32 JuchuNo, so it can hold non-numeric text.
        JuchuNo2 = string.Empty;
        // Written through the internal enum, skipping the OnOffType check in the FusenComment
        // setter.
        FusenCommentEnum = default(BusinessEntity.OnOffType);
        // Audit fields start with user IDs at 0 and program IDs empty.
        TorokuUser = 0;
        TorokuProgram = string.Empty;
        // DateTime.Now gives local time read during construction. Torokubi and Kosinbi come from
        // two separate calls, so they can differ by a small amount.
        Torokubi = DateTime.Now;
        KosinUser = 0;
        KosinProgram = string.Empty;
        // No setter in this class refreshes Kosinbi; it keeps the construction time until a caller
        // overwrites it.
        Kosinbi = DateTime.Now;
        // Spare Int16 slots start at 0.
        YobiShort1 = 0;
        YobiShort2 = 0;
        YobiShort3 = 0;
        // The header has only two spare Int32 slots, YobiInt1 and YobiInt2, while the Short,
        // Decimal and String spares come in threes.
        YobiInt1 = 0;
        YobiInt2 = 0;
        // Spare Decimal slots start at 0.
        YobiDecimal1 = 0;
        YobiDecimal2 = 0;
        YobiDecimal3 = 0;
        // Spare string slots start empty.
        YobiString1 = string.Empty;
        YobiString2 = string.Empty;
        YobiString3 = string.Empty;
        // The approval flag defaults through the internal enum, bypassing the ApprovalType check
        // in the SyoninFlag setter.
        SyoninFlagEnum = default(BusinessEntity.ApprovalType);
        // SyoninUser starts at 0; nothing here ties it to SyoninFlag.
        SyoninUser = 0;
        // The approval date starts as IntDate.Empty. A later Syoninbi value that ValidateIntDate
        // rejects is also stored as IntDate.Empty, so a bad date reads back as (int)IntDate.Empty
        // instead of raising an error.
        SyoninbiIntDate = IntDate.Empty;
        }
        #endregion
    }
}
