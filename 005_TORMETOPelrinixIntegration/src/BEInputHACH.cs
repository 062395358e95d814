/*
 * Carries the input values for one order header (B14_HACH): dates, order numbers, supplier, payee,
 * department, staff, direct-shipment recipient, ordering method, audit fields and approval data.
 * Coded fields are kept in internal enum properties that are hidden from XML. They are exposed as
 * public shorts whose setters throw TormetoIntegratedException for any value that is not a defined
 * member. The three dates Hachubi, Noki and Syoninbi are kept as IntDate and exposed as ints.
 * Their setters never throw; they store IntDate.Empty when ValidateTool.ValidateIntDate rejects
 * the value. The constructor sets strings to String.Empty, numbers and most codes to zero, and
 * both audit timestamps to the current local time.
 */
namespace TORMETO.Pelrinix.Integration
{
    #region using句

    using System;
    using System.Xml.Serialization;
    using TORMETO.BaseFramework;
    using TORMETO.Pelrinix.BusinessEntity;
    using TORMETO.Pelrinix.Tools;
    using TORMETO.ApplicationIntegration;

    #endregion

    /// <summary>
    /// 発注ヘッダ（B14_HACH）の入力値を保持する
    /// </summary>
    [Serializable]
    public class BEInputHACH : BusinessEntityBase
    {
        #region プロパティ

        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        #region 発注日(IntDateを用いた変換)
        /// <summary>
        /// 発注日(TORMETOTimeのIntDateとの相互変換)
        /// </summary>
        [XmlIgnore()]
        internal IntDate HachubiIntDate { get; set; }
        /// <summary>
        /// 発注日
        /// </summary>
        public int Hachubi
        {
            // The getter is a plain cast of the stored IntDate. After a rejected date it returns
            // the int form of IntDate.Empty, not what the caller assigned.
            get { return (int)this.HachubiIntDate; }
            set
            {
                // An invalid 発注日 is not an error here: the ternary swaps it for IntDate.Empty. A
                // rejected input and IntDate.Empty itself are therefore stored the same way.
                this.HachubiIntDate = ValidateTool.ValidateIntDate((IntDate)value)
                    ? (IntDate)value : IntDate.Empty;
            }
        }
        #endregion

        #region 納期(IntDateを用いた変換)
        /// <summary>
        /// 納期(TORMETOTimeのIntDateとの相互変換)
        /// </summary>
        [XmlIgnore()]
        internal IntDate NokiIntDate { get; set; }
        /// <summary>
        /// 納期 ※EDI時は見積納品予定日（入力日）
        /// </summary>
        public int Noki
        {
            // Noki mirrors Hachubi: the IntDate storage is hidden from XML, and an int is exposed
            // for callers and serialization.
            get { return (int)this.NokiIntDate; }
            set
            {
                // Same fallback as Hachubi: a failed ValidateIntDate check stores IntDate.Empty
                // without raising TormetoIntegratedException, unlike the coded fields below.
                this.NokiIntDate = ValidateTool.ValidateIntDate((IntDate)value)
                    ? (IntDate)value : IntDate.Empty;
            }
        }
        #endregion

        /// <summary>
        /// 注文番号
        /// </summary>
        public int ChumonNo { get; set; }

        /// <summary>
        /// 発注先コード
        /// </summary>
        public string HachusakiCode { get; set; }

        /// <summary>
        /// 相手先ＩＤ
        /// </summary>
        public int AitesakiId { get; set; }

        /// <summary>
        /// 発注先名１
        /// </summary>
        public string HachusakiMei1 { get; set; }

        /// <summary>
        /// 発注先名２
        /// </summary>
        public string HachusakiMei2 { get; set; }

        /// <summary>
        /// 発注先住所１
        /// </summary>
        public string Jyusyo1 { get; set; }

        /// <summary>
        /// 発注先住所２
        /// </summary>
        public string Jyusyo2 { get; set; }

        /// <summary>
        /// 発注先郵便番号
        /// </summary>
        public string YubinBango { get; set; }

        /// <summary>
        /// 発注先電話番号
        /// </summary>
        public string TelNo { get; set; }

        /// <summary>
        /// 発注先ＦＡＸ番号
        /// </summary>
        public string FAXNo { get; set; }

        /// <summary>
        /// 発注先敬称
        /// </summary>
        public string Keisyo { get; set; }

        /// <summary>
        /// 発注先メールアドレス
        /// </summary>
        public string MailAddress { get; set; }

        /// <summary>
        /// 発注先法人番号
        /// </summary>
        public string HachusakiHojinBango { get; set; }

