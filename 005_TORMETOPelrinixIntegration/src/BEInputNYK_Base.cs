/*
 * Holds one arrival slip in five serializable entities: a header, detail lines, slip totals,
 * per-tax-rate totals and a note text. The last four each carry a HeaderId. Coded values live in
 * internal [XmlIgnore] enum properties behind public short properties, so XML carries plain
 * numbers. Each of those setters throws TormetoIntegratedException for a number its enum does not
 * define. Dates live in IntDate behind int properties whose setters never throw; a value
 * ValidateTool.ValidateIntDate rejects is stored as IntDate.Empty. Constructors set most strings
 * to string.Empty and numbers to zero, and a throwing setter leaves earlier assignments in place.
 */
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    //*****************************************************************************************
    //EXCEL幼稚園対応版 BEInputNYKH_Base
    //*****************************************************************************************
    #region BEInputNYKH_Base
    /// <summary>
    /// 入荷伝票情報用ビジネスエンティティ
    /// </summary>
    [Serializable]
    public class BEInputNYKH : BusinessEntityBase
    {
        #region フィールド/プロパティ

        /// <summary>
        /// ★ＩＤ
        /// </summary>
        public Int32 Id { get; set; }
        /// <summary>
        /// 仕入科目（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.FlId ShireKamokuEnum { get; set; }
        /// <summary>
        /// 仕入科目
        /// </summary>
        public short ShireKamoku
        {
            // Reads the enum back as its number. The constructor never assigns ShireKamokuEnum, so
            // a new header returns the enum default of 0 here until the setter stores something.
            get
            {
                return (short)this.ShireKamokuEnum;
            }
            // XmlSerializer fills this public short during deserialization and skips the
            // [XmlIgnore] enum behind it, so a code read from XML passes through the check below
            // before it is stored.
            set
            {
                // The short is widened to int, and Enum.IsDefined matches it against the named
                // members by numeric value. For example, 3 passes only if FlId has a member whose
                // value is 3; a combination of flag values is not a named member and is rejected.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.FlId), (int)value))
                {
                    // The assignment happens only after the check succeeds, so a rejected value
                    // leaves the previous ShireKamokuEnum in place rather than half-updating it.
                    this.ShireKamokuEnum = (TORMETO.Pelrinix.BusinessEntity.FlId)value;
                }
                else
                {
                    // The message quotes the rejected number and then the field label; for a value
                    // of 7 it reads '7'は仕入科目として無効です。. When thrown inside
                    // XmlSerializer.Deserialize, the exception reaches the caller wrapped in an
                    // InvalidOperationException.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "仕入科目"));
                }
            }
        }
        /// <summary>
        /// 伝区（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.Denku DenkuEnum { get; set; }
        /// <summary>
        /// 伝区
        /// </summary>
        public short Denku
        {
            // Same pattern as ShireKamoku: the enum value is returned as a short. DenkuEnum is
            // also left unset by the constructor, so a new header reports 0 here.
            get
            {
                return (short)this.DenkuEnum;
            }
            set
            {
                // Inside this class the bare name Denku means this short property, so the enum
                // type has to be spelled out with its full namespace here and in the backing
                // property's declaration.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.Denku), (int)value))
                {
                    this.DenkuEnum = (TORMETO.Pelrinix.BusinessEntity.Denku)value;
                }
                else
                {
                    // Negative input is not special-cased: widening keeps the sign, so -1 reaches
                    // Enum.IsDefined as -1 and is accepted only if the Denku enum names it;
                    // otherwise the text is '-1'は伝区として無効です。.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "伝区"));
                }
            }
        }
        /// <summary>
        /// 仕入日（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal IntDate ShirebiIntDate { get; set; }
        /// <summary>
        /// 仕入日
        /// </summary>
        public int Shirebi
        {
            // Converts the stored IntDate back to int through IntDate's explicit conversion. After
            // a successful write, the number read here is the number that was stored.
            get
            {
                return (int)this.ShirebiIntDate;
            }
            // Unlike the coded properties, a bad date never raises an error, so populating a
            // header cannot fail on this property.
            set
            {
                // ValidateTool.ValidateIntDate decides whether the value is kept. A rejected value
                // is replaced by IntDate.Empty, so after the write a caller cannot tell a rejected
                // date from one deliberately left empty.
                this.ShirebiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }
        /// <summary>
        /// 請求日（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal IntDate SeisanbiIntDate { get; set; }
        /// <summary>
        /// 請求日
        /// </summary>
        public int Seisanbi
        {
            // After a rejected write this returns the int form of IntDate.Empty, not the value the
            // caller supplied.
            get
            {
                return (int)this.SeisanbiIntDate;
            }
            set
            {
                // The int is cast to IntDate once for validation and once for storage. Both casts
                // convert the same number, so the stored date is the one that was checked.
                this.SeisanbiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }
        /// <summary>
        /// 伝票番号
        /// </summary>
        public Int32 DenpyoNo { get; set; }
        /// <summary>
        /// 仕入先コード
        /// </summary>
        public string ShiresakiCode { get; set; }
        /// <summary>
        /// 相手先ID
        /// </summary>
        public Int32 AitesakiId { get; set; }
        /// <summary>
        /// 仕入先名称１
        /// </summary>
        public string ShiresakiMei1 { get; set; }
        /// <summary>
        /// 仕入先名称２
        /// </summary>
        public string ShiresakiMei2 { get; set; }
        /// <summary>
        /// 住所１
        /// </summary>
        public string Jyusyo1 { get; set; }
        /// <summary>
        /// 住所２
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
        /// E-Mailアドレス
        /// </summary>
        public string MailAddress { get; set; }

        /// <summary>
        /// 仕入先法人番号
        /// </summary>
        public string ShiresakiHojinBango { get; set; }
        /// <summary>
        /// 税換算（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.ConversionTax ZeiKansanEnum { get; set; }
        /// <summary>
        /// 税換算
        /// </summary>
        public short ZeiKansan
        {
            // Returns the ConversionTax member as a short. The constructor assigns 0 to
            // ZeiKansanEnum directly, without going through this setter, so a new header reports 0
            // whether or not ConversionTax names 0.
            get
            {
                return (short)this.ZeiKansanEnum;
            }
            // [Serializable] binary serialization copies the auto-properties' hidden fields,
            // including this enum, so that path restores the enum without running the check below;
            // only the XML path runs it.
            set
            {
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.ConversionTax), (int)value))
                {
                    this.ZeiKansanEnum = (TORMETO.Pelrinix.BusinessEntity.ConversionTax)value;
                }
                else
                {
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "仕入先　税換算"));
                }
            }
        }
        /// <summary>
        /// 金額端数（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.BaseFramework.FractionRoundType KingakuHasuEnum { get; set; }
        /// <summary>
        ///金額端数
        /// </summary>
        public short KingakuHasu
        {
            // Returns the FractionRoundType member as its number. The same enum backs SuryoHasu on
            // the detail entity, so both properties accept exactly the same codes.
            get
            {
                return (short)this.KingakuHasuEnum;
            }
            set
            {
                // The rounding type lives in BaseFramework, not in Pelrinix.BusinessEntity. Members
                // added there become valid here without any change to this class.
                if (Enum.IsDefined(typeof(TORMETO.BaseFramework.FractionRoundType), (int)value))
                {
                    // Stored only when the framework enum defines the value. The constructor
                    // zeroes KingakuHasuEnum directly, outside this check.
                    this.KingakuHasuEnum = (TORMETO.BaseFramework.FractionRoundType)value;
                }
                else
                {
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "仕入先　金額端数"));
                }
            }
        }
        /// <summary>
        /// 消費税端数（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.BaseFramework.TaxRoundType SyohizeiHasuEnum { get; set; }
        /// <summary>
        /// 消費税端数
        /// </summary>
        public short SyohizeiHasu
        {
            // TaxRoundType is an enum separate from FractionRoundType, so the codes valid here
            // need not match the codes valid for KingakuHasu.
            get
            {
                return (short)this.SyohizeiHasuEnum;
            }
            set
            {
                // The check runs on every write, including XML deserialization. A header
                // serialized straight after construction carries 0 here and reads back only if
                // TaxRoundType names 0.
                if (Enum.IsDefined(typeof(TORMETO.BaseFramework.TaxRoundType), (int)value))
                {
                    this.SyohizeiHasuEnum = (TORMETO.BaseFramework.TaxRoundType)value;
                }
                else
                {
                    // The exception carries only the formatted text; the rejected number is not
                    // kept in any property, and SyohizeiHasuEnum keeps its earlier value.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "仕入先　消費税端数"));
                }
            }
        }
        /// <summary>
        /// 消費税通知（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.CalcTaxKan SyohizeiTsuchiEnum { get; set; }
        /// <summary>
        /// 消費税通知
        /// </summary>
        public short SyohizeiTsuchi
        {
            // Backed by CalcTaxKan. As with the other header codes, XML carries the public short,
            // while code in this assembly can read the typed enum directly.
            get
            {
                return (short)this.SyohizeiTsuchiEnum;
            }
            set
            {
                // Validated against CalcTaxKan by numeric value, so any member of that enum is
                // accepted, whatever its name.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.CalcTaxKan), (int)value))
                {
                    this.SyohizeiTsuchiEnum = (TORMETO.Pelrinix.BusinessEntity.CalcTaxKan)value;
                }
                else
                {
                    // For a value of 5 that CalcTaxKan does not define, the message is
                    // '5'は消費税通知として無効です。 and SyohizeiTsuchiEnum keeps its previous value.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "消費税通知"));
                }
            }
        }
        /// <summary>
        /// 支払先コード
        /// </summary>
        public string ShiharaisakiCode { get; set; }
        /// <summary>
        /// 注文№
        /// </summary>
        public Int32 ChumonNo { get; set; }
        /// <summary>
        /// スポット相手先ＩＤ
        /// </summary>
        public Int32 SpotAitesakiId { get; set; }
        /// <summary>
        /// 仙宝担当者ＩＤ
        /// </summary>
        public Int32 SenpoTantosyaId { get; set; }
        /// <summary>
        /// 仙宝担当者名称
        /// </summary>
        public string SenpoTantosyaMei { get; set; }
        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCode { get; set; }
        /// <summary>
        /// 部門名称
        /// </summary>
        public string BumonMei { get; set; }
        /// <summary>
        /// 倉庫
        /// </summary>
        public string BumonSoko { get; set; }
        /// <summary>
        /// 担当者コード
        /// </summary>
        public string TantosyaCode { get; set; }
        /// <summary>
        /// 担当者名称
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
        /// 工事コード
        /// </summary>
        public string ProCode { get; set; }
        /// <summary>
        /// 工事名
        /// </summary>
        public string ProMei { get; set; }
        /// <summary>
        /// 伝票番号その２
        /// </summary>
        public string DenpyoNo2 { get; set; }
        /// <summary>
        /// 入荷方法（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.ArrivalMethod NyukaHohoEnum { get; set; }
        /// <summary>
        /// 入荷方法
        /// </summary>
        public short NyukaHoho
        {
            // The setter accepts only shorts, so any ArrivalMethod value stored through it fits in
            // a short and reads back here unchanged.
            get
            {
                return (short)this.NyukaHohoEnum;
            }
            set
            {
                // Only values from -32768 to 32767 can reach this test, because the public
                // property is a short. Any ArrivalMethod member outside that range can never be
                // set through it.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.ArrivalMethod), (int)value))
                {
                    this.NyukaHohoEnum = (TORMETO.Pelrinix.BusinessEntity.ArrivalMethod)value;
                }
                else
                {
                    // Throwing here stops the caller's population of the header at this property;
                    // properties assigned before NyukaHoho keep their new values.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入荷方法"));
                }
            }
        }
        /// <summary>
        /// 手配№
        /// </summary>
        public Int32 TehaiNo { get; set; }
        /// <summary>
        /// フセンコメント（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.OnOffType FusenCommentEnum { get; set; }
        /// <summary>
        /// フセンコメント
        /// </summary>
        public short FusenComment
        {
            // Backed by OnOffType, the same enum as the detail's ShiharaizumiFlag, so both flags
            // accept the same set of codes.
            get
            {
                return (short)this.FusenCommentEnum;
            }
            set
            {
                // Within this class, only the constructor's direct 0 assignment to
                // FusenCommentEnum stores a value without this test.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.OnOffType), (int)value))
                {
                    this.FusenCommentEnum = (TORMETO.Pelrinix.BusinessEntity.OnOffType)value;
                }
                else
                {
                    // The label フセンコメント in the message matches the property summary, so the error
                    // text names the field as users see it.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "フセンコメント"));
                }
            }
        }
        /// <summary>
        /// 登録―作成者ＩＤ
        /// </summary>
        public Int32 TorokuUser { get; set; }
        /// <summary>
        /// 登録―作成プログラム名
        /// </summary>
        public string TorokuProgram { get; set; }
        /// <summary>
        /// 登録―作成日付
        /// </summary>
        public DateTime Torokubi { get; set; }
        /// <summary>
        /// 更新―更新者ＩＤ
        /// </summary>
        public Int32 KosinUser { get; set; }
        /// <summary>
        /// 更新―更新プログラム名
        /// </summary>
        public string KosinProgram { get; set; }
        /// <summary>
        /// 更新―更新日付
        /// </summary>
        public DateTime Kosinbi { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public Int16 YobiShort1 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public Int16 YobiShort2 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public Int16 YobiShort3 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public Int32 YobiInt1 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public Int32 YobiInt2 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public decimal YobiDecimal1 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public decimal YobiDecimal2 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public decimal YobiDecimal3 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public string YobiString1 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public string YobiString2 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public string YobiString3 { get; set; }
        /// <summary>
        /// 承認フラグ（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.ApprovalType SyoninFlagEnum { get; set; }
        /// <summary>
        /// 承認フラグ
        /// </summary>
        public short SyoninFlag
        {
            // Backed by ApprovalType. The constructor zeroes SyoninFlagEnum along with SyoninUser
            // and SyoninbiIntDate, so a new header starts with all three approval fields at zero
            // or empty.
            get
            {
                return (short)this.SyoninFlagEnum;
            }
            set
            {
                // Each write is checked on its own; the flag is not compared with SyoninUser or
                // Syoninbi, so any defined code is accepted regardless of those fields.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.ApprovalType), (int)value))
                {
                    this.SyoninFlagEnum = (TORMETO.Pelrinix.BusinessEntity.ApprovalType)value;
                }
                else
                {
                    // For an undefined code the message reads '<value>'は承認フラグとして無効です。, and the
                    // approval flag keeps its earlier value.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "承認フラグ"));
                }
            }
        }
        /// <summary>
        /// 承認者ＩＤ
        /// </summary>
        public Int32 SyoninUser { get; set; }
        /// <summary>
        /// 承認日（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal IntDate SyoninbiIntDate { get; set; }
        /// <summary>
        /// 承認日
        /// </summary>
        public int Syoninbi
        {
            // SyoninbiIntDate starts as IntDate.Empty from the constructor, so until a valid date
            // is written this returns IntDate.Empty's int value.
            get
            {
                return (int)this.SyoninbiIntDate;
            }
            set
            {
                // A rejected approval date raises no error; the caller sees only IntDate.Empty's
                // int value on the next read.
                this.SyoninbiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputNYKH()
        {
            #region フィールド/プロパティの初期化

            // ★ＩＤ
            this.Id = 0;
            // 伝票番号
            this.DenpyoNo = 0;
            // 相手先ＩＤ
            this.AitesakiId = 0;
            // 仕入先名称１
            this.ShiresakiMei1 = string.Empty;
            // 仕入先名称２
            this.ShiresakiMei2 = string.Empty;
            // 住所１
            this.Jyusyo1 = string.Empty;
            // 住所２
            this.Jyusyo2 = string.Empty;
            // 郵便番号
            this.YubinBango = string.Empty;
            // TEL番号
            this.TelNo = string.Empty;
            // FAX番号
            this.FAXNo = string.Empty;
            // 敬称
            this.Keisyo = string.Empty;
            // E-Mailアドレス
            this.MailAddress = string.Empty;
            // 仕入先法人番号
            this.ShiresakiHojinBango = string.Empty;
            // 税換算　内部管理用
            this.ZeiKansanEnum = 0;
            // 金額端数　内部管理用
            this.KingakuHasuEnum = 0;
            // 消費税端数　内部管理用
            this.SyohizeiHasuEnum = 0;
            // 消費税通知　内部管理用
            this.SyohizeiTsuchiEnum = 0;
            // 支払先コード
            this.ShiharaisakiCode = string.Empty;
            // 注文№
            this.ChumonNo = 0;
            // スポット相手先ＩＤ
            this.SpotAitesakiId = 0;
            // 仙宝担当者ＩＤ
            this.SenpoTantosyaId = 0;
            // 仙宝担当者名
            this.SenpoTantosyaMei = string.Empty;
            // 部門コード
            this.BumonCode = string.Empty;
            // 部門名称
            this.BumonMei = string.Empty;
            // 倉庫
            this.BumonSoko = string.Empty;
            // 担当者コード
            this.TantosyaCode = string.Empty;
            // 担当者名
            this.TantosyaMei = string.Empty;
            // 摘要コード
            this.TekiyoCode = string.Empty;
            // 摘要
            this.Tekiyo = string.Empty;
            // 工事コード
            this.ProCode = string.Empty;
            // 工事名
            this.ProMei = string.Empty;
            // 伝票番号その２
            this.DenpyoNo2 = string.Empty;
            // 入荷方法　内部管理用
            this.NyukaHohoEnum = 0;
            // 手配№
            this.TehaiNo = 0;
            // フセンコメント　内部管理用
            this.FusenCommentEnum = 0;
            // 登録―作成者ＩＤ
            this.TorokuUser = 0;
            // 登録―作成プログラム名
            this.TorokuProgram = string.Empty;
            // 登録―作成日付
            this.Torokubi = DateTime.Now;
            // 更新―更新者ＩＤ
            this.KosinUser = 0;
            // 更新―更新プログラム名
            this.KosinProgram = string.Empty;
            // 更新―更新日付
            this.Kosinbi = DateTime.Now;
            // ★予備
            this.YobiShort1 = 0;
            // ★予備
            this.YobiShort2 = 0;
            // ★予備
            this.YobiShort3 = 0;
            // ★予備
            this.YobiInt1 = 0;
            // ★予備
            this.YobiInt2 = 0;
            // ★予備
            this.YobiDecimal1 = Decimal.Zero;
            // ★予備
            this.YobiDecimal2 = Decimal.Zero;
            // ★予備
            this.YobiDecimal3 = Decimal.Zero;
            // ★予備
            this.YobiString1 = string.Empty;
            // ★予備
            this.YobiString2 = string.Empty;
            // ★予備
            this.YobiString3 = string.Empty;
            // 承認フラグ　内部管理用
            this.SyoninFlagEnum = 0;
            // 承認者ＩＤ
            this.SyoninUser = 0;
            // 承認日　内部管理用
            this.SyoninbiIntDate = IntDate.Empty;

            #endregion
        }
        #endregion
    }

    #endregion


    //*****************************************************************************************
    //EXCEL幼稚園対応版 BEInputNYKD_Base
    //*****************************************************************************************
    #region BEInputNYKD_Base

    /// <summary>
    /// 入荷伝票明細情報用ビジネスエンティティ
    /// </summary>
    [Serializable]
    public class BEInputNYKD : BusinessEntityBase
    {
        #region フィールド／プロパティ

        /// <summary>
        /// ヘッダＩＤ
        /// </summary>
        public Int32 HeaderId { get; set; }
        /// <summary>
        /// ★通番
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
        /// ﾏｽﾀｰ区分（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.MasterType MasterKubunEnum { get; set; }
        /// <summary>
        /// ﾏｽﾀｰ区分
        /// </summary>
        public short MasterKubun
        {
            // MasterKubunEnum is not set by the detail constructor, so a new line returns the enum
            // default of 0 until the setter runs.
            get
            {
                return (short)this.MasterKubunEnum;
            }
            set
            {
                // Validated against MasterType by numeric value; the stored member is then
                // readable as a typed enum inside this assembly.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.MasterType), (int)value))
                {
                    this.MasterKubunEnum = (TORMETO.Pelrinix.BusinessEntity.MasterType)value;
                }
                else
                {
                    // The message label is マスター区分 in full-width katakana, while the property
                    // summary writes ﾏｽﾀｰ区分 in half-width, so the two texts differ.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "マスター区分"));
                }
            }
        }
        /// <summary>
        /// 単位区分（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.PkbnType TaniKubunEnum { get; set; }
        /// <summary>
        /// 単位区分
        /// </summary>
        public short TaniKubun
        {
            // Backed by PkbnType. TaniKubunEnum also starts at the enum default of 0 because the
            // constructor does not touch it.
            get
            {
                return (short)this.TaniKubunEnum;
            }
            set
            {
                // Only named PkbnType members pass. The Tani string is a separate property and is
                // not checked against this code.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.PkbnType), (int)value))
                {
                    this.TaniKubunEnum = (TORMETO.Pelrinix.BusinessEntity.PkbnType)value;
                }
                else
                {
                    // On failure the line keeps its earlier unit code, and the message names the
                    // field 単位区分.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分"));
                }
            }
        }
        /// <summary>
        /// 税区分（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.TaxKbn ZeiKubunEnum { get; set; }
        /// <summary>
        /// 税区分
        /// </summary>
        public short ZeiKubun
        {
            // ZeiKubun and ZeikomiKubun use different enums, TaxKbn and TaxType, so a code valid
            // for one can still be rejected by the other.
            get
            {
                return (short)this.ZeiKubunEnum;
            }
            set
            {
                // Nothing here derives SotoZeigaku or UchiZeigaku from this code; the tax amounts
                // are plain decimals set independently.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.TaxKbn), (int)value))
                {
                    this.ZeiKubunEnum = (TORMETO.Pelrinix.BusinessEntity.TaxKbn)value;
                }
                else
                {
                    // For an undefined TaxKbn value the message reads '<value>'は税区分として無効です。.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税区分"));
                }
            }
        }
        /// <summary>
        /// 税込区分（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.TaxType ZeikomiKubunEnum { get; set; }
        /// <summary>
        /// 税込区分
        /// </summary>
        public short ZeikomiKubun
        {
            // Returns the TaxType member as a short; ZeikomiKubunEnum starts at the enum default
            // of 0 since the constructor leaves it alone.
            get
            {
                return (short)this.ZeikomiKubunEnum;
            }
            set
            {
                // The check uses TaxType, not TaxKbn, even though both properties concern tax
                // classification.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.TaxType), (int)value))
                {
                    this.ZeikomiKubunEnum = (TORMETO.Pelrinix.BusinessEntity.TaxType)value;
                }
                else
                {
                    // The field label in the message is 税込区分, the same as the summary.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税込区分"));
                }
            }
        }
        /// <summary>
        /// 単価小数桁（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.Tools.Digit TankaKetaEnum { get; set; }
        /// <summary>
        /// 単価小数桁
        /// </summary>
        public short TankaKeta
        {
            // TankaKeta, SuryoKeta, IrisuKeta and HakosuKeta all validate against the same
            // Tools.Digit enum, so the four share one set of allowed codes.
            get
            {
                return (short)this.TankaKetaEnum;
            }
            set
            {
                // The stored Digit is not applied to Tanka here; the entity keeps the digit
                // setting and the decimal price side by side without rounding either.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.Tools.Digit), (int)value))
                {
                    this.TankaKetaEnum = (TORMETO.Pelrinix.Tools.Digit)value;
                }
                else
                {
                    // For an undefined Digit value the message reads '<value>'は単価小数桁として無効です。, and
                    // the previous setting stays.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
                }
            }
        }
        /// <summary>
        /// 数量小数桁（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.Tools.Digit SuryoKetaEnum { get; set; }
        /// <summary>
        /// 数量小数桁
        /// </summary>
        public short SuryoKeta
        {
            // Like TankaKeta, this only records a Digit code. Suryo is a plain decimal property
            // that this class never rounds.
            get
            {
                return (short)this.SuryoKetaEnum;
            }
            set
            {
                // The same Digit type as TankaKeta, so any code accepted for the price digits is
                // also accepted here.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.Tools.Digit), (int)value))
                {
                    this.SuryoKetaEnum = (TORMETO.Pelrinix.Tools.Digit)value;
                }
                else
                {
                    // Labelled 数量小数桁 in the message, which keeps it distinct from the otherwise
                    // identical digit checks.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
                }
            }
        }
        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei { get; set; }
        /// <summary>
        /// 商品名２
        /// </summary>
        public string SyohinMei2 { get; set; }
        /// <summary>
        /// 規格/型番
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
        /// 倉庫
        /// </summary>
        public string SokoCode { get; set; }
        /// <summary>
        /// 区（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.Ku KuEnum { get; set; }
        /// <summary>
        /// 区
        /// </summary>
        public short Ku
        {
            // Inside this class the name Ku means this short property, which is why the setter and
            // the backing property spell out TORMETO.Pelrinix.BusinessEntity.Ku for the enum type.
            get
            {
                return (short)this.KuEnum;
            }
            set
            {
                // KuEnum is zeroed by the constructor without passing through this check.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.Ku), (int)value))
                {
                    this.KuEnum = (TORMETO.Pelrinix.BusinessEntity.Ku)value;
                }
                else
                {
                    // The label is the single character 区, the same as the summary.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "区"));
                }
            }
        }
        /// <summary>
        /// 入数
        /// </summary>
        public decimal Irisu { get; set; }
        /// <summary>
        /// 箱数
        /// </summary>
        public decimal Hakosu { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Suryo { get; set; }
        /// <summary>
        /// 単位
        /// </summary>
        public string Tani { get; set; }
        /// <summary>
        /// 単価
        /// </summary>
        public decimal Tanka { get; set; }
        /// <summary>
        /// 金額
        /// </summary>
        public decimal Kingaku { get; set; }
        /// <summary>
        /// 備考
        /// </summary>
        public string Biko { get; set; }
        /// <summary>
        /// 標準仕入単価
        /// </summary>
        public decimal HyojunShireTanka { get; set; }
        /// <summary>
        /// 税率
        /// </summary>
        public decimal ZeiRitsu { get; set; }
        /// <summary>
        /// 外消費税額
        /// </summary>
        public decimal SotoZeigaku { get; set; }
        /// <summary>
        /// 内消費税額
        /// </summary>
        public decimal UchiZeigaku { get; set; }
        /// <summary>
        /// 消費税額計算区分（0:明細計 1:伝票計）
        /// </summary>
        public short SyokanKeisan { get; set; }
        /// <summary>
        /// 商品項目１
        /// </summary>
        public decimal SyohinKomoku1 { get; set; }
        /// <summary>
        /// 商品項目２
        /// </summary>
        public decimal SyohinKomoku2 { get; set; }
        /// <summary>
        /// 商品項目３
        /// </summary>
        public decimal SyohinKomoku3 { get; set; }
        /// <summary>
        /// 仕入項目１
        /// </summary>
        public decimal ShireKomoku1 { get; set; }
        /// <summary>
        /// 仕入項目２
        /// </summary>
        public decimal ShireKomoku2 { get; set; }
        /// <summary>
        /// 仕入項目３
        /// </summary>
        public decimal ShireKomoku3 { get; set; }
        /// <summary>
        /// 入荷指示
        /// </summary>
        public string NyukaShiji { get; set; }
        /// <summary>
        /// 発注ヘッダＩＤ
        /// </summary>
        public Int32 HachuHeaderId { get; set; }
        /// <summary>
        /// 発注ＳＥＱ
        /// </summary>
        public Int32 HachuSequence { get; set; }
        /// <summary>
        /// 入荷区分（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.DivisionType NyukaKubunEnum { get; set; }
        /// <summary>
        /// 入荷区分
        /// </summary>
        public short NyukaKubun
        {
            // NyukaKubunEnum is set to 0 in the constructor, so reading this before any write
            // returns 0.
            get
            {
                return (short)this.NyukaKubunEnum;
            }
            set
            {
                // Validated against DivisionType. HachuHeaderId and HachuSequence are not
                // consulted, so the code is accepted whatever they hold.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.DivisionType), (int)value))
                {
                    this.NyukaKubunEnum = (TORMETO.Pelrinix.BusinessEntity.DivisionType)value;
                }
                else
                {
                    // For an undefined code the message reads '<value>'は入荷区分として無効です。.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入荷区分"));
                }
            }
        }
        /// <summary>
        /// ★予備
        /// </summary>
        public Int16 YobiShort1 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public Int16 YobiShort2 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public Int16 YobiShort3 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public Int32 YobiInt1 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public Int32 YobiInt2 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public Int32 YobiInt3 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public decimal YobiDecimal1 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public decimal YobiDecimal2 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public decimal YobiDecimal3 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public string YobiString1 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public string YobiString2 { get; set; }
        /// <summary>
        /// ★予備
        /// </summary>
        public string YobiString3 { get; set; }

        /// <summary>
        /// 支払済フラグ（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.OnOffType ShiharaizumiFlagEnum { get; set; }
        /// <summary>
        /// 支払済フラグ
        /// </summary>
        public short ShiharaizumiFlag
        {
            // Uses the same OnOffType as the header's FusenComment. ShiharaizumiFlagEnum is zeroed
            // by the constructor.
            get
            {
                return (short)this.ShiharaizumiFlagEnum;
            }
            set
            {
                // Any defined OnOffType value passes; the flag is not tied to the line's amounts.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.OnOffType), (int)value))
                {
                    this.ShiharaizumiFlagEnum = (TORMETO.Pelrinix.BusinessEntity.OnOffType)value;
                }
                else
                {
                    // The label in the message is 支払済フラグ, the same as the summary.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "支払済フラグ"));
                }
            }
        }
        /// <summary>
        /// 入数小数桁（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.Tools.Digit IrisuKetaEnum { get; set; }
        /// <summary>
        /// 入数小数桁
        /// </summary>
        public short IrisuKeta
        {
            // Irisu stays a decimal; this code records how many decimal digits belong to it, and
            // the entity does not apply it to Irisu.
            get
            {
                return (short)this.IrisuKetaEnum;
            }
            set
            {
                // IrisuKetaEnum is not assigned in the constructor, so it starts at the enum
                // default of 0 until this setter stores a Digit member.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.Tools.Digit), (int)value))
                {
                    this.IrisuKetaEnum = (TORMETO.Pelrinix.Tools.Digit)value;
                }
                else
                {
                    // For an undefined value the message reads '<value>'は入数小数桁として無効です。.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入数小数桁"));
                }
            }
        }
        /// <summary>
        /// 箱数小数桁（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.Tools.Digit HakosuKetaEnum { get; set; }
        /// <summary>
        /// 箱数小数桁
        /// </summary>
        public short HakosuKeta
        {
            // Hakosu is likewise an unrounded decimal; this property only stores the digit code
            // that goes with it.
            get
            {
                return (short)this.HakosuKetaEnum;
            }
            set
            {
                // HakosuKetaEnum is left unset by the constructor and starts at 0.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.Tools.Digit), (int)value))
                {
                    this.HakosuKetaEnum = (TORMETO.Pelrinix.Tools.Digit)value;
                }
                else
                {
                    // The label 箱数小数桁 distinguishes this failure from the three other Digit checks
                    // in the class.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "箱数小数桁"));
                }
            }
        }
        /// <summary>
        /// 数量端数（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.BaseFramework.FractionRoundType SuryoHasuEnum { get; set; }
        /// <summary>
        /// 数量端数
        /// </summary>
        public short SuryoHasu
        {
            // FractionRoundType is shared with the header's KingakuHasu, so both accept the same
            // codes. This class stores the rounding code but does no rounding itself.
            get
            {
                return (short)this.SuryoHasuEnum;
            }
            set
            {
                // Checked against the BaseFramework enum rather than a Pelrinix one, like
                // KingakuHasu.
                if (Enum.IsDefined(typeof(TORMETO.BaseFramework.FractionRoundType), (int)value))
                {
                    this.SuryoHasuEnum = (TORMETO.BaseFramework.FractionRoundType)value;
                }
                else
                {
                    // For an undefined code the message reads '<value>'は数量端数として無効です。.
                    throw new ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量端数"));
                }
            }
        }
        /// <summary>
        /// 現在庫バラ数
        /// </summary>
        public decimal BaraSuryo { get; set; }
        /// <summary>
        /// ロットＩＤ
        /// </summary>
        public Int32 LotId { get; set; }
        /// <summary>
        /// ロット番号
        /// </summary>
        public string LotNo { get; set; }
        /// <summary>
        /// ロット有効期限（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal IntDate LotYukoKigenIntDate { get; set; }
        /// <summary>
        /// ロット有効期限
        /// </summary>
        public int LotYukoKigen
        {
            // LotYukoKigenIntDate starts as IntDate.Empty from the constructor, so a line with no
            // valid expiry returns IntDate.Empty's int value.
            get
            {
                return (int)this.LotYukoKigenIntDate;
            }
            set
            {
                // An expiry date that fails validation is stored as IntDate.Empty without error,
                // while LotId and LotNo keep whatever was written to them.
                this.LotYukoKigenIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputNYKD()
        {
            #region フィールド/プロパティの初期化 

            // ヘッダＩＤ
            this.HeaderId = 0;
            // ★通番
            this.Sequence = 0;
            // 枝番
            this.Edaban = 0;
            // 商品名
            this.SyohinMei = string.Empty;
            // 商品名２
            this.SyohinMei2 = string.Empty;
            // 規格/型番
            this.KikakuKataban = string.Empty;
            // カラー
            this.Color = string.Empty;
            // サイズ
            this.Size = string.Empty;
            // 倉庫
            this.SokoCode = string.Empty;
            // 区（内部管理用）
            this.KuEnum = 0;
            // 入数
            this.Irisu = Decimal.Zero;
            // 箱数
            this.Hakosu = Decimal.Zero;
            // 数量
            this.Suryo = Decimal.Zero;
            // 単位
            this.Tani = string.Empty;
            // 単価
            this.Tanka = Decimal.Zero;
            // 金額
            this.Kingaku = Decimal.Zero;
            // 備考
            this.Biko = string.Empty;
            // 標準仕入単価
            this.HyojunShireTanka = Decimal.Zero;
            // 税率
            this.ZeiRitsu = Decimal.Zero;
            // 外消費税額
            this.SotoZeigaku = Decimal.Zero;
            // 内消費税額
            this.UchiZeigaku = Decimal.Zero;
            // 消費税額計算区分（0:明細計 1:伝票計）
            this.SyokanKeisan = 0;
            // 商品項目１
            this.SyohinKomoku1 = Decimal.Zero;
            // 商品項目２
            this.SyohinKomoku2 = Decimal.Zero;
            // 商品項目３
            this.SyohinKomoku3 = Decimal.Zero;
            // 仕入項目１
            this.ShireKomoku1 = Decimal.Zero;
            // 仕入項目２
            this.ShireKomoku2 = Decimal.Zero;
            // 仕入項目３
            this.ShireKomoku3 = Decimal.Zero;
            // 入荷指示
            this.NyukaShiji = string.Empty;
            // 発注ヘッダＩＤ
            this.HachuHeaderId = 0;
            // 発注ＳＥＱ
            this.HachuSequence = 0;
            // 入荷区分
            this.NyukaKubunEnum = 0;
            // ★予備
            this.YobiShort1 = 0;
            // ★予備
            this.YobiShort2 = 0;
            // ★予備
            this.YobiShort3 = 0;
            // ★予備
            this.YobiInt1 = 0;
            // ★予備
            this.YobiInt2 = 0;
            // ★予備
            this.YobiInt3 = 0;
            // ★予備
            this.YobiDecimal1 = Decimal.Zero;
            // ★予備
            this.YobiDecimal2 = Decimal.Zero;
            // ★予備
            this.YobiDecimal3 = Decimal.Zero;
            // ★予備
            this.YobiString1 = string.Empty;
            // ★予備
            this.YobiString2 = string.Empty;
            // ★予備
            this.YobiString3 = string.Empty;
            // 支払済フラグ　内部管理用
            this.ShiharaizumiFlagEnum = 0;
            // 現在庫バラ数
            this.BaraSuryo = Decimal.Zero;
            // ロットＩＤ
            this.LotId = 0;
            // ロット番号
            this.LotNo = string.Empty;
            // ロット有効期限　内部管理用
            this.LotYukoKigenIntDate = IntDate.Empty;

            #endregion
        }
        #endregion
    }
    #endregion

    //*****************************************************************************************
    //EXCEL幼稚園対応版 BEInputNYKT_Base
    //*****************************************************************************************
    #region BEInputNYKT_Base
    /// <summary>
    /// 入荷伝票合計情報用ビジネスエンティティ
    /// </summary>
    [Serializable]
    public class BEInputNYKT : BusinessEntityBase
    {
        #region フィールド/プロパティ

        /// <summary>
        /// ヘッダＩＤ
        /// </summary>
        public Int32 HeaderId { get; set; }
        /// <summary>
        /// 金額合計
        /// </summary>
        public decimal KingakuGokei { get; set; }
        /// <summary>
        /// 外税合計
        /// </summary>
        public decimal SotoZeiGokei { get; set; }
        /// <summary>
        /// 内税合計
        /// </summary>
        public decimal UchiZeiGokei { get; set; }
        /// <summary>
        /// 端数
        /// </summary>
        public decimal Hasu { get; set; }
        /// <summary>
        /// 補正
        /// </summary>
        public decimal Hosei { get; set; }
        /// <summary>
        /// 補正日（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal IntDate HoseiHizukeIntDate { get; set; }
        /// <summary>
        /// 補正日
        /// </summary>
        public int HoseiHizuke
        {
            // HoseiHizukeIntDate starts as IntDate.Empty from the constructor, so a new totals
            // record returns IntDate.Empty's int value here.
            get
            {
                return (int)this.HoseiHizukeIntDate;
            }
            set
            {
                // A rejected correction date leaves Hosei untouched; only HoseiHizukeIntDate falls
                // back to IntDate.Empty.
                this.HoseiHizukeIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        #endregion
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputNYKT()
        {
            #region フィールド/プロパティの初期化

            // ヘッダＩＤ
            this.HeaderId = 0;
            // 金額合計
            this.KingakuGokei = Decimal.Zero;
            // 外税合計
            this.SotoZeiGokei = Decimal.Zero;
            // 内税合計
            this.UchiZeiGokei = Decimal.Zero;
            // 端数
            this.Hasu = Decimal.Zero;
            // 補正
            this.Hosei = Decimal.Zero;
            // 補正日　内部管理用
            this.HoseiHizukeIntDate = IntDate.Empty;

            #endregion
        }
        #endregion
    }
    #endregion


    //*****************************************************************************************
    //EXCEL幼稚園対応版 BEInputNYKZ_Base
    //*****************************************************************************************
    #region BEInputNYKZ_Base
    /// <summary>
    /// 入荷伝票税率別合計情報用ビジネスエンティティ
    /// </summary>
    [Serializable]
    public class BEInputNYKZ : BusinessEntityBase
    {
        #region フィールド／プロパティ
        /// <summary>
        /// ヘッダＩＤ
        /// </summary>
        public Int32 HeaderId { get; set; }
        /// <summary>
        /// 税率
        /// </summary>
        public decimal ZeiRitsu { get; set; }
        /// <summary>
        /// 金額合計
        /// </summary>
        public decimal KingakuGokei { get; set; }
        /// <summary>
        /// 外税合計
        /// </summary>
        public decimal SotoZeiGokei { get; set; }
        /// <summary>
        /// 内税合計
        /// </summary>
        public decimal UchiZeiGokei { get; set; }
        /// <summary>
        /// 端数
        /// </summary>
        public decimal Hasu { get; set; }
        /// <summary>
        /// 補正
        /// </summary>
        public decimal Hosei { get; set; }
        /// <summary>
        /// 補正日（内部管理用）
        /// </summary>
        [XmlIgnore]
        internal IntDate HoseiHizukeIntDate { get; set; }
        /// <summary>
        /// 補正日
        /// </summary>
        public int HoseiHizuke
        {
            // Same date pattern as the slip totals, with one record per ZeiRitsu value;
            // HoseiHizukeIntDate starts as IntDate.Empty.
            get
            {
                return (int)this.HoseiHizukeIntDate;
            }
            set
            {
                // An invalid date is stored as IntDate.Empty rather than raising an error, so
                // filling a per-rate record never fails on this property.
                this.HoseiHizukeIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputNYKZ()
        {
            #region フィールド/プロパティの初期化

            // ヘッダＩＤ
            this.HeaderId = 0;
            // 税率
            this.ZeiRitsu = Decimal.Zero;
            // 金額合計
            this.KingakuGokei = Decimal.Zero;
            // 外税合計
            this.SotoZeiGokei = Decimal.Zero;
            // 内税合計
            this.UchiZeiGokei = Decimal.Zero;
            // 端数
            this.Hasu = Decimal.Zero;
            // 補正
            this.Hosei = Decimal.Zero;
            // 補正日　内部管理用
            this.HoseiHizukeIntDate = IntDate.Empty;
          
            #endregion
        }
        #endregion
    }
    #endregion

    //*****************************************************************************************
    //EXCEL幼稚園対応版 BEInputNYKC_Base
    //*****************************************************************************************
    #region BEInputNYKC_Base
    /// <summary>
    /// 入荷伝票フセン情報用ビジネスエンティティ
    /// </summary>
    [Serializable]
    public class BEInputNYKC : BusinessEntityBase
    {
        #region フィールド/プロパティ

        /// <summary>
        /// ヘッダＩＤ
        /// </summary>
        public Int32 HeaderId { get; set; }
        /// <summary>
        /// フセン文
        /// </summary>
        public string FusenString { get; set; }

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputNYKC()
        {
            #region フィールド/プロパティの初期化

            // ヘッダＩＤ
            this.HeaderId = 0;
            // フセン文
            this.FusenString = string.Empty;

            #endregion
        }
        #endregion
    }
    #endregion

}
