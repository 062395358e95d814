/*
 * Holds a shipment header as a serializable business entity: slip numbers, customer and
 * direct-delivery details, department and staff, audit stamps and approval state. Coded values
 * live in internal enum properties that are kept out of XML. They are reached through public short
 * wrappers whose setters throw TormetoIntegratedException for any number the enum does not define.
 * The sales, billing and approval dates are IntDate values behind public int properties, and an
 * int that ValidateTool rejects becomes IntDate.Empty instead of failing. The constructor sets
 * strings to empty, numbers to zero and coded fields to fixed defaults, and both audit timestamps
 * to the current local time.
 */
using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>出荷ヘッダのビジネスエンティティ</summary>
    [Serializable]
    public class BEInputSYKH : BusinessEntityBase
    {
        #region プロパティ

        /// <summary>ID</summary>
        public int Id { get; set; }

        /// <summary>伝区(受発区分)列挙型</summary>
        [XmlIgnore]
        internal Denku DenkuEnum { get; set; }

        /// <summary>伝区(受発区分)</summary>
        public short Denku
        {
            get
            {
                // The getter casts the stored Denku back to short without any check. The
                // constructor does not set DenkuEnum, so a new header reads 0 until Denku is
                // assigned.
                return (short)DenkuEnum;
            }
            set
            {
                // The value is widened to int before the check. A short that names no member of
                // Denku is rejected with TormetoIntegratedException instead of being stored as an
                // out-of-range enum value.
                if (!Enum.IsDefined(typeof(Denku), (int)value))
                {
                    // The message embeds the rejected number and the label 伝区. For example, if 9
                    // is not a Denku member, setting 9 yields '9'は伝区として無効です。
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "伝区"));
                }
                // This line is reached only after the guard passes, so DenkuEnum can change only
                // to a member that Denku defines.
                DenkuEnum = (Denku)value;
            }
        }

        /// <summary>売上日(IntDate)</summary>
        [XmlIgnore]
        internal IntDate UriagebiIntDate { get; set; }

        /// <summary>売上日</summary>
        public int Uriagebi
        {
            // Uriagebi exposes the internal IntDate as an int for serialization. The getter
            // returns the stored date converted to int, and the constructor does not assign
            // UriagebiIntDate.
            get
            {
                return (int)UriagebiIntDate;
            }
            set
            {
                // ValidateTool.ValidateIntDate gates the value. Anything it rejects becomes
                // IntDate.Empty, so this setter never throws and the caller's original number is
                // not kept.
                UriagebiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>請求日(IntDate)</summary>
        [XmlIgnore]
        public IntDate SeikyubiIntDate { get; set; }

        /// <summary>請求日</summary>
        public int Seikyubi
        {
            // SeikyubiIntDate is public, unlike the other IntDate backers here, so code in any
            // assembly can assign it directly without going through ValidateIntDate. XmlIgnore
            // keeps it out of XML, which leaves Seikyubi as the serialized form.
            get
            {
                return (int)SeikyubiIntDate;
            }
            set
            {
                // Same rule as Uriagebi: a rejected billing date is stored as IntDate.Empty rather
                // than raising an error.
                SeikyubiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>伝票番号</summary>
        public int DenpyoNo { get; set; }

        /// <summary>得意先コード</summary>
        public string TokuisakiCode { get; set; }

        /// <summary>得意先ＩＤ</summary>
        public int AitesakiId { get; set; }

        /// <summary>得意先　得意先名１</summary>
        public string TokuisakiMei1 { get; set; }

        /// <summary>得意先　得意先名２</summary>
        public string TokuisakiMei2 { get; set; }

        /// <summary>得意先　住所１</summary>
        public string Jyusyo1 { get; set; }

        /// <summary>得意先　住所２</summary>
        public string Jyusyo2 { get; set; }

        /// <summary>得意先　郵便番号</summary>
        public string YubinBango { get; set; }

        /// <summary>得意先　ＴＥＬ</summary>
        public string TelNo { get; set; }

        /// <summary>得意先　ＦＡＸ</summary>
        public string FAXNo { get; set; }

        /// <summary>得意先　敬称</summary>
        public string Keisyo { get; set; }

        /// <summary>得意先　Ｅメール</summary>
        public string MailAddress { get; set; }

        /// <summary>得意先　法人番号</summary>
        public string TokuisakiHojinBango { get; set; }

        /// <summary>得意先　適用売価No列挙型</summary>
        [XmlIgnore]
        internal RetailNo TekiyoBaikaNoEnum { get; set; }

        /// <summary>得意先　適用売価No</summary>
        public short TekiyoBaikaNo
        {
            get
            {
                // Returns the stored RetailNo as a short. A new header holds RetailNo.Baika1, set
                // by the constructor.
                return (short)TekiyoBaikaNoEnum;
            }
            set
            {
                // A number that RetailNo does not define throws, and the entity keeps Baika1 or
                // whatever value was last accepted.
                if (!Enum.IsDefined(typeof(RetailNo), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "得意先　摘要売価No"));
                }
                TekiyoBaikaNoEnum = (RetailNo)value;
            }
        }

        /// <summary>得意先　掛率</summary>
        public short Kakeritsu { get; set; }

        /// <summary>得意先　税換算列挙型</summary>
        [XmlIgnore]
        internal ConversionTax ZeiKansanEnum { get; set; }

        /// <summary>得意先　税換算</summary>
        public short ZeiKansan
        {
            get
            {
                // Reads the ConversionTax code, which the constructor starts at
                // ConversionTax.DefaultSetting.
                return (short)ZeiKansanEnum;
            }
            set
            {
                // Checked against ConversionTax, with the same message format as the other coded
                // setters; the field is named 得意先 税換算.
                if (!Enum.IsDefined(typeof(ConversionTax), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "得意先　税換算"));
                }
                ZeiKansanEnum = (ConversionTax)value;
            }
        }

        /// <summary>得意先　金額端数列挙型</summary>
        [XmlIgnore]
        internal FractionRoundType KingakuHasuEnum { get; set; }

        /// <summary>得意先　金額端数</summary>
        public short KingakuHasu
        {
            get
            {
                return (short)KingakuHasuEnum;
            }
            set
            {
                // KingakuHasu uses FractionRoundType, the enum the detail line uses for 数量端数, and
                // starts at RoundOff.
                if (!Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "得意先　金額端数"));
                }
                KingakuHasuEnum = (FractionRoundType)value;
            }
        }

        /// <summary>得意先　消費税端数列挙型</summary>
        [XmlIgnore]
        internal TaxRoundType SyohizeiHasuEnum { get; set; }

        /// <summary>得意先　消費税端数</summary>
        public short SyohizeiHasu
        {
            get
            {
                // Returns the TaxRoundType code as a short; the default, RoundOff, comes from the
                // constructor.
                return (short)SyohizeiHasuEnum;
            }
            set
            {
                // Consumption-tax rounding has its own enum, TaxRoundType, so its accepted codes
                // are those TaxRoundType defines, even though both rounding fields default to
                // RoundOff.
                if (!Enum.IsDefined(typeof(TaxRoundType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "得意先　消費税端数"));
                }
                SyohizeiHasuEnum = (TaxRoundType)value;
            }
        }

        /// <summary>得意先　消費税通知列挙型</summary>
        [XmlIgnore]
        internal CalcTaxPelrinix SyohizeiTsuchiEnum { get; set; }

        /// <summary>得意先　消費税通知</summary>
        public short SyohizeiTsuchi
        {
            get
            {
                // Returns the CalcTaxPelrinix code as a short, so a new header reports the code of
                // Uchi.
                return (short)SyohizeiTsuchiEnum;
            }
            set
            {
                // Undefined CalcTaxPelrinix values throw. Before any set, the value is the
                // constructor's Uchi.
                if (!Enum.IsDefined(typeof(CalcTaxPelrinix), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "消費税通知"));
                }
                SyohizeiTsuchiEnum = (CalcTaxPelrinix)value;
            }
        }

        /// <summary>得意先　売単価換算列挙型</summary>
        [XmlIgnore]
        internal ConversionSale BaiTankaKansanEnum { get; set; }

        /// <summary>得意先　売単価換算</summary>
        public short BaiTankaKansan
        {
            get
            {
                return (short)BaiTankaKansanEnum;
            }
            set
            {
                // ConversionSale codes are checked like the others. The constructor's default is
                // ConversionSale.DefaultSetting, written with its full namespace.
                if (!Enum.IsDefined(typeof(ConversionSale), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "得意先　売単価換算"));
                }
                BaiTankaKansanEnum = (ConversionSale)value;
            }
        }

        /// <summary>得意先　支店コード</summary>
        public string SyatenCode { get; set; }

        /// <summary>摘要　転送取引先コード</summary>
        public string StoreTorihikisakiCode { get; set; }

        /// <summary>得意先　請求先コード</summary>
        public string SeikyusakiCode { get; set; }

        /// <summary>出荷　見積受注区分列挙型</summary>
        [XmlIgnore]
        internal MJKbn MitsumoriJuchuKubunEnum { get; set; }

        /// <summary>出荷　見積受注区分</summary>
        public short MitsumoriJuchuKubun
        {
            get
            {
                // Returns the MJKbn code; a new header reports MJKbn.SYKK, set by the constructor.
                return (short)MitsumoriJuchuKubunEnum;
            }
            set
            {
                if (!Enum.IsDefined(typeof(MJKbn), (int)value))
                {
                    // The exception text labels this field only as 区分.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "区分"));
                }
                MitsumoriJuchuKubunEnum = (MJKbn)value;
            }
        }

        /// <summary>出荷　見積受注No</summary>
        public int MitsumoriJuchuNo { get; set; }

        /// <summary>得意先　スポット相手先ＩＤ</summary>
        public int SpotAitesakiId { get; set; }

        /// <summary>遷宝他　伝票担当者ID</summary>
        public int SenpoTantosyaId { get; set; }

        /// <summary>遷宝他　伝票担当者名</summary>
        public string SenpoTantosyaMei { get; set; }

        /// <summary>部門コード</summary>
        public string BumonCode { get; set; }

        /// <summary>部門名</summary>
        public string BumonMei { get; set; }

        /// <summary>部門　倉庫コード</summary>
        public string BumonSoko { get; set; }

        /// <summary>担当者コード</summary>
        public string TantosyaCode { get; set; }

        /// <summary>担当者名</summary>
        public string TantosyaMei { get; set; }

        /// <summary>摘要コード</summary>
        public string TekiyoCode { get; set; }

        /// <summary>摘要</summary>
        public string Tekiyo { get; set; }

        /// <summary>プロジェクトコード</summary>
        public string ProCode { get; set; }

        /// <summary>プロジェクト名</summary>
        public string ProMei { get; set; }

        /// <summary>分類コード</summary>
        public string BunruiCode { get; set; }

        /// <summary>出荷　伝票区分</summary>
        public string DenpyoKubun { get; set; }

        /// <summary>直送先　相手先コード</summary>
        public string ChokusosakiCode { get; set; }

        /// <summary>直送先　取引先名１</summary>
        public string ChokusosakiMei1 { get; set; }

        /// <summary>直送先　取引先名２</summary>
        public string ChokusosakiMei2 { get; set; }

        /// <summary>直送先　住所１</summary>
        public string ChokusosakiJyusyo1 { get; set; }

        /// <summary>直送先　住所２</summary>
        public string ChokusosakiJyusyo2 { get; set; }

        /// <summary>直送先　郵便番号</summary>
        public string ChokusosakiYubinBango { get; set; }

        /// <summary>直送先　ＴＥＬ</summary>
        public string ChokusosakiTelNo { get; set; }

        /// <summary>直送先　ＦＡＸ</summary>
        public string ChokusosakiFAXNo { get; set; }

        /// <summary>直送先　敬称</summary>
        public string ChokusosakiKeisyo { get; set; }

        /// <summary>直送先　Ｅメール</summary>
        public string ChokusosakiMailAddress { get; set; }

        /// <summary>直送先　法人番号</summary>
        public string ChokusosakiHojinBango { get; set; }

        /// <summary>直送先　担当者名</summary>
        public string ChokusosakiTantosyaMei { get; set; }

        /// <summary>直送先　スポット相手先ＩＤ</summary>
        public int SpotChokusoAitesakiId { get; set; }

        /// <summary>出荷　伝票No</summary>
        public string DenpyoNo2 { get; set; }

        /// <summary>付箋コメント列挙型</summary>
        [XmlIgnore]
        internal OnOffType FusenCommentEnum { get; set; }

        /// <summary>付箋コメント</summary>
        public short FusenComment
        {
            get
            {
                return (short)FusenCommentEnum;
            }
            set
            {
                // FusenComment is an OnOffType flag. A number that OnOffType does not define
                // throws, and a new header starts Off.
                if (!Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "フセンコメント"));
                }
                FusenCommentEnum = (OnOffType)value;
            }
        }

        /// <summary>登録ユーザ</summary>
        public int TorokuUser { get; set; }

        /// <summary>登録プログラム</summary>
        public string TorokuProgram { get; set; }

        /// <summary>登録日</summary>
        public DateTime Torokubi { get; set; }

        /// <summary>更新ユーザ</summary>
        public int KosinUser { get; set; }

        /// <summary>更新プログラム</summary>
        public string KosinProgram { get; set; }

        /// <summary>更新日</summary>
        public DateTime Kosinbi { get; set; }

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

        /// <summary>出荷　承認フラグ列挙型</summary>
        [XmlIgnore]
        internal ApprovalType SyoninFlagEnum { get; set; }

        /// <summary>出荷　承認フラグ</summary>
        public short SyoninFlag
        {
            get
            {
                // Returns the ApprovalType code. Changing it does not touch SyoninUser or
                // Syoninbi, which are separate properties set on their own.
                return (short)SyoninFlagEnum;
            }
            set
            {
                // Undefined ApprovalType values throw. A new record starts at ApprovalType.UnApproved
                // with no approver and an empty approval date.
                if (!Enum.IsDefined(typeof(ApprovalType), (int)value))
                {
                    // The label here is 承認フラグ, and the rejected number comes first, as in every
                    // coded setter.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "承認フラグ"));
                }
                SyoninFlagEnum = (ApprovalType)value;
            }
        }

        /// <summary>出荷　承認者ユーザID</summary>
        public int SyoninUser { get; set; }

        /// <summary>出荷　承認日(IntDate)</summary>
        [XmlIgnore]
        internal IntDate SyoninbiIntDate { get; set; }

        /// <summary>出荷　承認日</summary>
        public int Syoninbi
        {
            get
            {
                // Returns the approval date as an int, which for a new header is the int form of
                // IntDate.Empty.
                return (int)SyoninbiIntDate;
            }
            set
            {
                // Like the other date setters, this one never throws. A rejected approval date and
                // the constructor default both leave IntDate.Empty, so the two cases cannot be
                // told apart when read back.
                SyoninbiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>デフォルトコンストラクタ</summary>
        public BEInputSYKH()
        {
            // Only the members listed here get defaults. TokuisakiCode, Denku, Uriagebi and
            // Seikyubi are not assigned, so TokuisakiCode stays null and the others keep their
            // type defaults.
            Id = 0;
            DenpyoNo = 0;
            AitesakiId = 0;
            // Customer, direct-delivery, department and staff strings start as string.Empty, so a
            // new header has no null in those fields.
            TokuisakiMei1 = string.Empty;
            TokuisakiMei2 = string.Empty;
            Jyusyo1 = string.Empty;
            Jyusyo2 = string.Empty;
            YubinBango = string.Empty;
            TelNo = string.Empty;
            FAXNo = string.Empty;
            Keisyo = string.Empty;
            MailAddress = string.Empty;
            TokuisakiHojinBango = string.Empty;
            // Coded defaults are written to the backing enums directly, so they do not pass
            // through the Enum.IsDefined checks in the public setters.
            TekiyoBaikaNoEnum = RetailNo.Baika1;
            Kakeritsu = 0;
            ZeiKansanEnum = ConversionTax.DefaultSetting;
            KingakuHasuEnum = FractionRoundType.RoundOff;
            // Amount rounding and tax rounding both start at RoundOff, each in its own enum.
            SyohizeiHasuEnum = TaxRoundType.RoundOff;
            SyohizeiTsuchiEnum = CalcTaxPelrinix.Uchi;
            BaiTankaKansanEnum = TORMETO.Pelrinix.BusinessEntity.ConversionSale.DefaultSetting;
            SyatenCode = string.Empty;
            StoreTorihikisakiCode = string.Empty;
            SeikyusakiCode = string.Empty;
            MitsumoriJuchuKubunEnum = MJKbn.SYKK;
            MitsumoriJuchuNo = 0;
            SpotAitesakiId = 0;
            SenpoTantosyaId = 0;
            SenpoTantosyaMei = string.Empty;
            BumonCode = string.Empty;
            BumonMei = string.Empty;
            BumonSoko = string.Empty;
            TantosyaCode = string.Empty;
            TantosyaMei = string.Empty;
            TekiyoCode = string.Empty;
            Tekiyo = string.Empty;
            ProCode = string.Empty;
            ProMei = string.Empty;
            BunruiCode = string.Empty;
            DenpyoKubun = string.Empty;
            ChokusosakiCode = string.Empty;
            ChokusosakiMei1 = string.Empty;
            ChokusosakiMei2 = string.Empty;
            ChokusosakiJyusyo1 = string.Empty;
            ChokusosakiJyusyo2 = string.Empty;
            ChokusosakiYubinBango = string.Empty;
            ChokusosakiTelNo = string.Empty;
            ChokusosakiFAXNo = string.Empty;
            ChokusosakiKeisyo = string.Empty;
            ChokusosakiMailAddress = string.Empty;
            ChokusosakiHojinBango = string.Empty;
            ChokusosakiTantosyaMei = string.Empty;
            SpotChokusoAitesakiId = 0;
            DenpyoNo2 = string.Empty;
            // 付箋コメント starts Off, and the Yobi fields that follow start at zero or empty.
            FusenCommentEnum = OnOffType.Off;
            TorokuUser = 0;
            TorokuProgram = string.Empty;
            // Torokubi and Kosinbi come from two separate DateTime.Now calls, so both hold local
            // time and Kosinbi may be slightly later than Torokubi.
            Torokubi = DateTime.Now;
            KosinUser = 0;
            KosinProgram = string.Empty;
            Kosinbi = DateTime.Now;
            YobiShort1 = 0;
            YobiShort2 = 0;
            YobiShort3 = 0;
            YobiInt1 = 0;
            YobiInt2 = 0;
            YobiDecimal1 = decimal.Zero;
            YobiDecimal2 = decimal.Zero;
            YobiDecimal3 = decimal.Zero;
            YobiString1 = string.Empty;
            YobiString2 = string.Empty;
            YobiString3 = string.Empty;
            SyoninFlagEnum = ApprovalType.UnApproved;
            SyoninUser = 0;
            SyoninbiIntDate = IntDate.Empty;
        }
        #endregion
    }
}