        #region 発注先　税換算(ConversionTax)
        /// <summary>
        /// 税換算 is stored as ConversionTax. Because the enum property is internal and marked
        /// XmlIgnore, only the short ZeiKansan appears in XML.
        /// </summary>
        [XmlIgnore()]
        internal ConversionTax ZeiKansanEnum { get; set; }
        /// <summary>
        /// The getter casts the enum to short. A fresh instance reports 0 here until a value is
        /// set, since the enum starts at its default.
        /// </summary>
        public short ZeiKansan
        {
            get { return (short)this.ZeiKansanEnum; }
            set
            {
                // The short is widened to int for Enum.IsDefined, which accepts only exact member
                // values of ConversionTax. A value is never clamped to a nearby member.
                if (Enum.IsDefined(typeof(ConversionTax), (int)value))
                {
                    this.ZeiKansanEnum = (ConversionTax)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "発注先　税換算");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        #region 発注先　金額端数(FractionRoundType)
        /// <summary>
        /// 金額端数 uses FractionRoundType, the same enum BEInputHACD checks for SuryoHasu, so both
        /// accept the same rounding codes.
        /// </summary>
        [XmlIgnore()]
        internal FractionRoundType KingakuHasuEnum { get; set; }
        public short KingakuHasu
        {
            get { return (short)this.KingakuHasuEnum; }
            set
            {
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    this.KingakuHasuEnum = (FractionRoundType)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "発注先　金額端数");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        #region 発注先　消費税端数(TaxRoundType)
        /// <summary>
        /// 消費税端数 is validated against TaxRoundType, a separate enum from FractionRoundType, so
        /// amount rounding and tax rounding codes are checked independently.
        /// </summary>
        [XmlIgnore()]
        internal TaxRoundType SyohizeiHasuEnum { get; set; }
        public short SyohizeiHasu
        {
            get { return (short)this.SyohizeiHasuEnum; }
            set
            {
                if (Enum.IsDefined(typeof(TaxRoundType), (int)value))
                {
                    this.SyohizeiHasuEnum = (TaxRoundType)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "発注先　消費税端数");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        #region 消費税通知(CalcTaxKan)
        /// <summary>
        /// 消費税通知 is stored as CalcTaxKan and exposed through the short SyohizeiTsuchi, which is the
        /// only form written to XML.
        /// </summary>
        [XmlIgnore()]
        internal CalcTaxKan SyohizeiTsuchiEnum { get; set; }
        public short SyohizeiTsuchi
        {
            get { return (short)this.SyohizeiTsuchiEnum; }
            set
            {
                // An undefined CalcTaxKan value throws TormetoIntegratedException, and the stored
                // value is left unchanged.
                if (Enum.IsDefined(typeof(CalcTaxKan), (int)value))
                {
                    this.SyohizeiTsuchiEnum = (CalcTaxKan)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "消費税通知");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        /// <summary>
        /// 支払先コード
        /// </summary>
        public string ShiharaisakiCode { get; set; }

        /// <summary>
        /// スポット取引先ID
        /// </summary>
        public int SpotAitesakiId { get; set; }

        /// <summary>
        /// 先方発注者ID
        /// </summary>
        public int SenpoTantosyaId { get; set; }

        /// <summary>
        /// 先方発注者名
        /// </summary>
        public string SenpoTantosyaMei { get; set; }

        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCode { get; set; }

        /// <summary>
        /// 部門名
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
        /// 担当者名
        /// </summary>
        public string TantosyaMei { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        public string TekiyoCode { get; set; }

        /// <summary>
        /// 摘要
        /// </summary>
        public string Tekiyo { get; set; }

        /// <summary>
        /// ＰＲＯコード
        /// </summary>
        public string ProCode { get; set; }

        /// <summary>
        /// ＰＲＯ名
        /// </summary>
        public string ProMei { get; set; }

        #region 直送先フラグ(DirectSendingType)
        /// <summary>
        /// 直送先フラグ follows the same validated short-over-enum pattern with DirectSendingType. The
        /// 直送先 fields that follow are plain strings and ints with no checks.
        /// </summary>
        [XmlIgnore()]
        internal DirectSendingType ChokusosakiFlagEnum { get; set; }
        public short ChokusosakiFlag
        {
            get { return (short)this.ChokusosakiFlagEnum; }
            set
            {
                if (Enum.IsDefined(typeof(DirectSendingType), (int)value))
                {
                    this.ChokusosakiFlagEnum = (DirectSendingType)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "直送先フラグ");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        /// <summary>
        /// 直送先コード
        /// </summary>
        public string ChokusosakiCode { get; set; }

        /// <summary>
        /// 直送先名１
        /// </summary>
        public string ChokusosakiMei1 { get; set; }

        /// <summary>
        /// 直送先名２
        /// </summary>
        public string ChokusosakiMei2 { get; set; }

        /// <summary>
        /// 直送先住所１
        /// </summary>
        public string ChokusosakiJyusyo1 { get; set; }

        /// <summary>
        /// 直送先住所２
        /// </summary>
        public string ChokusosakiJyusyo2 { get; set; }

        /// <summary>
        /// 直送先郵便番号
        /// </summary>
        public string ChokusosakiYubinBango { get; set; }

        /// <summary>
        /// 直送先電話番号
        /// </summary>
        public string ChokusosakiTelNo { get; set; }

        /// <summary>
        /// 直送先ＦＡＸ番号
        /// </summary>
        public string ChokusosakiFAXNo { get; set; }

        /// <summary>
        /// 直送先敬称
        /// </summary>
        public string ChokusosakiKeisyo { get; set; }

        /// <summary>
        /// 直送先メールアドレス
        /// </summary>
        public string ChokusosakiMailAddress { get; set; }

        /// <summary>
        /// 直送先法人番号
        /// </summary>
        public string ChokusosakiHojinBango { get; set; }

        /// <summary>
        /// スポット直送取引先ＩＤ
        /// </summary>
        public int SpotChokusoAitesakiId { get; set; }

        /// <summary>
        /// 直送先担当者ＩＤ
        /// </summary>
        public int ChokusosakiTantosyaId { get; set; }

        /// <summary>
        /// 直送先担当者名
        /// </summary>
        public string ChokusosakiTantosyaMei { get; set; }

        /// <summary>
        /// 注文番号２
        /// </summary>
        public string ChumonNo2 { get; set; }

        #region 発注方法(OrderType)
        /// <summary>
        /// 発注方法 is checked against OrderType. An undefined value aborts the assignment and leaves
        /// HachuHohoEnum as it was.
        /// </summary>
        [XmlIgnore()]
        internal OrderType HachuHohoEnum { get; set; }
        public short HachuHoho
        {
            get { return (short)this.HachuHohoEnum; }
            set
            {
                if (Enum.IsDefined(typeof(OrderType), (int)value))
                {
                    this.HachuHohoEnum = (OrderType)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "発注方法");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        /// <summary>
        /// 手配依頼ＩＤ
        /// </summary>
        public int TehaiId { get; set; }

        /// <summary>
        /// 手配順位
        /// </summary>
        public int TehaiNo { get; set; }

        /// <summary>
        /// 手配順枝番
        /// </summary>
        public short TehaiEdaban { get; set; }

        #region フセンコメント(OnOffType)
        /// <summary>
        /// The フセンコメント code uses OnOffType, so only that enum's defined members are accepted by
        /// FusenComment.
        /// </summary>
        [XmlIgnore()]
        internal OnOffType FusenCommentEnum { get; set; }
        public short FusenComment
        {
            get { return (short)this.FusenCommentEnum; }
            set
            {
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    this.FusenCommentEnum = (OnOffType)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "フセンコメント");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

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
        /// 予備Short2
        /// </summary>
        public short YobiShort2 { get; set; }

        /// <summary>
        /// 予備Short3
        /// </summary>
        public short YobiShort3 { get; set; }

        /// <summary>
        /// 予備Int2
        /// </summary>
        public int YobiInt2 { get; set; }

        /// <summary>
        /// 予備Decimal1
        /// </summary>
        public decimal YobiDecimal1 { get; set; }

        /// <summary>
        /// 予備Decimal2
        /// </summary>
        public decimal YobiDecimal2 { get; set; }

        /// <summary>
        /// 予備Decimal3
        /// </summary>
        public decimal YobiDecimal3 { get; set; }

        /// <summary>
        /// 予備String1
        /// </summary>
        public string YobiString1 { get; set; }

        /// <summary>
        /// 予備String2
        /// </summary>
        public string YobiString2 { get; set; }

        /// <summary>
        /// 予備String3
        /// </summary>
        public string YobiString3 { get; set; }

        #region 承認フラグ(ApprovalType)
        /// <summary>
        /// 承認フラグ is stored as ApprovalType and appears in XML only through SyoninFlag.
        /// </summary>
        [XmlIgnore()]
        internal ApprovalType SyoninFlagEnum { get; set; }
        public short SyoninFlag
        {
            get { return (short)this.SyoninFlagEnum; }
            set
            {
                // An undefined ApprovalType value throws TormetoIntegratedException.
                if (Enum.IsDefined(typeof(ApprovalType), (int)value))
                {
                    this.SyoninFlagEnum = (ApprovalType)value;
                }
                else
                {
                    String errorMessage = String.Format("'{0}'は{1}として無効です。", value, "承認フラグ");
                    throw new TormetoIntegratedException(errorMessage);
                }
            }
        }
        #endregion

        /// <summary>
        /// 承認者
        /// </summary>
        public int SyoninUser { get; set; }

        #region 承認日(IntDateを用いた変換)
        /// <summary>
        /// 承認日(TORMETOTimeのIntDateとの相互変換)
        /// </summary>
        [XmlIgnore()]
        internal IntDate SyoninbiIntDate { get; set; }
        /// <summary>
        /// 承認日
        /// </summary>
        public int Syoninbi
        {
            // Syoninbi follows the same IntDate pattern as Hachubi and Noki: the getter casts the
            // stored IntDate back to int.
            get { return (int)this.SyoninbiIntDate; }
            set
            {
                // A rejected 承認日 becomes IntDate.Empty with no exception, matching the other two
                // date setters in this class.
                this.SyoninbiIntDate = ValidateTool.ValidateIntDate((IntDate)value)
                    ? (IntDate)value : IntDate.Empty;
            }
        }
        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputHACH()
        {
            // Assignments follow property order. Members not listed, such as HachusakiCode,
            // SenpoTantosyaId and ZeiKansanEnum, keep their type defaults.
            this.Id = 0;
            // The order, delivery and approval dates start as IntDate.Empty.
            this.HachubiIntDate = IntDate.Empty;
            this.NokiIntDate = IntDate.Empty;
            // ChumonNo is an int while ChumonNo2 is a string, so the first starts at 0 and the
            // second at String.Empty.
            this.ChumonNo = 0;
            this.AitesakiId = 0;
            this.HachusakiMei1 = String.Empty;
            this.HachusakiMei2 = String.Empty;
            this.Jyusyo1 = String.Empty;
            this.Jyusyo2 = String.Empty;
            this.YubinBango = String.Empty;
            this.TelNo = String.Empty;
            this.FAXNo = String.Empty;
            this.Keisyo = String.Empty;
            this.MailAddress = String.Empty;
            this.HachusakiHojinBango = String.Empty;
            // The enum-backed codes are reset through their internal enum properties, which skips
            // the short setters and their Enum.IsDefined check. The literal 0 converts implicitly
            // to any enum type.
            this.KingakuHasuEnum = 0;
            this.SyohizeiHasuEnum = 0;
            this.SyohizeiTsuchiEnum = 0;
            this.ShiharaisakiCode = String.Empty;
            this.SpotAitesakiId = 0;
            this.SenpoTantosyaMei = String.Empty;
            this.BumonCode = String.Empty;
            this.BumonMei = String.Empty;
            this.BumonSoko = String.Empty;
            this.TantosyaCode = String.Empty;
            this.TantosyaMei = String.Empty;
            this.TekiyoCode = String.Empty;
            this.Tekiyo = String.Empty;
            this.ProCode = String.Empty;
            this.ProMei = String.Empty;
            this.ChokusosakiFlagEnum = 0;
            this.ChokusosakiCode = String.Empty;
            this.ChokusosakiMei1 = String.Empty;
            this.ChokusosakiMei2 = String.Empty;
            this.ChokusosakiJyusyo1 = String.Empty;
            this.ChokusosakiJyusyo2 = String.Empty;
            this.ChokusosakiYubinBango = String.Empty;
            this.ChokusosakiTelNo = String.Empty;
            this.ChokusosakiFAXNo = String.Empty;
            this.ChokusosakiKeisyo = String.Empty;
            this.ChokusosakiMailAddress = String.Empty;
            this.ChokusosakiHojinBango = String.Empty;
            this.SpotChokusoAitesakiId = 0;
            this.ChokusosakiTantosyaId = 0;
            this.ChokusosakiTantosyaMei = String.Empty;
            this.ChumonNo2 = String.Empty;
            this.HachuHohoEnum = 0;
            this.TehaiId = 0;
            this.TehaiNo = 0;
            this.TehaiEdaban = 0;
            this.FusenCommentEnum = 0;
            // The user IDs start at 0 and the program names at String.Empty. Only the two
            // timestamps get a live value.
            this.TorokuUser = 0;
            this.TorokuProgram = String.Empty;
            // Torokubi and Kosinbi each read DateTime.Now, the local clock, in two separate calls,
            // so they may differ by a few ticks. Until overwritten, they reflect when the object
            // was constructed.
            this.Torokubi = DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = String.Empty;
            this.Kosinbi = DateTime.Now;
            this.YobiShort2 = 0;
            this.YobiShort3 = 0;
            this.YobiInt2 = 0;
            this.YobiDecimal1 = Decimal.Zero;
            this.YobiDecimal2 = Decimal.Zero;
            this.YobiDecimal3 = Decimal.Zero;
            this.YobiString1 = String.Empty;
            this.YobiString2 = String.Empty;
            this.YobiString3 = String.Empty;
            // SyoninFlagEnum starts at 0 by direct assignment, bypassing the SyoninFlag setter's
            // check.
            this.SyoninFlagEnum = 0;
            this.SyoninUser = 0;
            this.SyoninbiIntDate = IntDate.Empty;
        }

        #endregion
    }
}
