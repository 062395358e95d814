/*
 * Carries one record of customer, account, amount, date and audit data as a serializable entity
 * derived from BusinessEntityBase. Typed values live in internal properties marked XmlIgnore, and
 * each has a public int or Int16 twin that the XML serializer writes instead. As a result,
 * serialized data holds plain numbers while code in the assembly works with IntDate and enum
 * types. The Int16 setters accept only values named in their enum and throw
 * TormetoIntegratedException otherwise, whereas the int date setters quietly turn an invalid date
 * into IntDate.Empty. The parameterless constructor, which the XML serializer also calls, fills
 * most members with empty, zero or named default values before any caller or deserializer sets
 * them.
 */
using System;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using System.Xml.Serialization;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// Serializable also lets formatter-based serialization copy the auto-property backing fields,
    /// including the internal typed ones that the XML form leaves out.
    /// </summary>
    [Serializable]
    public class BEInputNKN : BusinessEntityBase
    {
        /// <summary>
        /// 初期化コンストラクタ
        /// </summary>
        public BEInputNKN()
        {
            // The record starts in the Current state with zero ids and amounts and empty strings,
            // so a fresh instance carries no null in the string members set here.
            this.StateEnum = BEInputNKNBase.NKNState.Current;
            this.Id = 0;
            this.DenpyoNo = 0;
            this.AitesakiId = 0;
            this.TokuisakiMei1 = string.Empty;
            this.TokuisakiMei2 = string.Empty;
            this.Jyusyo1 = string.Empty;
            this.Jyusyo2 = string.Empty;
            this.YubinBango = string.Empty;
            this.TelNo = string.Empty;
            this.FAXNo = string.Empty;
            this.Keisyo = string.Empty;
            this.MailAddress = string.Empty;
            // Enum-backed members start at their None, Off and UnApproved members; these are named
            // values, so reading them out and writing them back through the Int16 setters passes
            // the checks.
            this.KaisyuSyubetsu1Enum = PaymentType.None;
            this.TekiyoCode = string.Empty;
            this.Tekiyo = string.Empty;
            this.ProCode = string.Empty;
            this.ProMei = string.Empty;
            this.KozaId = 0;
            this.KozaCode = string.Empty;
            this.KozaMei = string.Empty;
            this.SyogoKozaNo = string.Empty;
            // Dates start as IntDate.Empty, the same value the int date setters fall back to when
            // given an invalid date.
            this.SeikyubiIntDate = TORMETO.BaseFramework.IntDate.Empty;
            this.Genkin = 0;
            this.Kogite = 0;
            this.Furikomi = 0;
            this.Tegata = 0;
            this.Sosai = 0;
            this.Nebiki = 0;
            this.Sonota = 0;
            this.TegataKijitsuIntDate = TORMETO.BaseFramework.IntDate.Empty;
            this.TegataNo = string.Empty;
            this.FusenString = string.Empty;
            this.FusenCommentEnum = OnOffType.Off;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // Both audit timestamps take the local clock at construction, so they hold the
            // creation time until a caller or deserializer overwrites them.
            this.Torokubi = DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = DateTime.Now;
            this.YobiShort1 = 0;
            this.YobiShort2 = 0;
            this.YobiShort3 = 0;
            this.YobiInt1 = 0;
            this.YobiInt2 = 0;
            this.YobiDecimal1 = 0;
            this.YobiDecimal2 = 0;
            this.YobiDecimal3 = 0;
            this.YobiString1 = string.Empty;
            this.YobiString2 = string.Empty;
            this.YobiString3 = string.Empty;
            this.SyoninFlagEnum = ApprovalType.UnApproved;
            this.SyoninUser = 0;
            this.SyoninbiIntDate = TORMETO.BaseFramework.IntDate.Empty;
            // UpdateLastDenpyoNo stays false unless a caller turns it on for this instance.
            this.UpdateLastDenpyoNo = false;
            // BEVersion starts at 1 and, being public, is written with the XML, so each serialized
            // instance carries its version number.
            this.BEVersion = 1;
            this.Densai = 0;
            this.ShiharaiKijitsuIntDate = (TORMETO.BaseFramework.IntDate.Empty);
            this.KirokuNo = string.Empty;
        }

        /// <summary>
        /// BEのバージョン
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// 内部で利用するプロパティです。外部からは使用しないでください。
        /// </summary>
        [XmlIgnore]
        internal BEInputNKNBase.NKNState StateEnum { get; set; }
        /// <summary>
        /// 伝票状態区分プロパティです。
        /// </summary>
        public Int16 State
        {
            get
            {
                // Returns the enum's numeric value narrowed to Int16, which is the form the XML
                // serializer writes.
                return (Int16)this.StateEnum;
            }
            set
            {
                // Only numbers that name an NKNState member are accepted, and the Int16 is widened
                // to int for the check. A number with no matching member throws instead of being
                // stored as an unnamed enum value.
                if (Enum.IsDefined(typeof(BEInputNKNBase.NKNState), (int)value))
                {
                    this.StateEnum = (BEInputNKNBase.NKNState)value;
                }
                else
                {
                    // The message is built from the BadValue resource format with the rejected
                    // number and this property's resource name. Because the throw comes before any
                    // assignment, StateEnum keeps its previous value.
                    throw new TormetoIntegratedException(String.Format(Pelrinix.Resources.ClientProxySr.BadValue, value, Pelrinix.Resources.ClientProxySr.BE_STATE_NAME));
                }
            }
        }
        /// <summary>
        /// 伝票IDプロパティです。
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 入金日
        /// </summary>
        [XmlIgnore]
        internal TORMETO.BaseFramework.IntDate NyukinbiIntDate { get; set; }

        /// <summary>
        /// 入金日
        /// </summary>
        public int Nyukinbi
        {
            get
            {
                // IntDate converts implicitly to int here, so an unset date comes out as whatever
                // number IntDate.Empty converts to.
                return this.NyukinbiIntDate;
            }
            set
            {
                // Unlike the Int16 setters, an invalid date is not rejected: anything
                // ValidateTool.ValidateIntDate refuses is stored as IntDate.Empty. Reading the
                // property back can therefore return a different number than was written.
                this.NyukinbiIntDate = (ValidateTool.ValidateIntDate(value)) ? (TORMETO.BaseFramework.IntDate)value : TORMETO.BaseFramework.IntDate.Empty;
            }
        }
        /// <summary>
        /// 伝票番号
        /// </summary>
        public int DenpyoNo { get; set; }
        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCode { get; set; }
        /// <summary>
        /// 相手先ID
        /// </summary>
        public int AitesakiId { get; set; }
        /// <summary>
        /// 得意先正式名１
        /// </summary>
        public string TokuisakiMei1 { get; set; }
        /// <summary>
        /// 得意先正式名２
        /// </summary>
        public string TokuisakiMei2 { get; set; }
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
        /// TEL
        /// </summary>
        public string TelNo { get; set; }
        /// <summary>
        /// FAX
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
        /// 得意先.回収種別１の列挙型
        /// 内部で利用します。外部からは使用しないでください。
        /// </summary>
        [XmlIgnore]
        internal PaymentType KaisyuSyubetsu1Enum { get; set; }
        /// <summary>
        /// 得意先.回収種別１プロパティです。
        /// </summary>
        public Int16 KaisyuSyubetsu1
        {
            get
            {
                // Exposes the PaymentType value as its Int16 number for serialization.
                return (Int16)this.KaisyuSyubetsu1Enum;
            }
            set
            {
                // Same check as State but against PaymentType, so only named payment kinds are
                // stored.
                if (Enum.IsDefined(typeof(PaymentType), (int)value))
                {
                    this.KaisyuSyubetsu1Enum = (PaymentType)value;
                }
                else
                {
                    // The throw comes before assignment, so KaisyuSyubetsu1Enum keeps its previous
                    // value when the number is rejected.
                    throw new TormetoIntegratedException(String.Format(Pelrinix.Resources.ClientProxySr.BadValue, value, Pelrinix.Resources.ClientProxySr.BE_KAISYUSYUBETSU1_NAME));
                }
            }
        }

        /// <summary>
        /// 摘要コード
        /// </summary>
        public string TekiyoCode { get; set; }
        /// <summary>
        /// 摘要
        /// </summary>
        public string Tekiyo { get; set; }
        /// <summary>
        /// 担当者コード
        /// </summary>
        public string ProCode { get; set; }
        /// <summary>
        /// 担当者名
        /// </summary>
        public string ProMei { get; set; }
        /// <summary>
        /// 入金口座ID
        /// </summary>
        public int KozaId { get; set; }
        /// <summary>
        /// 入金口座コード
        /// </summary>
        public string KozaCode { get; set; }
        /// <summary>
        /// 入金口座名
        /// </summary>
        public string KozaMei { get; set; }
        /// <summary>
        /// 総合口座番号
        /// </summary>
        public string SyogoKozaNo { get; set; }
        /// <summary>
        /// 請求日
        /// </summary>
        [XmlIgnore]
        internal TORMETO.BaseFramework.IntDate SeikyubiIntDate { get; set; }

        /// <summary>
        /// 請求日
        /// </summary>
        public int Seikyubi
        {
            get
            {
                return this.SeikyubiIntDate;
            }
            set
            {
                // Same fallback as Nyukinbi: invalid input becomes IntDate.Empty without raising
                // an error.
                this.SeikyubiIntDate = (ValidateTool.ValidateIntDate(value)) ? (TORMETO.BaseFramework.IntDate)value : TORMETO.BaseFramework.IntDate.Empty;
            }
        }
        /// <summary>
        /// 現金
        /// </summary>
        public decimal Genkin { get; set; }
        /// <summary>
        /// 小切手
        /// </summary>
        public decimal Kogite { get; set; }
        /// <summary>
        /// 振込
        /// </summary>
        public decimal Furikomi { get; set; }
        /// <summary>
        /// 手形
        /// </summary>
        public decimal Tegata { get; set; }
        /// <summary>
        /// 相殺
        /// </summary>
        public decimal Sosai { get; set; }
        /// <summary>
        /// 値引
        /// </summary>
        public decimal Nebiki { get; set; }
        /// <summary>
        /// その他
        /// </summary>
        public decimal Sonota { get; set; }
        /// <summary>
        /// 電手
        /// </summary>
        public decimal Densai { get; set; }
        /// <summary>
        /// 手形期日
        /// </summary>
        [XmlIgnore]
        internal TORMETO.BaseFramework.IntDate TegataKijitsuIntDate { get; set; }

        /// <summary>
        /// 手形期日
        /// </summary>
        public int TegataKijitsu
        {
            get
            {
                return this.TegataKijitsuIntDate;
            }
            set
            {
                // Invalid input is replaced by IntDate.Empty here as well, so a bad due date is
                // lost silently rather than reported.
                this.TegataKijitsuIntDate = (ValidateTool.ValidateIntDate(value)) ? (TORMETO.BaseFramework.IntDate)value : TORMETO.BaseFramework.IntDate.Empty;
            }
        }
        /// <summary>
        /// 手形番号
        /// </summary>
        public string TegataNo { get; set; }

        /// <summary>
        /// 支払期日
        /// </summary>
        [XmlIgnore]
        internal TORMETO.BaseFramework.IntDate ShiharaiKijitsuIntDate { get; set; }

        /// <summary>
        /// 支払期日
        /// </summary>
        public int ShiharaiKijitsu
        {
            get
            {
                return this.ShiharaiKijitsuIntDate;
            }

            set
            {
                // Follows the same validate-or-Empty rule as the other int date setters.
                this.ShiharaiKijitsuIntDate = (ValidateTool.ValidateIntDate(value)) ? (TORMETO.BaseFramework.IntDate)value : TORMETO.BaseFramework.IntDate.Empty;
            }
        }

        /// <summary>
        /// 記録番号
        /// </summary>
        public string KirokuNo { get; set; }
        /// <summary>
        /// フセンコメント区分の列挙型
        /// 内部で利用します。外部からは使用しないでください。
        /// </summary>
        [XmlIgnore]
        internal OnOffType FusenCommentEnum { get; set; }
        /// <summary>
        /// フセンコメント区分プロパティです。
        /// </summary>
        public Int16 FusenComment
        {
            get
            {
                // Exposes the OnOffType value as its Int16 number.
                return (Int16)this.FusenCommentEnum;
            }
            set
            {
                // Only numbers naming an OnOffType member are kept; any other number throws and
                // leaves FusenCommentEnum as it was.
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    this.FusenCommentEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format(Pelrinix.Resources.ClientProxySr.BadValue, value, Pelrinix.Resources.ClientProxySr.BE_FUSEN_COMMENT_NAME));
                }
            }
        }
        /// <summary>
        /// フセンコメント（フセンが「ある」の場合はコメントの式には「ある」と表示され、フセンの文字列フィールドには本当のコメントが入ります。）
        /// </summary>
        public string FusenString { get; set; }

        /// <summary>
        /// 登録ユーザーID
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
        /// 更新ユーザーID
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
        /// 予備Short1
        /// </summary>
        public Int16 YobiShort1 { get; set; }
        /// <summary>
        /// 予備Short2
        /// </summary>
        public Int16 YobiShort2 { get; set; }
        /// <summary>
        /// 予備Short3
        /// </summary>
        public Int16 YobiShort3 { get; set; }
        /// <summary>
        /// 予備Int1
        /// </summary>
        public int YobiInt1 { get; set; }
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
        /// <summary>
        /// 承認フラグの列挙型
        /// 内部で利用します。外部からは使用しないでください。
        /// </summary>
        [XmlIgnore]
        internal ApprovalType SyoninFlagEnum { get; set; }
        /// <summary>
        /// 承認フラグプロパティです。
        /// </summary>
        public Int16 SyoninFlag
        {
            get
            {
                // Exposes the ApprovalType value as its Int16 number.
                return (Int16)this.SyoninFlagEnum;
            }
            set
            {
                // Only numbers naming an ApprovalType member pass; anything else throws before
                // SyoninFlagEnum is changed.
                if (Enum.IsDefined(typeof(ApprovalType), (int)value))
                {
                    this.SyoninFlagEnum = (ApprovalType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format(Pelrinix.Resources.ClientProxySr.BadValue, value, Pelrinix.Resources.ClientProxySr.BE_SYONINFLAG_NAME));
                }
            }
        }
        /// <summary>
        /// 承認ユーザーID
        /// </summary>
        public int SyoninUser { get; set; }

        /// <summary>
        /// 承認日
        /// </summary>
        [XmlIgnore]
        internal TORMETO.BaseFramework.IntDate SyoninbiIntDate { get; set; }

        /// <summary>
        /// 承認日
        /// </summary>
        public int Syoninbi
        {
            get
            {
                return this.SyoninbiIntDate;
            }
            set
            {
                // Invalid approval dates are stored as IntDate.Empty rather than rejected.
                this.SyoninbiIntDate = (ValidateTool.ValidateIntDate(value)) ? (TORMETO.BaseFramework.IntDate)value : TORMETO.BaseFramework.IntDate.Empty;
            }
        }
        /// <summary>
        /// 最終伝票番号更新フラグプロパティです。<br/>
        /// </summary>
        public bool UpdateLastDenpyoNo { get; set; }
    }
}
