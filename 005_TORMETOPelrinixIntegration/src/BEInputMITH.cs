/*
 * Holds the header of an estimate: its id, date and number, the customer's name and contact
 * details, customer pricing and rounding settings, reference dates, text codes with their display
 * names, department and staff, registration and update stamps, spare fields and approval state.
 * Nine coded fields are stored in internal XmlIgnore'd enums behind Int16 properties. Their
 * setters check the value with EnumTools.IsDefined and throw TormetoIntegratedException on an
 * undefined code. Four date fields are stored as IntDate behind Int32 properties. Their setters
 * instead check with ValidateTool.ValidateIntDate and, on failure, quietly store IntDate.Empty.
 * The constructor fills most fields with zero, empty strings, fixed enum defaults and the current
 * time.
 */
using System;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 見積入力ヘッダBusinessEntity
    /// </summary>
    [Serializable]
    public class BEInputMITH : BusinessEntityBase
    {
        /// <summary>
        /// ID
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// 見積日
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate MitsumoribiIntDate { get; set; }

        /// <summary>
        /// 見積日
        /// </summary>
        public Int32 Mitsumoribi
        {
            // Returns the stored IntDate converted to int. After an invalid assignment it returns
            // IntDate.Empty's int value, not what was passed in.
            get { return (int)MitsumoribiIntDate; }
            set
            {
                // A value that fails ValidateTool.ValidateIntDate is replaced by IntDate.Empty
                // without an exception, so a caller cannot tell from the setter that its date was
                // dropped. The enum setters below throw instead.
                MitsumoribiIntDate = ValidateTool.ValidateIntDate((IntDate)value)
                                         ? (IntDate)value
                                         : IntDate.Empty;
            }
        }

        /// <summary>
        /// 見積番号
        /// </summary>
        public Int32 MitsumoriNo { get; set; }

        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCode { get; set; }

        /// <summary>
        /// 相手先ID
        /// </summary>
        public Int32 AitesakiId { get; set; }

        /// <summary>
        /// 得意先名1
        /// </summary>
        public string TokuisakiMei1 { get; set; }

        /// <summary>
        /// 得意先名2
        /// </summary>
        public string TokuisakiMei2 { get; set; }

        /// <summary>
        /// 住所1
        /// </summary>
        public string Jyusyo1 { get; set; }

        /// <summary>
        /// 住所2
        /// </summary>
        public string Jyusyo2 { get; set; }

        /// <summary>
        /// 郵便番号
        /// </summary>
        public string YubinBango { get; set; }

        /// <summary>
        /// TEL番号
        /// </summary>
        public string TelNo { get; set; }

        /// <summary>
        /// FAX番号
        /// </summary>
        public string FAXNo { get; set; }

        /// <summary>
        /// 敬称
        /// </summary>
        public string Keisyo { get; set; }

        /// <summary>
        /// メールアドレス
        /// </summary>
        public string MailAddress { get; set; }

        /// <summary>
        /// 得意先名刺用法人番号
        /// </summary>
        public string TokuisakiHojinBango { get; set; }

        /// <summary>
        ///   取引小売No.の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal RetailNo TekiyoBaikaNoEnum { get; set; }


        /// <summary>
        /// 適用売価No
        /// </summary>
        public Int16 TekiyoBaikaNo
        {
            // Returns the RetailNo code as Int16. On a new header it is 0, because the constructor
            // assigns TekiyoBaikaNoEnum = 0 directly.
            get { return (Int16)TekiyoBaikaNoEnum; }
            // This setter is the validation point for values set from outside. Internal code can
            // still assign TekiyoBaikaNoEnum directly, as the constructor does.
            set
            {
                // Validated against RetailNo. The error message labels the field 得意先[適用売価No], and
                // ZeiKansan, KingakuHasu, SyohizeiHasu and BaiTankaKansan likewise use their own
                // bracketed 得意先 names.
                if (EnumTools.IsDefined(typeof(RetailNo), (int)value))
                    TekiyoBaikaNoEnum = (RetailNo)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "得意先[適用売価No]" + "として無効です。");
            }
        }

        /// <summary>
        /// 掛率
        /// </summary>
        public Int16 Kakeritsu { get; set; }

        /// <summary>
        ///   税換算区分の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ConversionTax ZeiKansanEnum { get; set; }

        /// <summary>
        /// 税換算区分
        /// </summary>
        public Int16 ZeiKansan
        {
            get { return (Int16)ZeiKansanEnum; }
            set
            {
                // Checked against ConversionTax. A rejected code throws before assignment, leaving
                // the previous ZeiKansanEnum in place. For example, setting 9 when ConversionTax
                // has no 9 throws with '9'は得意先[税換算]として無効です。
                if (EnumTools.IsDefined(typeof(ConversionTax), (int)value))
                    ZeiKansanEnum = (ConversionTax)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "得意先[税換算]" + "として無効です。");
            }
        }

        /// <summary>
        ///   金額端数の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal FractionRoundType KingakuHasuEnum { get; set; }

        /// <summary>
        /// 金額端数
        /// </summary>
        public Int16 KingakuHasu
        {
            get { return (Int16)KingakuHasuEnum; }
            set
            {
                // Sets the amount rounding mode, checked against FractionRoundType, the enum the
                // detail rows' SuryoHasu also uses for quantity rounding.
                if (EnumTools.IsDefined(typeof(FractionRoundType), (int)value))
                    KingakuHasuEnum = (FractionRoundType)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "得意先[金額端数]" + "として無効です。");
            }
        }

        /// <summary>
        ///   消費税端数の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TaxRoundType SyohizeiHasuEnum { get; set; }

        /// <summary>
        /// 消費税端数
        /// </summary>
        public Int16 SyohizeiHasu
        {
            get { return (Int16)SyohizeiHasuEnum; }
            set
            {
                // Tax rounding is validated against TaxRoundType, not FractionRoundType, so the
                // two rounding settings are checked against different enums.
                if (EnumTools.IsDefined(typeof(TaxRoundType), (int)value))
                    SyohizeiHasuEnum = (TaxRoundType)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "得意先[消費税端数]" + "として無効です。");
            }
        }

        /// <summary>
        ///   消費税通知の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal CalcTaxPelrinix SyohizeiTsuchiEnum { get; set; }

        /// <summary>
        /// 消費税通知
        /// </summary>
        public Int16 SyohizeiTsuchi
        {
            // Returns the CalcTaxPelrinix code as Int16. It is zero on a new header because the
            // constructor sets SyohizeiTsuchiEnum to 0.
            get { return (Int16)SyohizeiTsuchiEnum; }
            set
            {
                // Only defined CalcTaxPelrinix codes are accepted. Others throw, and the message names
                // 消費税通知.
                if (EnumTools.IsDefined(typeof(CalcTaxPelrinix), (int)value))
                    SyohizeiTsuchiEnum = (CalcTaxPelrinix)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "消費税通知" + "として無効です。");
            }
        }

        /// <summary>
        ///   売単価換算区分の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ConversionSale BaiTankaKansanEnum { get; set; }

        /// <summary>
        /// 売単価換算区分
        /// </summary>
        public Int16 BaiTankaKansan
        {
            get { return (Int16)BaiTankaKansanEnum; }
            set
            {
                // Checked against ConversionSale, with 得意先[売単価換算] in the message. A set that
                // throws leaves the previous code in place.
                if (EnumTools.IsDefined(typeof(ConversionSale), (int)value))
                    BaiTankaKansanEnum = (ConversionSale)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "得意先[売単価換算]" + "として無効です。");
            }
        }

        /// <summary>
        /// 店舗取引先コード
        /// </summary>
        public string StoreTorihikisakiCode { get; set; }

        /// <summary>
        /// 請求先コード
        /// </summary>
        public string SeikyusakiCode { get; set; }

        /// <summary>
        /// スポット得意先No
        /// </summary>
        public Int32 SpotAitesakiId { get; set; }

        /// <summary>
        /// 先方担当者ID
        /// </summary>
        public Int32 SenpoTantosyaId { get; set; }

        /// <summary>
        /// 先方担当者名・部署
        /// </summary>
        public string SenpoTantosyaMei { get; set; }

        /// <summary>
        /// 初回日
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate SyokaibiIntDate { get; set; }

        /// <summary>
        /// 初回日
        /// </summary>
        public Int32 Syokaibi
        {
            get { return (int)SyokaibiIntDate; }
            set
            {
                // Uses the same silent fallback as Mitsumoribi: an invalid 初回日 becomes
                // IntDate.Empty.
                SyokaibiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 初回No
        /// </summary>
        public string SyokaiNo { get; set; }

        /// <summary>
        /// 初回者コード
        /// </summary>
        public string SyokaisyaCode { get; set; }

        /// <summary>
        /// 初回者
        /// </summary>
        public string Syokaisya { get; set; }

        /// <summary>
        /// 入荷希望日コード
        /// </summary>
        public string NonyuKijitsuCode { get; set; }

        /// <summary>
        /// 入荷希望日
        /// </summary>
        public string NonyuKijitsu { get; set; }

        /// <summary>
        /// 入荷場所コード
        /// </summary>
        public string NonyuBasyoCode { get; set; }

        /// <summary>
        /// 入荷場所
        /// </summary>
        public string NonyuBasyo { get; set; }

        /// <summary>
        /// 支払方法コード
        /// </summary>
        public string ShiharaiHohoCode { get; set; }

        /// <summary>
        /// 支払方法
        /// </summary>
        public string ShiharaiHoho { get; set; }

        /// <summary>
        /// 有効期限コード
        /// </summary>
        public string YukoKigenCode { get; set; }

        /// <summary>
        /// 有効期限
        /// </summary>
        public string YukoKigen { get; set; }

        /// <summary>
        /// 様式コード
        /// </summary>
        public string YokenCode { get; set; }

        /// <summary>
        /// 様式
        /// </summary>
        public string Yoken { get; set; }

        /// <summary>
        ///   成約区分の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PledgeType SeiyakuEnum { get; set; }

        /// <summary>
        /// 成約区分
        /// </summary>
        public Int16 Seiyaku
        {
            get { return (Int16)SeiyakuEnum; }
            set
            {
                // Checked against PledgeType. The constructor instead starts SeiyakuEnum at
                // PledgeType.DenWaitting without going through this check.
                if (EnumTools.IsDefined(typeof(PledgeType), (int)value))
                    SeiyakuEnum = (PledgeType)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "成約" + "として無効です。");
            }
        }

        /// <summary>
        /// 成約日
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate SeiyakubiIntDate { get; set; }

        /// <summary>
        /// 成約日
        /// </summary>
        public Int32 Seiyakubi
        {
            get { return (int)SeiyakubiIntDate; }
            set
            {
                // An invalid 成約日 is stored as IntDate.Empty. The Seiyaku code and this date are
                // set independently, and no code here ties one to the other.
                SeiyakubiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCode { get; set; }

        /// <summary>
        /// 部門名称
        /// </summary>
        public string BumonMei { get; set; }

        /// <summary>
        /// 部門倉庫
        /// </summary>
        public string BumonSoko { get; set; }

        /// <summary>
        /// 担当者コード
        /// </summary>
        public string TantosyaCode { get; set; }

        /// <summary>
        /// 自社担当者
        /// </summary>
        public string TantosyaMei { get; set; }

        /// <summary>
        /// PROコード
        /// </summary>
        public string ProCode { get; set; }

        /// <summary>
        /// PRO名称
        /// </summary>
        public string ProMei { get; set; }

        /// <summary>
        /// 見積書番号２
        /// </summary>
        public string MitsumoriNo2 { get; set; }

        /// <summary>
        ///   表示区分の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal OnOffType FusenCommentEnum { get; set; }

        /// <summary>
        /// フセンコメント
        /// </summary>
        public Int16 FusenComment
        {
            get { return (Int16)FusenCommentEnum; }
            set
            {
                // Validated against OnOffType. The constructor starts FusenCommentEnum at
                // OnOffType.Off.
                if (EnumTools.IsDefined(typeof(OnOffType), (int)value))
                    FusenCommentEnum = (OnOffType)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "フセンコメント" + "として無効です。");
            }
        }

        /// <summary>
        /// 登録担当者
        /// </summary>
        public Int32 TorokuUser { get; set; }

        /// <summary>
        /// 登録プログラムＩＤ
        /// </summary>
        public string TorokuProgram { get; set; }

        /// <summary>
        /// 登録日
        /// </summary>
        public DateTime Torokubi { get; set; }

        /// <summary>
        /// 更新担当者
        /// </summary>
        public Int32 KosinUser { get; set; }

        /// <summary>
        /// 更新プログラムＩＤ
        /// </summary>
        public string KosinProgram { get; set; }

        /// <summary>
        /// 更新日
        /// </summary>
        public DateTime Kosinbi { get; set; }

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
        /// 予備項目
        /// </summary>
        public Int32 YobiInt1 { get; set; }

        /// <summary>
        /// 予備項目
        /// </summary>
        public Int32 YobiInt2 { get; set; }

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
        ///   承認フラグの属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ApprovalType SyoninFlagEnum { get; set; }

        /// <summary>
        /// 承認フラグ
        /// </summary>
        public Int16 SyoninFlag
        {
            get { return (Int16)SyoninFlagEnum; }
            set
            {
                // Checked against ApprovalType. On a new header, SyoninFlagEnum is 0, SyoninUser
                // is 0 and the approval date is IntDate.Empty.
                if (EnumTools.IsDefined(typeof(ApprovalType), (int)value))
                    SyoninFlagEnum = (ApprovalType)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "承認フラグ" + "として無効です。");
            }
        }

        /// <summary>
        /// 承認ユーザーＩＤ
        /// </summary>
        public Int32 SyoninUser { get; set; }

        /// <summary>
        /// 承認日
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate SyoninbiIntDate { get; set; }

        /// <summary>
        /// 承認日
        /// </summary>
        public Int32 Syoninbi
        {
            // Returns the approval date as int, or IntDate.Empty's int value when no date was set
            // or the last set failed validation.
            get { return (int)SyoninbiIntDate; }
            set
            {
                // As with the other three date setters, an invalid 承認日 is stored as IntDate.Empty
                // rather than rejected.
                SyoninbiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 見積入力ヘッダBusinessEntityのインスタンスを初期化する
        /// </summary>
        public BEInputMITH()
        {
            // Id and MitsumoriNo start at 0, so a new header carries no id or estimate number
            // until the caller assigns them.
            Id = 0;
            MitsumoriNo = 0;
            AitesakiId = 0;
            // Customer name, address and contact strings start empty rather than null.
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
            // Enum-backed customer settings are assigned 0 directly, bypassing their validating
            // setters. These zero defaults are stored whether or not each enum defines 0.
            TekiyoBaikaNoEnum = 0;
            // Kakeritsu is a plain Int16 with no range check, and 0 is stored as is.
            Kakeritsu = 0;
            ZeiKansanEnum = 0;
            KingakuHasuEnum = 0;
            SyohizeiHasuEnum = 0;
            SyohizeiTsuchiEnum = 0;
            BaiTankaKansanEnum = 0;
            StoreTorihikisakiCode = string.Empty;
            SeikyusakiCode = string.Empty;
            SpotAitesakiId = 0;
            SenpoTantosyaId = 0;
            SenpoTantosyaMei = string.Empty;
            // The initial date starts as IntDate.Empty, the same value the date setters fall back
            // to on invalid input, so an unset date and a rejected one look alike.
            SyokaibiIntDate = IntDate.Empty;
            // The 初回 code and name pair, and the delivery, payment, validity and format code/name
            // pairs, all start empty, so each code and its display text begin in step.
            SyokaiNo = string.Empty;
            SyokaisyaCode = string.Empty;
            Syokaisya = string.Empty;
            NonyuKijitsuCode = string.Empty;
            NonyuKijitsu = string.Empty;
            NonyuBasyoCode = string.Empty;
            NonyuBasyo = string.Empty;
            ShiharaiHohoCode = string.Empty;
            ShiharaiHoho = string.Empty;
            YukoKigenCode = string.Empty;
            YukoKigen = string.Empty;
            YokenCode = string.Empty;
            Yoken = string.Empty;
            // A new estimate's contract status starts at PledgeType.DenWaitting and its contract
            // date at IntDate.Empty.
            SeiyakuEnum = PledgeType.DenWaitting;
            SeiyakubiIntDate = IntDate.Empty;
            BumonCode = string.Empty;
            BumonMei = string.Empty;
            BumonSoko = string.Empty;
            TantosyaCode = string.Empty;
            TantosyaMei = string.Empty;
            ProCode = string.Empty;
            ProMei = string.Empty;
            MitsumoriNo2 = string.Empty;
            FusenCommentEnum = OnOffType.Off;
            // Registration and update users start at 0, and their program ids start empty.
            TorokuUser = 0;
            TorokuProgram = string.Empty;
            // Torokubi and Kosinbi each take DateTime.Now (local time) from separate calls at
            // construction. They can differ by a few ticks and reflect when the object was made
            // until a caller overwrites them.
            Torokubi = DateTime.Now;
            KosinUser = 0;
            KosinProgram = string.Empty;
            Kosinbi = DateTime.Now;
            // Spare fields start at zero or empty. This class never reads them.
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
            // Approval state starts at code 0, with no approving user and an empty approval date.
            SyoninFlagEnum = 0;
            SyoninUser = 0;
            SyoninbiIntDate = IntDate.Empty;
        }
    }
}
