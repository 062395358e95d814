/*
 * Defines a serializable entity that holds one flat record of many string, numeric, date and coded
 * values, with XML serialization as its exchange form. Each coded value is stored in an internal
 * enum-typed property marked XmlIgnore and exposed through a public Int16 property. That
 * property's setter checks the number with Enum.IsDefined and throws TormetoIntegratedException
 * when the enum has no such member. One date value follows the same shape with IntDate, but it
 * falls back to IntDate.Empty instead of throwing. The constructor gives each property declared
 * here a default, writing the enum properties directly so those defaults skip the setter checks.
 * When XmlSerializer reads a record, it constructs the object first and then assigns only the
 * properties present in the input, so absent ones keep the constructor's values.
 */
using System;
using System.Xml.Serialization;

using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// [Serializable] lets field-based serializers copy the compiler-generated backing fields of
    /// every auto-property here, the internal enum ones included. XmlSerializer, by contrast,
    /// writes only public read/write properties. Field-based serialization also requires each base
    /// type in the chain, here BusinessEntityBase, to be marked serializable.
    /// </summary>
    [Serializable()]
    public class BEMasterRms : BusinessEntityBase
    {
        /// <summary>
        /// The constructor sets this to 1, but it is a plain public read/write int, so any later
        /// assignment, a deserialized value included, replaces it with no range check.
        /// </summary>
        public int BEVersion { get; set; }
        /// <summary>
        /// The constructor starts plain string properties like this one at string.Empty rather than
        /// null, so code reading a fresh instance can call string members on them without a null
        /// check. A caller can still assign null afterwards.
        /// </summary>
        public string ShiresakiCode { get; set; }
        /// <summary>
        /// Int properties such as this one default to 0 and accept any Int32. Nothing in this class
        /// checks them against another property.
        /// </summary>
        public int AitesakiId { get; set; }
        public string ShiresakiMei1 { get; set; }
        public string ShiresakiMei2 { get; set; }
        public string AitesakiKeisyo { get; set; }
        public string KanaSakuin { get; set; }
        public string YubinBango { get; set; }
        public string Jyusyo1 { get; set; }
        public string Jyusyo2 { get; set; }
        public string AitesakiTelNo { get; set; }
        public string AitesakiFaxNo { get; set; }
        public string AitesakiMailAddress { get; set; }
        public string KigyoCode1 { get; set; }
        public string KigyoCode2 { get; set; }
        public string HojinBango { get; set; }
        public int SenpoTantosyaId { get; set; }
        public string SenpoTantosyaMei { get; set; }
        public string TantoBusyo { get; set; }
        public string Yakusyoku { get; set; }
        public string SenpoTantosyaKeisyo { get; set; }
        public string SenpoTantosyaTelNo { get; set; }
        public string SenpoTantosyaFaxNo { get; set; }
        public string KeitaiTelNo { get; set; }
        public string SenpoTantosyaMailAddress { get; set; }
        /// <summary>
        /// The five ShiresakiKubun strings default to the text "0", not to an empty string, so
        /// string.IsNullOrEmpty returns false for them on a new instance.
        /// </summary>
        public string ShiresakiKubun1 { get; set; }
        public string ShiresakiKubun2 { get; set; }
        public string ShiresakiKubun3 { get; set; }
        public string ShiresakiKubun4 { get; set; }
        public string ShiresakiKubun5 { get; set; }
        public string Syutantosya { get; set; }
        public string SyuBumon { get; set; }
        /// <summary>
        /// Each coded value is a pair: an internal enum-typed property that holds the value and a
        /// public Int16 property that exposes it. XmlSerializer already skips non-public members,
        /// so XmlIgnore here marks the Int16 property as the serialized form. Code in the same
        /// assembly can write the enum property directly and skip the setter's check.
        /// </summary>
        [XmlIgnore]
        internal RevOnOffType JissekiKanriEnum { get; set; }
        /// <summary>
        /// Reading returns the enum's numeric value narrowed to Int16. Writing accepts an Int16
        /// only if RevOnOffType defines a member with that exact number; otherwise the setter
        /// throws and the stored enum stays as it was.
        /// </summary>
        public Int16 JissekiKanri
        {
            // The cast is unchecked in the default C# context, so the Int16 form only round-trips
            // members whose values fit in -32768..32767. A member numbered 40000 would read back
            // as -25536.
            get { return (Int16)JissekiKanriEnum; }
            set
            {
                // The Int16 is widened to int because Enum.IsDefined compares the boxed value's
                // type with the enum's underlying type and throws ArgumentException on a mismatch,
                // so this check assumes RevOnOffType is int-based. Only exact member values pass:
                // if the enum defines 0 and 1, then 1 is stored while 2 or -1 throws. For a flags
                // enum, a combination that is not itself a named member is also rejected.
                if (Enum.IsDefined(typeof(RevOnOffType), (int)value))
                {
                    JissekiKanriEnum = (RevOnOffType)value;
                }
                else
                {
                    // The message reads "'value' is invalid as label", with the rejected number in
                    // quotes and the field's Japanese label as the second argument. Every coded
                    // setter below repeats this with its own label, which names the failing field
                    // in the text. When XmlSerializer.Deserialize is the caller, this exception
                    // arrives wrapped in an InvalidOperationException.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "実績管理"));
                }
            }
        }
        [XmlIgnore]
        internal ConversionTax ZeiKansanEnum { get; set; }
        /// <summary>
        /// The same pair pattern over ConversionTax. When several coded properties are assigned one
        /// after another, the first rejected number stops the sequence, and the properties assigned
        /// before it keep their new values.
        /// </summary>
        public Int16 ZeiKansan
        {
            get { return (Int16)ZeiKansanEnum; }
            set
            {
                if (Enum.IsDefined(typeof(ConversionTax), (int)value))
                {
                    ZeiKansanEnum = (ConversionTax)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税換算"));
                }
            }
        }
        /// <summary>
        /// Stored as given; unlike the coded values around it, string codes such as this one are
        /// not checked against any list.
        /// </summary>
        public string ShiharaisakiCode { get; set; }
        /// <summary>
        /// A plain Int16 with no validation, unlike the enum-backed Int16 properties around it, so
        /// any value from -32768 to 32767 is kept. The constructor default is 0.
        /// </summary>
        public Int16 ShiharaiShimebi { get; set; }
        /// <summary>
        /// Decimal values such as this one default to 0m and get no sign or scale check, so
        /// negative amounts are stored as given.
        /// </summary>
        public decimal KaikakekinZandaka { get; set; }
        public decimal MibaraikinZandaka { get; set; }
        [XmlIgnore]
        internal FractionRoundType KingakuHasuEnum { get; set; }
        /// <summary>
        /// Validation against FractionRoundType works on the raw number only. A negative Int16 such
        /// as -1 passes if and only if the enum declares a member equal to -1.
        /// </summary>
        public Int16 KingakuHasu
        {
            get { return (Int16)KingakuHasuEnum; }
            set
            {
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    KingakuHasuEnum = (FractionRoundType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "金額端数"));
                }
            }
        }
        [XmlIgnore]
        internal TaxRoundType SyohizeiHasuEnum { get; set; }
        /// <summary>
        /// TaxRoundType pair; the constructor default is (TaxRoundType)0.
        /// </summary>
        public Int16 SyohizeiHasu
        {
            get { return (Int16)SyohizeiHasuEnum; }
            set
            {
                if (Enum.IsDefined(typeof(TaxRoundType), (int)value))
                {
                    SyohizeiHasuEnum = (TaxRoundType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "消費税端数"));
                }
            }
        }
        [XmlIgnore]
        internal CalcTaxKan SyohizeiKeisanEnum { get; set; }
        /// <summary>
        /// The constructor default for this pair is (CalcTaxKan)2 rather than 0. It is written to
        /// the enum property directly, so a new instance reports 2 here without that number going
        /// through the setter's check.
        /// </summary>
        public Int16 SyohizeiKeisan
        {
            get { return (Int16)SyohizeiKeisanEnum; }
            set
            {
                if (Enum.IsDefined(typeof(CalcTaxKan), (int)value))
                {
                    SyohizeiKeisanEnum = (CalcTaxKan)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "消費税計算"));
                }
            }
        }
        [XmlIgnore]
        internal PaymentType ShiharaiSyubetsu1Enum { get; set; }
        /// <summary>
        /// ShiharaiSyubetsu1 and ShiharaiSyubetsu2 share PaymentType, so both accept exactly the
        /// same numbers and differ only in the label put into the error message. Both default to 0.
        /// </summary>
        public Int16 ShiharaiSyubetsu1
        {
            get { return (Int16)ShiharaiSyubetsu1Enum; }
            set
            {
                if (Enum.IsDefined(typeof(PaymentType), (int)value))
                {
                    ShiharaiSyubetsu1Enum = (PaymentType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "支払種別１"));
                }
            }
        }
        [XmlIgnore]
        internal PaymentType ShiharaiSyubetsu2Enum { get; set; }
        public Int16 ShiharaiSyubetsu2
        {
            get { return (Int16)ShiharaiSyubetsu2Enum; }
            set
            {
                if (Enum.IsDefined(typeof(PaymentType), (int)value))
                {
                    ShiharaiSyubetsu2Enum = (PaymentType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "支払種別２"));
                }
            }
        }
        /// <summary>
        /// A plain decimal between the coded payment values; it defaults to 0m and is not
        /// validated.
        /// </summary>
        public decimal SyubetsuKyokaigaku { get; set; }
        /// <summary>
        /// Another unvalidated Int16, like ShiharaiShimebi, defaulting to 0.
        /// </summary>
        public Int16 Shiharaibi { get; set; }
        [XmlIgnore]
        internal PaymentMethod ShiharaiHohoEnum { get; set; }
        /// <summary>
        /// Validated against PaymentMethod; the constructor default is (PaymentMethod)0.
        /// </summary>
        public Int16 ShiharaiHoho
        {
            get { return (Int16)ShiharaiHohoEnum; }
            set
            {
                if (Enum.IsDefined(typeof(PaymentMethod), (int)value))
                {
                    ShiharaiHohoEnum = (PaymentMethod)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "支払方法"));
                }
            }
        }
        /// <summary>
        /// A plain int defaulting to 0. The numbered groups further down repeat KinyuKikanId and
        /// ShitenId with suffixes 2 to 5, but KozaId has no numbered copies.
        /// </summary>
        public int KozaId { get; set; }
        /// <summary>
        /// This starts a group of twelve properties, from FurikomisakiMei through UserNo. The same
        /// twelve recur with suffixes 2, 3, 4 and 5, giving five groups that the constructor sets
        /// to equal defaults.
        /// </summary>
        public string FurikomisakiMei { get; set; }
        public string ShiresakiMeiKana { get; set; }
        public int KinyuKikanId { get; set; }
        public int ShitenId { get; set; }
        [XmlIgnore]
        internal DepositType YokinSyumokuEnum { get; set; }
        /// <summary>
        /// The default is (DepositType)1, not 0, set directly by the constructor. Through this
        /// setter, 1 is accepted only if DepositType defines it.
        /// </summary>
        public Int16 YokinSyumoku
        {
            get { return (Int16)YokinSyumokuEnum; }
            set
            {
                if (Enum.IsDefined(typeof(DepositType), (int)value))
                {
                    YokinSyumokuEnum = (DepositType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "預金種目"));
                }
            }
        }
        /// <summary>
        /// Defaults to the seven-character string "0000000". Nothing here enforces that length or
        /// keeps the value numeric once it is set.
        /// </summary>
        public string KozaBango { get; set; }
        [XmlIgnore]
        internal FeePaidType TesuryoFutanEnum { get; set; }
        /// <summary>
        /// FeePaidType pair, default 0. It recurs as TesuryoFutan2 to TesuryoFutan5 with the same
        /// check.
        /// </summary>
        public Int16 TesuryoFutan
        {
            get { return (Int16)TesuryoFutanEnum; }
            set
            {
                if (Enum.IsDefined(typeof(FeePaidType), (int)value))
                {
                    TesuryoFutanEnum = (FeePaidType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "手数料負担"));
                }
            }
        }
        public decimal TesuryoKyokaigaku { get; set; }
        [XmlIgnore]
        internal ClassificationFees TesuryoKubunEnum { get; set; }
        /// <summary>
        /// ClassificationFees pair. Its constructor default is 3 in this group and in groups 2 to
        /// 5, written directly so the setter's check is skipped.
        /// </summary>
        public Int16 TesuryoKubun
        {
            get { return (Int16)TesuryoKubunEnum; }
            set
            {
                if (Enum.IsDefined(typeof(ClassificationFees), (int)value))
                {
                    TesuryoKubunEnum = (ClassificationFees)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "手数料区分"));
                }
            }
        }
        public decimal TeigakuRyokin { get; set; }
        [XmlIgnore]
        internal RemittanceType SokinHohoEnum { get; set; }
        /// <summary>
        /// RemittanceType pair, default 0; the same enum backs SokinHoho2 to SokinHoho5.
        /// </summary>
        public Int16 SokinHoho
        {
            get { return (Int16)SokinHohoEnum; }
            set
            {
                if (Enum.IsDefined(typeof(RemittanceType), (int)value))
                {
                    SokinHohoEnum = (RemittanceType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "送金方法"));
                }
            }
        }
        /// <summary>
        /// The last member of the unnumbered group. The constructor sets it to string.Empty next to
        /// UserNo2 through UserNo5 rather than near the rest of its group.
        /// </summary>
        public string UserNo { get; set; }
        /// <summary>
        /// Comment is the only property in this class marked with AllowNewLine, so any handling
        /// keyed on that attribute applies to it and to no other string here.
        /// </summary>
        [AllowNewLine()]
        public string Comment { get; set; }
        [XmlIgnore]
        internal PermissionType ShiyoKubunEnum { get; set; }
        /// <summary>
        /// PermissionType pair; the constructor default is (PermissionType)0.
        /// </summary>
        public Int16 ShiyoKubun
        {
            get { return (Int16)ShiyoKubunEnum; }
            set
            {
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    ShiyoKubunEnum = (PermissionType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
            }
        }
        /// <summary>
        /// The Toroku and Kosin properties come in three parallel sets: unprefixed,
        /// Aitesaki-prefixed and SenpoTantosya-prefixed. Each set has a user int, a program string
        /// and a DateTime for both the Toroku and the Kosin side. The constructor sets the ints to
        /// 0, the strings to string.Empty and the dates to DateTime.Now.
        /// </summary>
        public int TorokuUser { get; set; }
        public string TorokuProgram { get; set; }
        /// <summary>
        /// DateTime.Now gives the local time at the moment the constructor runs. Each date property
        /// calls it separately, so two dates on one instance can differ by a few ticks. After
        /// XmlSerializer reads a record, any date element missing from the input keeps this
        /// construction time.
        /// </summary>
        public DateTime Torokubi { get; set; }
        public int KosinUser { get; set; }
        public string KosinProgram { get; set; }
        public DateTime Kosinbi { get; set; }
        /// <summary>
        /// The unprefixed Yobi set holds three each of Int16, Int32, decimal and string. All of
        /// them take any value and default to 0, 0m or string.Empty.
        /// </summary>
        public Int16 ShiresakiYobiShort1 { get; set; }
        public Int16 ShiresakiYobiShort2 { get; set; }
        public Int16 ShiresakiYobiShort3 { get; set; }
        public Int32 ShiresakiYobiInt1 { get; set; }
        public Int32 ShiresakiYobiInt2 { get; set; }
        public Int32 ShiresakiYobiInt3 { get; set; }
        public decimal ShiresakiYobiDecimal1 { get; set; }
        public decimal ShiresakiYobiDecimal2 { get; set; }
        public decimal ShiresakiYobiDecimal3 { get; set; }
        public string ShiresakiYobiString1 { get; set; }
        public string ShiresakiYobiString2 { get; set; }
        public string ShiresakiYobiString3 { get; set; }
        [XmlIgnore]
        internal OnOffType IsTmsflgEnum { get; set; }
        /// <summary>
        /// The five flag properties share OnOffType, so they accept the same numbers. The
        /// constructor sets IsRmsflg to 1 and the other four to 0.
        /// </summary>
        public Int16 IsTmsflg
        {
            get { return (Int16)IsTmsflgEnum; }
            set
            {
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    IsTmsflgEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "得意先フラグ"));
                }
            }
        }
        [XmlIgnore]
        internal OnOffType IsRmsflgEnum { get; set; }
        public Int16 IsRmsflg
        {
            get { return (Int16)IsRmsflgEnum; }
            set
            {
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    IsRmsflgEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "仕入先フラグ"));
                }
            }
        }
        [XmlIgnore]
        internal OnOffType IsXmsflgEnum { get; set; }
        public Int16 IsXmsflg
        {
            get { return (Int16)IsXmsflgEnum; }
            set
            {
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    IsXmsflgEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "出荷先フラグ"));
                }
            }
        }
        [XmlIgnore]
        internal OnOffType IsYmsflgEnum { get; set; }
        public Int16 IsYmsflg
        {
            get { return (Int16)IsYmsflgEnum; }
            set
            {
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    IsYmsflgEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "直送先フラグ"));
                }
            }
        }
        [XmlIgnore]
        internal OnOffType IsZeroflgEnum { get; set; }
        /// <summary>
        /// Validated against the same OnOffType as the other four flags; only the label in its
        /// error message differs.
        /// </summary>
        public Int16 IsZeroflg
        {
            get { return (Int16)IsZeroflgEnum; }
            set
            {
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    IsZeroflgEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "コード０フラグ"));
                }
            }
        }
        public int AitesakiTorokuUser { get; set; }
        public string AitesakiTorokuProgram { get; set; }
        public DateTime AitesakiTorokubi { get; set; }
        public int AitesakiKosinUser { get; set; }
        public string AitesakiKosinProgram { get; set; }
        public DateTime AitesakiKosinbi { get; set; }
        /// <summary>
        /// The Aitesaki and SenpoTantosya Yobi sets each hold one Int16, one Int32, one decimal and
        /// three strings, fewer than the unprefixed set. All default to zero or string.Empty.
        /// </summary>
        public Int16 AitesakiYobiShort1 { get; set; }
        public Int32 AitesakiYobiInt1 { get; set; }
        public decimal AitesakiYobiDecimal1 { get; set; }
        public string AitesakiYobiString1 { get; set; }
        public string AitesakiYobiString2 { get; set; }
        public string AitesakiYobiString3 { get; set; }
        public int SenpoTantosyaTorokuUser { get; set; }
        public string SenpoTantosyaTorokuProgram { get; set; }
        public DateTime SenpoTantosyaTorokubi { get; set; }
        public int SenpoTantosyaKosinUser { get; set; }
        public string SenpoTantosyaKosinProgram { get; set; }
        public DateTime SenpoTantosyaKosinbi { get; set; }
        public Int16 SenpoTantosyaYobiShort1 { get; set; }
        public Int32 SenpoTantosyaYobiInt1 { get; set; }
        public decimal SenpoTantosyaYobiDecimal1 { get; set; }
        public string SenpoTantosyaYobiString1 { get; set; }
        public string SenpoTantosyaYobiString2 { get; set; }
        public string SenpoTantosyaYobiString3 { get; set; }
        [XmlIgnore]
        internal IntDate SeisanKikanToIntDate { get; set; }
        /// <summary>
        /// The public form is an Int32, but the value is kept as IntDate. The two are converted
        /// through explicit casts defined on IntDate in both directions.
        /// </summary>
        public Int32 SeisanKikanTo
        {
            get { return (Int32)SeisanKikanToIntDate; }
            // Unlike the enum-backed setters, this one never throws. If
            // ValidateTool.ValidateIntDate rejects the converted value, the stored date becomes
            // IntDate.Empty and the input is discarded, so reading the property back is how a
            // caller learns the value was refused. The (IntDate)value conversion runs twice: once
            // for the check and once for the assignment.
            set { SeisanKikanToIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }
        /// <summary>
        /// These decimals default to 0m. ZandakaKosinbi below defaults to DateTime.Now like the
        /// Toroku and Kosin dates.
        /// </summary>
        public decimal ShiharaiZandaka { get; set; }
        public decimal SeisangoShiharai { get; set; }
        public decimal MiseisanShire { get; set; }
        public DateTime ZandakaKosinbi { get; set; }
        [XmlIgnore]
        internal HolidaySupportType KyujitsuTaioEnum { get; set; }
        /// <summary>
        /// HolidaySupportType pair with default 0. KyujitsuCalendarId below is a plain int that
        /// also defaults to 0.
        /// </summary>
        public Int16 KyujitsuTaio
        {
            get { return (Int16)KyujitsuTaioEnum; }
            set
            {
                if (Enum.IsDefined(typeof(HolidaySupportType), (int)value))
                {
                    KyujitsuTaioEnum = (HolidaySupportType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "休日対応"));
                }
            }
        }
        public int KyujitsuCalendarId { get; set; }
        /// <summary>
        /// Group 2 of the repeated twelve properties starts here. Its members, defaults and checks
        /// match the unnumbered group.
        /// </summary>
        public string FurikomisakiMei2 { get; set; }
        public string ShiresakiMeiKana2 { get; set; }
        public int KinyuKikanId2 { get; set; }
        public int ShitenId2 { get; set; }
        [XmlIgnore]
        internal DepositType YokinSyumoku2Enum { get; set; }
        public Int16 YokinSyumoku2
        {
            get { return (Int16)YokinSyumoku2Enum; }
            set
            {
                if (Enum.IsDefined(typeof(DepositType), (int)value))
                {
                    YokinSyumoku2Enum = (DepositType)value;
                }
                else
                {
                    // In the numbered groups, each error label ends in a full-width digit matching
                    // the property's suffix, so the message tells apart which group's copy was
                    // rejected.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "預金種目２"));
                }
            }
        }
        public string KozaBango2 { get; set; }
        [XmlIgnore]
        internal FeePaidType TesuryoFutan2Enum { get; set; }
        public Int16 TesuryoFutan2
        {
            get { return (Int16)TesuryoFutan2Enum; }
            set
            {
                if (Enum.IsDefined(typeof(FeePaidType), (int)value))
                {
                    TesuryoFutan2Enum = (FeePaidType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "手数料負担２"));
                }
            }
        }
        public decimal TesuryoKyokaigaku2 { get; set; }
        [XmlIgnore]
        internal ClassificationFees TesuryoKubun2Enum { get; set; }
        public Int16 TesuryoKubun2
        {
            get { return (Int16)TesuryoKubun2Enum; }
            set
            {
                if (Enum.IsDefined(typeof(ClassificationFees), (int)value))
                {
                    TesuryoKubun2Enum = (ClassificationFees)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "手数料区分２"));
                }
            }
        }
        public decimal TeigakuRyokin2 { get; set; }
        [XmlIgnore]
        internal RemittanceType SokinHoho2Enum { get; set; }
        public Int16 SokinHoho2
        {
            get { return (Int16)SokinHoho2Enum; }
            set
            {
                if (Enum.IsDefined(typeof(RemittanceType), (int)value))
                {
                    SokinHoho2Enum = (RemittanceType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "送金方法２"));
                }
            }
        }
        public string UserNo2 { get; set; }
        /// <summary>
        /// Group 3 starts here, with the same members, defaults and checks as groups 1 and 2.
        /// </summary>
        public string FurikomisakiMei3 { get; set; }
        public string ShiresakiMeiKana3 { get; set; }
        public int KinyuKikanId3 { get; set; }
        public int ShitenId3 { get; set; }
        [XmlIgnore]
        internal DepositType YokinSyumoku3Enum { get; set; }
        public Int16 YokinSyumoku3
        {
            get { return (Int16)YokinSyumoku3Enum; }
            set
            {
                if (Enum.IsDefined(typeof(DepositType), (int)value))
                {
                    YokinSyumoku3Enum = (DepositType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "預金種目３"));
                }
            }
        }
        public string KozaBango3 { get; set; }
        [XmlIgnore]
        internal FeePaidType TesuryoFutan3Enum { get; set; }
        public Int16 TesuryoFutan3
        {
            get { return (Int16)TesuryoFutan3Enum; }
            set
            {
                if (Enum.IsDefined(typeof(FeePaidType), (int)value))
                {
                    TesuryoFutan3Enum = (FeePaidType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "手数料負担３"));
                }
            }
        }
        public decimal TesuryoKyokaigaku3 { get; set; }
        [XmlIgnore]
        internal ClassificationFees TesuryoKubun3Enum { get; set; }
        public Int16 TesuryoKubun3
        {
            get { return (Int16)TesuryoKubun3Enum; }
            set
            {
                if (Enum.IsDefined(typeof(ClassificationFees), (int)value))
                {
                    TesuryoKubun3Enum = (ClassificationFees)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "手数料区分３"));
                }
            }
        }
        public decimal TeigakuRyokin3 { get; set; }
        [XmlIgnore]
        internal RemittanceType SokinHoho3Enum { get; set; }
        public Int16 SokinHoho3
        {
            get { return (Int16)SokinHoho3Enum; }
            set
            {
                if (Enum.IsDefined(typeof(RemittanceType), (int)value))
                {
                    SokinHoho3Enum = (RemittanceType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "送金方法３"));
                }
            }
        }
        public string UserNo3 { get; set; }
        /// <summary>
        /// Group 4 starts here, mirroring the earlier groups.
        /// </summary>
        public string FurikomisakiMei4 { get; set; }
        public string ShiresakiMeiKana4 { get; set; }
        public int KinyuKikanId4 { get; set; }
        public int ShitenId4 { get; set; }
        [XmlIgnore]
        internal DepositType YokinSyumoku4Enum { get; set; }
        public Int16 YokinSyumoku4
        {
            get { return (Int16)YokinSyumoku4Enum; }
            set
            {
                if (Enum.IsDefined(typeof(DepositType), (int)value))
                {
                    YokinSyumoku4Enum = (DepositType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "預金種目４"));
                }
            }
        }
        public string KozaBango4 { get; set; }
        [XmlIgnore]
        internal FeePaidType TesuryoFutan4Enum { get; set; }
        public Int16 TesuryoFutan4
        {
            get { return (Int16)TesuryoFutan4Enum; }
            set
            {
                if (Enum.IsDefined(typeof(FeePaidType), (int)value))
                {
                    TesuryoFutan4Enum = (FeePaidType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "手数料負担４"));
                }
            }
        }
        public decimal TesuryoKyokaigaku4 { get; set; }
        [XmlIgnore]
        internal ClassificationFees TesuryoKubun4Enum { get; set; }
        public Int16 TesuryoKubun4
        {
            get { return (Int16)TesuryoKubun4Enum; }
            set
            {
                if (Enum.IsDefined(typeof(ClassificationFees), (int)value))
                {
                    TesuryoKubun4Enum = (ClassificationFees)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "手数料区分４"));
                }
            }
        }
        public decimal TeigakuRyokin4 { get; set; }
        [XmlIgnore]
        internal RemittanceType SokinHoho4Enum { get; set; }
        public Int16 SokinHoho4
        {
            get { return (Int16)SokinHoho4Enum; }
            set
            {
                if (Enum.IsDefined(typeof(RemittanceType), (int)value))
                {
                    SokinHoho4Enum = (RemittanceType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "送金方法４"));
                }
            }
        }
        public string UserNo4 { get; set; }
        /// <summary>
        /// Group 5, the last copy of the repeated twelve properties, starts here.
        /// </summary>
        public string FurikomisakiMei5 { get; set; }
        public string ShiresakiMeiKana5 { get; set; }
        public int KinyuKikanId5 { get; set; }
        public int ShitenId5 { get; set; }
        [XmlIgnore]
        internal DepositType YokinSyumoku5Enum { get; set; }
        public Int16 YokinSyumoku5
        {
            get { return (Int16)YokinSyumoku5Enum; }
            set
            {
                if (Enum.IsDefined(typeof(DepositType), (int)value))
                {
                    YokinSyumoku5Enum = (DepositType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "預金種目５"));
                }
            }
        }
        public string KozaBango5 { get; set; }
        [XmlIgnore]
        internal FeePaidType TesuryoFutan5Enum { get; set; }
        public Int16 TesuryoFutan5
        {
            get { return (Int16)TesuryoFutan5Enum; }
            set
            {
                if (Enum.IsDefined(typeof(FeePaidType), (int)value))
                {
                    TesuryoFutan5Enum = (FeePaidType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "手数料負担５"));
                }
            }
        }
        public decimal TesuryoKyokaigaku5 { get; set; }
        [XmlIgnore]
        internal ClassificationFees TesuryoKubun5Enum { get; set; }
        public Int16 TesuryoKubun5
        {
            get { return (Int16)TesuryoKubun5Enum; }
            set
            {
                if (Enum.IsDefined(typeof(ClassificationFees), (int)value))
                {
                    TesuryoKubun5Enum = (ClassificationFees)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "手数料区分５"));
                }
            }
        }
        public decimal TeigakuRyokin5 { get; set; }
        [XmlIgnore]
        internal RemittanceType SokinHoho5Enum { get; set; }
        public Int16 SokinHoho5
        {
            get { return (Int16)SokinHoho5Enum; }
            set
            {
                if (Enum.IsDefined(typeof(RemittanceType), (int)value))
                {
                    SokinHoho5Enum = (RemittanceType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "送金方法５"));
                }
            }
        }
        /// <summary>
        /// Last property of group 5; the constructor sets it to string.Empty together with the
        /// other UserNo properties.
        /// </summary>
        public string UserNo5 { get; set; }

        /// <summary>
        /// This public parameterless constructor is the one XmlSerializer calls before it assigns
        /// the properties found in the input. The base BusinessEntityBase constructor runs
        /// implicitly first. Coded defaults are written through the internal enum properties using
        /// casts from literal numbers, so no Int16 setter runs and no TormetoIntegratedException
        /// can come from here.
        /// </summary>
        public BEMasterRms()
        {
            // BEVersion is the first default set. A deserialized record overwrites it only if the
            // input carries a value for it.
            BEVersion = 1;
            ShiresakiCode = string.Empty;
            AitesakiId = 0;
            ShiresakiMei1 = string.Empty;
            ShiresakiMei2 = string.Empty;
            AitesakiKeisyo = string.Empty;
            KanaSakuin = string.Empty;
            YubinBango = string.Empty;
            Jyusyo1 = string.Empty;
            Jyusyo2 = string.Empty;
            AitesakiTelNo = string.Empty;
            AitesakiFaxNo = string.Empty;
            AitesakiMailAddress = string.Empty;
            KigyoCode1 = string.Empty;
            KigyoCode2 = string.Empty;
            HojinBango = string.Empty;
            SenpoTantosyaId = 0;
            SenpoTantosyaMei = string.Empty;
            TantoBusyo = string.Empty;
            Yakusyoku = string.Empty;
            SenpoTantosyaKeisyo = string.Empty;
            SenpoTantosyaTelNo = string.Empty;
            SenpoTantosyaFaxNo = string.Empty;
            KeitaiTelNo = string.Empty;
            SenpoTantosyaMailAddress = string.Empty;
            // Literal "0" strings, not string.Empty, for all five ShiresakiKubun properties.
            ShiresakiKubun1 = "0";
            ShiresakiKubun2 = "0";
            ShiresakiKubun3 = "0";
            ShiresakiKubun4 = "0";
            ShiresakiKubun5 = "0";
            Syutantosya = string.Empty;
            SyuBumon = string.Empty;
            // Casting a literal to an enum, as in (RevOnOffType)0, compiles whether or not the
            // enum names that number. These defaults therefore depend on the enum definitions
            // matching, not on any IsDefined check.
            JissekiKanriEnum = (RevOnOffType)0;
            ZeiKansanEnum = (ConversionTax)0;
            ShiharaisakiCode = string.Empty;
            ShiharaiShimebi = 0;
            KaikakekinZandaka = 0m;
            MibaraikinZandaka = 0m;
            KingakuHasuEnum = (FractionRoundType)0;
            SyohizeiHasuEnum = (TaxRoundType)0;
            // The only one of the calculation and rounding defaults that is not 0. The getter
            // reads it back as 2.
            SyohizeiKeisanEnum = (CalcTaxKan)2;
            ShiharaiSyubetsu1Enum = (PaymentType)0;
            ShiharaiSyubetsu2Enum = (PaymentType)0;
            SyubetsuKyokaigaku = 0m;
            Shiharaibi = 0;
            ShiharaiHohoEnum = (PaymentMethod)0;
            KozaId = 0;
            ShiresakiMeiKana = string.Empty;
            KinyuKikanId = 0;
            ShitenId = 0;
            // DepositType defaults are 1 in every group; see also the four assignments for groups
            // 2 to 5 further down.
            YokinSyumokuEnum = (DepositType)1;
            // Written as a literal here. Groups 2 to 5 build the same "0000000" text with PadLeft
            // further down.
            KozaBango = "0000000";
            TesuryoFutanEnum = (FeePaidType)0;
            TesuryoKyokaigaku = 0m;
            // ClassificationFees starts at 3 for group 1; groups 2 to 5 get the same value below.
            TesuryoKubunEnum = (ClassificationFees)3;
            TeigakuRyokin = 0m;
            SokinHohoEnum = (RemittanceType)0;
            Comment = string.Empty;
            ShiyoKubunEnum = (PermissionType)0;
            TorokuUser = 0;
            TorokuProgram = string.Empty;
            // Each DateTime.Now assignment reads the clock again, so Torokubi and Kosinbi may
            // differ slightly even on the same instance.
            Torokubi = DateTime.Now;
            KosinUser = 0;
            KosinProgram = string.Empty;
            Kosinbi = DateTime.Now;
            ShiresakiYobiShort1 = 0;
            ShiresakiYobiShort2 = 0;
            ShiresakiYobiShort3 = 0;
            ShiresakiYobiInt1 = 0;
            ShiresakiYobiInt2 = 0;
            ShiresakiYobiInt3 = 0;
            ShiresakiYobiDecimal1 = 0m;
            ShiresakiYobiDecimal2 = 0m;
            ShiresakiYobiDecimal3 = 0m;
            ShiresakiYobiString1 = string.Empty;
            ShiresakiYobiString2 = string.Empty;
            ShiresakiYobiString3 = string.Empty;
            IsTmsflgEnum = (OnOffType)0;
            // The one flag that starts at 1; IsTmsflg, IsXmsflg, IsYmsflg and IsZeroflg start at
            // 0.
            IsRmsflgEnum = (OnOffType)1;
            IsXmsflgEnum = (OnOffType)0;
            IsYmsflgEnum = (OnOffType)0;
            IsZeroflgEnum = (OnOffType)0;
            AitesakiTorokuUser = 0;
            AitesakiTorokuProgram = string.Empty;
            AitesakiTorokubi = DateTime.Now;
            AitesakiKosinUser = 0;
            AitesakiKosinProgram = string.Empty;
            AitesakiKosinbi = DateTime.Now;
            AitesakiYobiShort1 = 0;
            AitesakiYobiInt1 = 0;
            AitesakiYobiDecimal1 = 0m;
            AitesakiYobiString1 = string.Empty;
            AitesakiYobiString2 = string.Empty;
            AitesakiYobiString3 = string.Empty;
            SenpoTantosyaTorokuUser = 0;
            SenpoTantosyaTorokuProgram = string.Empty;
            SenpoTantosyaTorokubi = DateTime.Now;
            SenpoTantosyaKosinUser = 0;
            SenpoTantosyaKosinProgram = string.Empty;
            SenpoTantosyaKosinbi = DateTime.Now;
            SenpoTantosyaYobiShort1 = 0;
            SenpoTantosyaYobiInt1 = 0;
            SenpoTantosyaYobiDecimal1 = 0m;
            SenpoTantosyaYobiString1 = string.Empty;
            SenpoTantosyaYobiString2 = string.Empty;
            SenpoTantosyaYobiString3 = string.Empty;
            // The stored date starts as IntDate.Empty, so SeisanKikanTo reads back whatever Int32
            // the IntDate conversion yields for that empty value until a valid date is assigned.
            SeisanKikanToIntDate = IntDate.Empty;
            ShiharaiZandaka = 0m;
            SeisangoShiharai = 0m;
            MiseisanShire = 0m;
            ZandakaKosinbi = DateTime.Now;
            KyujitsuTaioEnum = (HolidaySupportType)0;
            KyujitsuCalendarId = 0;
            // The UserNo properties of all five groups are assigned together here rather than
            // inside their groups; the ordering has no effect because every assignment is
            // independent.
            UserNo = string.Empty;
            UserNo2 = string.Empty;
            UserNo3 = string.Empty;
            UserNo4 = string.Empty;
            UserNo5 = string.Empty;
            FurikomisakiMei = string.Empty;
            FurikomisakiMei2 = string.Empty;
            FurikomisakiMei3 = string.Empty;
            FurikomisakiMei4 = string.Empty;
            FurikomisakiMei5 = string.Empty;
            ShiresakiMeiKana2 = string.Empty;
            ShiresakiMeiKana3 = string.Empty;
            ShiresakiMeiKana4 = string.Empty;
            ShiresakiMeiKana5 = string.Empty;
            KinyuKikanId2 = 0;
            KinyuKikanId3 = 0;
            KinyuKikanId4 = 0;
            KinyuKikanId5 = 0;
            ShitenId2 = 0;
            ShitenId3 = 0;
            ShitenId4 = 0;
            ShitenId5 = 0;
            // Groups 2 to 5 take the same DepositType default of 1 as group 1.
            YokinSyumoku2Enum = (DepositType)1;
            YokinSyumoku3Enum = (DepositType)1;
            YokinSyumoku4Enum = (DepositType)1;
            YokinSyumoku5Enum = (DepositType)1;
            // string.Empty.PadLeft(7, '0') pads a zero-length string to "0000000", the same text
            // as the literal given to KozaBango. All five groups therefore start with equal
            // KozaBango values.
            KozaBango2 = string.Empty.PadLeft(7, '0');
            KozaBango3 = string.Empty.PadLeft(7, '0');
            KozaBango4 = string.Empty.PadLeft(7, '0');
            KozaBango5 = string.Empty.PadLeft(7, '0');
            TesuryoFutan2Enum = (FeePaidType)0;
            TesuryoFutan3Enum = (FeePaidType)0;
            TesuryoFutan4Enum = (FeePaidType)0;
            TesuryoFutan5Enum = (FeePaidType)0;
            TesuryoKyokaigaku2 = 0m;
            TesuryoKyokaigaku3 = 0m;
            TesuryoKyokaigaku4 = 0m;
            TesuryoKyokaigaku5 = 0m;
            // ClassificationFees default of 3 for groups 2 to 5, matching group 1.
            TesuryoKubun2Enum = (ClassificationFees)3;
            TesuryoKubun3Enum = (ClassificationFees)3;
            TesuryoKubun4Enum = (ClassificationFees)3;
            TesuryoKubun5Enum = (ClassificationFees)3;
            TeigakuRyokin2 = 0m;
            TeigakuRyokin3 = 0m;
            TeigakuRyokin4 = 0m;
            TeigakuRyokin5 = 0m;
            // The RemittanceType defaults for groups 2 to 5 are 0, matching group 1. These are the
            // constructor's final assignments.
            SokinHoho2Enum = (RemittanceType)0;
            SokinHoho3Enum = (RemittanceType)0;
            SokinHoho4Enum = (RemittanceType)0;
            SokinHoho5Enum = (RemittanceType)0;
        }
    }
}
