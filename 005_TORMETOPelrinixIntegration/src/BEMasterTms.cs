/*
 * Holds one master record as a flat set of public properties that XML serialization reads and
 * writes, and checks coded values on the way in. Each coded field pairs an internal enum property
 * marked XmlIgnore with a public short property. The short getter casts the stored enum. The short
 * setter accepts only numbers that name a member of that enum, and otherwise throws
 * TormetoIntegratedException with a message built from ERR_CONVERT. SeikyuKikanTo pairs an int
 * with IntDate the same way, but swaps a rejected value for IntDate.Empty instead of throwing. The
 * constructor sets BEVersion to 1 and a default for every property, writing the enum twins
 * directly so no check runs.
 */
using System;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// △得意先マスタエンティティクラス
    /// </summary>
    [Serializable]
    public class BEMasterTms : BusinessEntityBase
    {
        #region Property variables and their initial values.
        /// <summary>
        /// <para>△バージョンの初期値 = 1</para>
        /// </summary>
        private const int BE_VERSION_DEFAULT = 1;

        /// <summary>
        /// <para>△変換エラーメッセージの書式</para>
        /// </summary>
        private const string ERR_CONVERT = "'{0}'は{1}として無効です。";
        #endregion

        #region Properties
        /// <summary>
        /// <para>△バージョン を取得/設定します。</para>
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// <para>△得意先コード を取得/設定します。</para>
        /// </summary>
        public string TokuisakiCode { get; set; }

        /// <summary>
        /// <para>△相手先ID を取得/設定します。</para>
        /// </summary>
        public int AitesakiId { get; set; }

        /// <summary>
        /// <para>△得意先名１ を取得/設定します。</para>
        /// </summary>
        public string TokuisakiMei1 { get; set; }

        /// <summary>
        /// <para>△得意先名２ を取得/設定します。</para>
        /// </summary>
        public string TokuisakiMei2 { get; set; }

        /// <summary>
        /// <para>△相手先敬称 を取得/設定します。</para>
        /// </summary>
        public string AitesakiKeisyo { get; set; }

        /// <summary>
        /// <para>△カナ索引 を取得/設定します。</para>
        /// </summary>
        public string KanaSakuin { get; set; }

        /// <summary>
        /// <para>△郵便番号 を取得/設定します。</para>
        /// </summary>
        public string YubinBango { get; set; }

        /// <summary>
        /// <para>△住所１ を取得/設定します。</para>
        /// </summary>
        public string Jyusyo1 { get; set; }

        /// <summary>
        /// <para>△住所２ を取得/設定します。</para>
        /// </summary>
        public string Jyusyo2 { get; set; }

        /// <summary>
        /// <para>△相手先ＴＥＬ を取得/設定します。</para>
        /// </summary>
        public string AitesakiTelNo { get; set; }

        /// <summary>
        /// <para>△相手先ＦＡＸ を取得/設定します。</para>
        /// </summary>
        public string AitesakiFaxNo { get; set; }

        /// <summary>
        /// <para>△相手先ＭＡＩＬアドレス を取得/設定します。</para>
        /// </summary>
        public string AitesakiMailAddress { get; set; }

        /// <summary>
        /// <para>△企業コード１ を取得/設定します。</para>
        /// </summary>
        public string KigyoCode1 { get; set; }

        /// <summary>
        /// <para>△企業コード２ を取得/設定します。</para>
        /// </summary>
        public string KigyoCode2 { get; set; }

        /// <summary>
        /// <para>△法人番号 を取得/設定します。</para>
        /// </summary>
        public string HojinBango { get; set; }

        /// <summary>
        /// <para>△先方担当者ID を取得/設定します。</para>
        /// </summary>
        public int SenpoTantosyaId { get; set; }

        /// <summary>
        /// <para>△先方担当者名 を取得/設定します。</para>
        /// </summary>
        public string SenpoTantosyaMei { get; set; }

        /// <summary>
        /// <para>△担当部署 を取得/設定します。</para>
        /// </summary>
        public string TantoBusyo { get; set; }

        /// <summary>
        /// <para>△役職 を取得/設定します。</para>
        /// </summary>
        public string Yakusyoku { get; set; }

        /// <summary>
        /// <para>△先方担当者敬称 を取得/設定します。</para>
        /// </summary>
        public string SenpoTantosyaKeisyo { get; set; }

        /// <summary>
        /// <para>△先方担当者TEL を取得/設定します。</para>
        /// </summary>
        public string SenpoTantosyaTelNo { get; set; }

        /// <summary>
        /// <para>△先方担当者FAX を取得/設定します。</para>
        /// </summary>
        public string SenpoTantosyaFaxNo { get; set; }

        /// <summary>
        /// <para>△携帯TEL を取得/設定します。</para>
        /// </summary>
        public string KeitaiTelNo { get; set; }

        /// <summary>
        /// <para>△先方担当者MAIL を取得/設定します。</para>
        /// </summary>
        public string SenpoTantosyaMailAddress { get; set; }

        /// <summary>
        /// <para>△得意先区分１ を取得/設定します。</para>
        /// </summary>
        public string TokuisakiKubun1 { get; set; }

        /// <summary>
        /// <para>△得意先区分２ を取得/設定します。</para>
        /// </summary>
        public string TokuisakiKubun2 { get; set; }

        /// <summary>
        /// <para>△得意先区分３ を取得/設定します。</para>
        /// </summary>
        public string TokuisakiKubun3 { get; set; }

        /// <summary>
        /// <para>△得意先区分４ を取得/設定します。</para>
        /// </summary>
        public string TokuisakiKubun4 { get; set; }

        /// <summary>
        /// <para>△得意先区分５ を取得/設定します。</para>
        /// </summary>
        public string TokuisakiKubun5 { get; set; }

        /// <summary>
        /// <para>△主担当者 を取得/設定します。</para>
        /// </summary>
        public string Syutantosya { get; set; }

        /// <summary>
        /// <para>△主部門 を取得/設定します。</para>
        /// </summary>
        public string SyuBumon { get; set; }

        /// <summary>
        /// <para>△適用売価Noを表す値をRetailNo型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal RetailNo TekiyoBaikaNoEnum { get; set; }
        /// <summary>
        /// <para>△適用売価No を取得/設定します。</para>
        /// </summary>
        public short TekiyoBaikaNo
        {
            // XmlSerializer handles only public members, and the enum twin is internal and also
            // marked XmlIgnore, so this short is the only form of the field that appears in XML.
            // It is recomputed from TekiyoBaikaNoEnum on every read, so there is no second copy
            // that could drift from the enum. A new instance reads back (short)RetailNo.Baika1.
            get { return (short)this.TekiyoBaikaNoEnum; }
            // Only writes through this short property are checked. Code in the same assembly can
            // assign TekiyoBaikaNoEnum directly and skip the check, as the constructor does.
            set
            {
                // Enum.IsDefined gets the value widened to int and succeeds only if RetailNo has a
                // named member with exactly that number. Any other number fails, including a
                // negative one or a combination of members that has no name of its own.
                if (Enum.IsDefined(typeof(RetailNo), (int)value) == true)
                {
                    // The enum is assigned only after the check passes, so a rejected value leaves
                    // the property holding whatever it held before the call.
                    this.TekiyoBaikaNoEnum = (RetailNo)value;
                }
                else
                {
                    // The message is ERR_CONVERT filled with the raw number and the field label.
                    // For a rejected 9 it reads '9'は適用売価Noとして無効です。. Where XmlSerializer reads this
                    // type, the deserializer writes through this setter, so a bad number in
                    // incoming XML fails during deserialization, with XmlSerializer wrapping this
                    // exception in an InvalidOperationException.
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "適用売価No"));
                }
            }
        }

        /// <summary>
        /// <para>△掛率 を取得/設定します。</para>
        /// </summary>
        public short Kakeritsu { get; set; }

        /// <summary>
        /// <para>△実績管理を表す値をRevOnOffType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal RevOnOffType JissekiKanriEnum { get; set; }
        /// <summary>
        /// <para>△実績管理 を取得/設定します。</para>
        /// </summary>
        public short JissekiKanri
        {
            // JissekiKanri and UriagebiInji both map onto RevOnOffType, so they accept exactly the
            // same numbers. The constructor starts both at RevOnOffType.On, so a new instance
            // reads back (short)RevOnOffType.On here.
            get { return (short)this.JissekiKanriEnum; }
            set
            {
                // This is the same member check as TekiyoBaikaNo, made against RevOnOffType. The
                // numbers it accepts are decided entirely by that enum's members.
                if (Enum.IsDefined(typeof(RevOnOffType), (int)value) == true)
                {
                    this.JissekiKanriEnum = (RevOnOffType)value;
                }
                else
                {
                    // The label 実績管理 in the message is what tells a caller which of the two
                    // RevOnOffType fields refused the value, because the check itself is identical
                    // for both.
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "実績管理"));
                }
            }
        }

        /// <summary>
        /// <para>△売上日印字を表す値をRevOnOffType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal RevOnOffType UriagebiInjiEnum { get; set; }
        /// <summary>
        /// <para>△売上日印字 を取得/設定します。</para>
        /// </summary>
        public short UriagebiInji
        {
            // This getter is derived from UriagebiInjiEnum in the same way as JissekiKanri, with
            // the same default of RevOnOffType.On.
            get { return (short)this.UriagebiInjiEnum; }
            set
            {
                if (Enum.IsDefined(typeof(RevOnOffType), (int)value) == true)
                {
                    // The assignment is skipped when the check fails, so UriagebiInjiEnum keeps
                    // its old value when the exception below is raised.
                    this.UriagebiInjiEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "売上日印字"));
                }
            }
        }

        /// <summary>
        /// <para>△税換算を表す値をConversionTax型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal ConversionTax ZeiKansanEnum { get; set; }
        /// <summary>
        /// <para>△税換算 を取得/設定します。</para>
        /// </summary>
        public short ZeiKansan
        {
            // ZeiKansan and UritankaKansan are checked against two different enums, ConversionTax
            // and ConversionSale. A number accepted by one is therefore not automatically valid
            // for the other, although both start at a member named NotConvert.
            get { return (short)this.ZeiKansanEnum; }
            set
            {
                // ConversionTax alone decides which numbers pass here.
                if (Enum.IsDefined(typeof(ConversionTax), (int)value) == true)
                {
                    this.ZeiKansanEnum = (ConversionTax)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "税換算"));
                }
            }
        }

        /// <summary>
        /// <para>△売単価換算を表す値をConversionSale型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal ConversionSale UritankaKansanEnum { get; set; }
        /// <summary>
        /// <para>△売単価換算 を取得/設定します。</para>
        /// </summary>
        public short UritankaKansan
        {
            get { return (short)this.UritankaKansanEnum; }
            set
            {
                // The check uses ConversionSale, not ConversionTax. A member named NotConvert
                // exists in both, but a given number is only accepted if ConversionSale itself
                // defines it.
                if (Enum.IsDefined(typeof(ConversionSale), (int)value) == true)
                {
                    this.UritankaKansanEnum = (ConversionSale)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "売単価換算"));
                }
            }
        }

        /// <summary>
        /// <para>△納品書様 を取得/設定します。</para>
        /// </summary>
        public short NohinsyoYoshi { get; set; }

        /// <summary>
        /// <para>△納品書社名を表す値をCompNameType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal CompNameType NohinsyoSyameiEnum { get; set; }
        /// <summary>
        /// <para>△納品書社名 を取得/設定します。</para>
        /// </summary>
        public short NohinsyoSyamei
        {
            // NohinsyoSyamei and SeikyusyoSyamei share CompNameType and both start at
            // CompNameType.NotInclude. By contrast, the neighbouring NohinsyoYoshi and
            // SeikyusyoYoshi are plain short properties with no check at all.
            get { return (short)this.NohinsyoSyameiEnum; }
            set
            {
                // A value that fails here throws before assignment, leaving NohinsyoSyameiEnum at
                // its previous member.
                if (Enum.IsDefined(typeof(CompNameType), (int)value) == true)
                {
                    this.NohinsyoSyameiEnum = (CompNameType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "納品書社名"));
                }
            }
        }

        /// <summary>
        /// <para>△支店コード を取得/設定します。</para>
        /// </summary>
        public string SyatenCode { get; set; }

        /// <summary>
        /// <para>△分類コード を取得/設定します。</para>
        /// </summary>
        public string BunruiCode { get; set; }

        /// <summary>
        /// <para>△伝票区分 を取得/設定します。</para>
        /// </summary>
        public string DenpyoKubun { get; set; }

        /// <summary>
        /// <para>△取引先グループコード を取得/設定します。</para>
        /// </summary>
        public string StoreTorihikisakiCode { get; set; }

        /// <summary>
        /// <para>△請求先コード を取得/設定します。</para>
        /// </summary>
        public string SeikyusakiCode { get; set; }

        /// <summary>
        /// <para>△請求締日 を取得/設定します。</para>
        /// </summary>
        public short SeikyuShimebi { get; set; }

        /// <summary>
        /// <para>△与信限度額 を取得/設定します。</para>
        /// </summary>
        public decimal YoshinGendogaku { get; set; }

        /// <summary>
        /// <para>△売掛金残高 を取得/設定します。</para>
        /// </summary>
        public decimal UrikakekinZandaka { get; set; }

        /// <summary>
        /// <para>△金額端数を表す値をFractionRoundType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal FractionRoundType KingakuHasuEnum { get; set; }
        /// <summary>
        /// <para>△金額端数 を取得/設定します。</para>
        /// </summary>
        public short KingakuHasu
        {
            // KingakuHasu is checked against FractionRoundType and SyohizeiHasu against
            // TaxRoundType. Both default to a member named RoundDown, but each setter consults
            // only its own enum, so their accepted ranges can differ.
            get { return (short)this.KingakuHasuEnum; }
            set
            {
                // FractionRoundType is the sole source of valid numbers here. Changing that enum's
                // members changes what incoming data this property accepts.
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value) == true)
                {
                    this.KingakuHasuEnum = (FractionRoundType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "金額端数"));
                }
            }
        }

        /// <summary>
        /// <para>△消費税端数を表す値をTaxRoundType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal TaxRoundType SyohizeiHasuEnum { get; set; }
        /// <summary>
        /// <para>△消費税端数 を取得/設定します。</para>
        /// </summary>
        public short SyohizeiHasu
        {
            get { return (short)this.SyohizeiHasuEnum; }
            set
            {
                // This checks TaxRoundType, the enum held by SyohizeiHasuEnum, and is independent
                // of the KingakuHasu check above.
                if (Enum.IsDefined(typeof(TaxRoundType), (int)value) == true)
                {
                    this.SyohizeiHasuEnum = (TaxRoundType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "消費税端数"));
                }
            }
        }

        /// <summary>
        /// <para>△消費税通知を表す値をCalcTaxKon型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal CalcTaxPelrinix SyohizeiTsuchiEnum { get; set; }
        /// <summary>
        /// <para>△消費税通知 を取得/設定します。</para>
        /// </summary>
        public short SyohizeiTsuchi
        {
            // The value is stored as CalcTaxPelrinix, and a new instance reads back
            // (short)CalcTaxPelrinix.NotNotice.
            get { return (short)this.SyohizeiTsuchiEnum; }
            set
            {
                // Validated against CalcTaxPelrinix.
                if (Enum.IsDefined(typeof(CalcTaxPelrinix), (int)value) == true)
                {
                    this.SyohizeiTsuchiEnum = (CalcTaxPelrinix)value;
                }
                else
                {
                    // The exception carries the label 消費税通知, so a refused value can be traced to
                    // this field.
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "消費税通知"));
                }
            }
        }

        /// <summary>
        /// <para>△請求書様 を取得/設定します。</para>
        /// </summary>
        public short SeikyusyoYoshi { get; set; }

        /// <summary>
        /// <para>△請求書社名を表す値をCompNameType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal CompNameType SeikyusyoSyameiEnum { get; set; }
        /// <summary>
        /// <para>△請求書社名 を取得/設定します。</para>
        /// </summary>
        public short SeikyusyoSyamei
        {
            // This property shares CompNameType with NohinsyoSyamei, and a new instance reads back
            // (short)CompNameType.NotInclude here as well.
            get { return (short)this.SeikyusyoSyameiEnum; }
            set
            {
                if (Enum.IsDefined(typeof(CompNameType), (int)value) == true)
                {
                    this.SeikyusyoSyameiEnum = (CompNameType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "請求書社名"));
                }
            }
        }

        /// <summary>
        /// <para>△回収種別１を表す値をPaymentType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal PaymentType KaisyuSyubetsu1Enum { get; set; }
        /// <summary>
        /// <para>△回収種別１ を取得/設定します。</para>
        /// </summary>
        public short KaisyuSyubetsu1
        {
            // KaisyuSyubetsu1 and KaisyuSyubetsu2 check against the same PaymentType enum and both
            // start at PaymentType.Cash. KaisyuHoho uses a different enum, PaymentMethod, even
            // though its default member is also named Cash.
            get { return (short)this.KaisyuSyubetsu1Enum; }
            set
            {
                if (Enum.IsDefined(typeof(PaymentType), (int)value) == true)
                {
                    this.KaisyuSyubetsu1Enum = (PaymentType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "回収種別１"));
                }
            }
        }

        /// <summary>
        /// <para>△回収種別２を表す値をPaymentType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal PaymentType KaisyuSyubetsu2Enum { get; set; }
        /// <summary>
        /// <para>△回収種別２ を取得/設定します。</para>
        /// </summary>
        public short KaisyuSyubetsu2
        {
            // This getter is derived from KaisyuSyubetsu2Enum exactly as the first payment-type
            // field derives from its own twin. The two fields are stored independently and nothing
            // here ties one to the other.
            get { return (short)this.KaisyuSyubetsu2Enum; }
            set
            {
                if (Enum.IsDefined(typeof(PaymentType), (int)value) == true)
                {
                    this.KaisyuSyubetsu2Enum = (PaymentType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "回収種別２"));
                }
            }
        }

        /// <summary>
        /// <para>△種別許可額 を取得/設定します。</para>
        /// </summary>
        public decimal SyubetsuKyokaigaku { get; set; }

        /// <summary>
        /// <para>△回収日 を取得/設定します。</para>
        /// </summary>
        public short Kaisyubi { get; set; }

        /// <summary>
        /// <para>△回収方法を表す値をPaymentMethod型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal PaymentMethod KaisyuHohoEnum { get; set; }
        /// <summary>
        /// <para>△回収方法 を取得/設定します。</para>
        /// </summary>
        public short KaisyuHoho
        {
            // This reads from the PaymentMethod twin, not PaymentType. A number that is valid for
            // KaisyuSyubetsu1 may still be refused here.
            get { return (short)this.KaisyuHohoEnum; }
            set
            {
                // Only numbers defined in PaymentMethod pass. The default, PaymentMethod.Cash, is
                // set directly by the constructor without going through this check.
                if (Enum.IsDefined(typeof(PaymentMethod), (int)value) == true)
                {
                    this.KaisyuHohoEnum = (PaymentMethod)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "回収方法"));
                }
            }
        }

        /// <summary>
        /// <para>△口座ID を取得/設定します。</para>
        /// </summary>
        public int KozaId { get; set; }

        /// <summary>
        /// <para>△備考 を取得/設定します。</para>
        /// </summary>
        [AllowNewLine]
        public string Comment { get; set; }

        /// <summary>
        /// <para>△使用区分を表す値をPermissionType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal PermissionType ShiyoKubunEnum { get; set; }
        /// <summary>
        /// <para>△使用区分 を取得/設定します。</para>
        /// </summary>
        public short ShiyoKubun
        {
            // A new instance reads back (short)PermissionType.Permission here.
            get { return (short)this.ShiyoKubunEnum; }
            set
            {
                // PermissionType decides which numbers are accepted. A refused value throws before
                // ShiyoKubunEnum changes.
                if (Enum.IsDefined(typeof(PermissionType), (int)value) == true)
                {
                    this.ShiyoKubunEnum = (PermissionType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "使用区分"));
                }
            }
        }

        /// <summary>
        /// <para>△登録ユーザ を取得/設定します。</para>
        /// </summary>
        public int TorokuUser { get; set; }

        /// <summary>
        /// <para>△登録プログラム を取得/設定します。</para>
        /// </summary>
        public string TorokuProgram { get; set; }

        /// <summary>
        /// <para>△登録日 を取得/設定します。</para>
        /// </summary>
        public DateTime Torokubi { get; set; }

        /// <summary>
        /// <para>△更新ユーザ を取得/設定します。</para>
        /// </summary>
        public int KosinUser { get; set; }

        /// <summary>
        /// <para>△更新プログラム を取得/設定します。</para>
        /// </summary>
        public string KosinProgram { get; set; }

        /// <summary>
        /// <para>△更新日 を取得/設定します。</para>
        /// </summary>
        public DateTime Kosinbi { get; set; }

        /// <summary>
        /// <para>△得意先向け予備short1 を取得/設定します。</para>
        /// </summary>
        public short TokuisakiYobiShort1 { get; set; }

        /// <summary>
        /// <para>△得意先向け予備short2 を取得/設定します。</para>
        /// </summary>
        public short TokuisakiYobiShort2 { get; set; }

        /// <summary>
        /// <para>△得意先向け予備short3 を取得/設定します。</para>
        /// </summary>
        public short TokuisakiYobiShort3 { get; set; }

        /// <summary>
        /// <para>△得意先向け予備int1 を取得/設定します。</para>
        /// </summary>
        public int TokuisakiYobiInt1 { get; set; }

        /// <summary>
        /// <para>△得意先向け予備int2 を取得/設定します。</para>
        /// </summary>
        public int TokuisakiYobiInt2 { get; set; }

        /// <summary>
        /// <para>△得意先向け予備int3 を取得/設定します。</para>
        /// </summary>
        public int TokuisakiYobiInt3 { get; set; }

        /// <summary>
        /// <para>△得意先向け予備decimal1 を取得/設定します。</para>
        /// </summary>
        public decimal TokuisakiYobiDecimal1 { get; set; }

        /// <summary>
        /// <para>△得意先向け予備decimal2 を取得/設定します。</para>
        /// </summary>
        public decimal TokuisakiYobiDecimal2 { get; set; }

        /// <summary>
        /// <para>△得意先向け予備decimal3 を取得/設定します。</para>
        /// </summary>
        public decimal TokuisakiYobiDecimal3 { get; set; }

        /// <summary>
        /// <para>△得意先向け予備string1 を取得/設定します。</para>
        /// </summary>
        public string TokuisakiYobiString1 { get; set; }

        /// <summary>
        /// <para>△得意先向け予備string2 を取得/設定します。</para>
        /// </summary>
        public string TokuisakiYobiString2 { get; set; }

        /// <summary>
        /// <para>△得意先向け予備string3 を取得/設定します。</para>
        /// </summary>
        public string TokuisakiYobiString3 { get; set; }

        /// <summary>
        /// <para>△得意先フラグを表す値をOnOffType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal OnOffType IsTmsflgEnum { get; set; }
        /// <summary>
        /// <para>△得意先フラグ を取得/設定します。</para>
        /// </summary>
        public short IsTmsflg
        {
            // The five flag properties from IsTmsflg to IsZeroflg all use OnOffType. The
            // constructor turns IsTmsflg On and the other four Off. This class does not keep the
            // five flags consistent with one another, so any mix of defined values can be set.
            get { return (short)this.IsTmsflgEnum; }
            set
            {
                // Only defined OnOffType members pass, so a flag cannot hold a number outside that
                // enum through this setter.
                if (Enum.IsDefined(typeof(OnOffType), (int)value) == true)
                {
                    this.IsTmsflgEnum = (OnOffType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "得意先フラグ"));
                }
            }
        }

        /// <summary>
        /// <para>△仕入先フラグを表す値をOnOffType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal OnOffType IsRmsflgEnum { get; set; }
        /// <summary>
        /// <para>△仕入先フラグ を取得/設定します。</para>
        /// </summary>
        public short IsRmsflg
        {
            // This getter mirrors IsTmsflg, but a new instance reads back (short)OnOffType.Off.
            get { return (short)this.IsRmsflgEnum; }
            set
            {
                if (Enum.IsDefined(typeof(OnOffType), (int)value) == true)
                {
                    this.IsRmsflgEnum = (OnOffType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "仕入先フラグ"));
                }
            }
        }

        /// <summary>
        /// <para>△出荷先フラグを表す値をOnOffType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal OnOffType IsXmsflgEnum { get; set; }
        /// <summary>
        /// <para>△出荷先フラグ を取得/設定します。</para>
        /// </summary>
        public short IsXmsflg
        {
            // This getter is derived from IsXmsflgEnum, which also starts at OnOffType.Off.
            get { return (short)this.IsXmsflgEnum; }
            set
            {
                if (Enum.IsDefined(typeof(OnOffType), (int)value) == true)
                {
                    this.IsXmsflgEnum = (OnOffType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "出荷先フラグ"));
                }
            }
        }

        /// <summary>
        /// <para>△直送先フラグを表す値をOnOffType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal OnOffType IsYmsflgEnum { get; set; }
        /// <summary>
        /// <para>△直送先フラグ を取得/設定します。</para>
        /// </summary>
        public short IsYmsflg
        {
            // This getter is derived from IsYmsflgEnum, which starts at OnOffType.Off like the
            // other non-Tms flags.
            get { return (short)this.IsYmsflgEnum; }
            set
            {
                if (Enum.IsDefined(typeof(OnOffType), (int)value) == true)
                {
                    this.IsYmsflgEnum = (OnOffType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "直送先フラグ"));
                }
            }
        }

        /// <summary>
        /// <para>△コード０フラグを表す値をOnOffType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal OnOffType IsZeroflgEnum { get; set; }
        /// <summary>
        /// <para>△コード０フラグ を取得/設定します。</para>
        /// </summary>
        public short IsZeroflg
        {
            // This is the last of the OnOffType flags, with a default of OnOffType.Off. Its setter
            // below applies the same member check with its own label.
            get { return (short)this.IsZeroflgEnum; }
            set
            {
                if (Enum.IsDefined(typeof(OnOffType), (int)value) == true)
                {
                    this.IsZeroflgEnum = (OnOffType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "コード０フラグ"));
                }
            }
        }

        /// <summary>
        /// <para>△相手先登録ユーザ を取得/設定します。</para>
        /// </summary>
        public int AitesakiTorokuUser { get; set; }

        /// <summary>
        /// <para>△相手先登録プログラム を取得/設定します。</para>
        /// </summary>
        public string AitesakiTorokuProgram { get; set; }

        /// <summary>
        /// <para>△相手先登録日 を取得/設定します。</para>
        /// </summary>
        public DateTime AitesakiTorokubi { get; set; }

        /// <summary>
        /// <para>△相手先更新ユーザ を取得/設定します。</para>
        /// </summary>
        public int AitesakiKosinUser { get; set; }

        /// <summary>
        /// <para>△相手先更新プログラム を取得/設定します。</para>
        /// </summary>
        public string AitesakiKosinProgram { get; set; }

        /// <summary>
        /// <para>△相手先更新日 を取得/設定します。</para>
        /// </summary>
        public DateTime AitesakiKosinbi { get; set; }

        /// <summary>
        /// <para>△相手先向け予備short1 を取得/設定します。</para>
        /// </summary>
        public short AitesakiYobiShort1 { get; set; }

        /// <summary>
        /// <para>△相手先向け予備int1 を取得/設定します。</para>
        /// </summary>
        public int AitesakiYobiInt1 { get; set; }

        /// <summary>
        /// <para>△相手先向け予備decimal1 を取得/設定します。</para>
        /// </summary>
        public decimal AitesakiYobiDecimal1 { get; set; }

        /// <summary>
        /// <para>△相手先向け予備string1 を取得/設定します。</para>
        /// </summary>
        public string AitesakiYobiString1 { get; set; }

        /// <summary>
        /// <para>△相手先向け予備string2 を取得/設定します。</para>
        /// </summary>
        public string AitesakiYobiString2 { get; set; }

        /// <summary>
        /// <para>△相手先向け予備string3 を取得/設定します。</para>
        /// </summary>
        public string AitesakiYobiString3 { get; set; }

        /// <summary>
        /// <para>△先方担当者登録ユーザ を取得/設定します。</para>
        /// </summary>
        public int SenpoTantosyaTorokuUser { get; set; }

        /// <summary>
        /// <para>△先方担当者登録プログラム を取得/設定します。</para>
        /// </summary>
        public string SenpoTantosyaTorokuProgram { get; set; }

        /// <summary>
        /// <para>△先方担当者登録日 を取得/設定します。</para>
        /// </summary>
        public DateTime SenpoTantosyaTorokubi { get; set; }

        /// <summary>
        /// <para>△先方担当者更新ユーザ を取得/設定します。</para>
        /// </summary>
        public int SenpoTantosyaKosinUser { get; set; }

        /// <summary>
        /// <para>△先方担当者更新プログラム を取得/設定します。</para>
        /// </summary>
        public string SenpoTantosyaKosinProgram { get; set; }

        /// <summary>
        /// <para>△先方担当者更新日 を取得/設定します。</para>
        /// </summary>
        public DateTime SenpoTantosyaKosinbi { get; set; }

        /// <summary>
        /// <para>△先方担当者向け予備short1 を取得/設定します。</para>
        /// </summary>
        public short SenpoTantosyaYobiShort1 { get; set; }

        /// <summary>
        /// <para>△先方担当者向け予備int1 を取得/設定します。</para>
        /// </summary>
        public int SenpoTantosyaYobiInt1 { get; set; }

        /// <summary>
        /// <para>△先方担当者向け予備decimal1 を取得/設定します。</para>
        /// </summary>
        public decimal SenpoTantosyaYobiDecimal1 { get; set; }

        /// <summary>
        /// <para>△先方担当者向け予備string1 を取得/設定します。</para>
        /// </summary>
        public string SenpoTantosyaYobiString1 { get; set; }

        /// <summary>
        /// <para>△先方担当者向け予備string2 を取得/設定します。</para>
        /// </summary>
        public string SenpoTantosyaYobiString2 { get; set; }

        /// <summary>
        /// <para>△先方担当者向け予備string3 を取得/設定します。</para>
        /// </summary>
        public string SenpoTantosyaYobiString3 { get; set; }

        /// <summary>
        /// <para>△請求期間ＴＯを表す値をIntDate型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal IntDate SeikyuKikanToIntDate { get; set; }
        /// <summary>
        /// <para>△請求期間ＴＯ を取得/設定します。</para>
        /// </summary>
        public int SeikyuKikanTo
        {
            // The int form is a cast of the stored IntDate, so a new instance reads back
            // (int)IntDate.Empty.
            get { return (int)this.SeikyuKikanToIntDate; }
            // Unlike the enum-backed properties, this setter does not throw on a rejected date.
            // ValidateTool.ValidateIntDate decides, and a refused number is replaced with
            // IntDate.Empty, so the getter then returns the Empty value rather than the number
            // that was set. A caller must compare the property after setting it to learn whether
            // its input was kept.
            set { this.SeikyuKikanToIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }

        /// <summary>
        /// <para>△請求残高 を取得/設定します。</para>
        /// </summary>
        public decimal SeikyuZandaka { get; set; }

        /// <summary>
        /// <para>△請求後入金 を取得/設定します。</para>
        /// </summary>
        public decimal SeikyugoNyukin { get; set; }

        /// <summary>
        /// <para>△未請求売上 を取得/設定します。</para>
        /// </summary>
        public decimal MiseikyuUriage { get; set; }

        /// <summary>
        /// <para>△残高更新日時 を取得/設定します。</para>
        /// </summary>
        public DateTime ZandakaKosinbi { get; set; }

        /// <summary>
        /// <para>△送り状用紙 を取得/設定します。</para>
        /// </summary>
        public short OkurijyoYoshi { get; set; }

        /// <summary>
        /// <para>△休日対応を表す値をHolidaySupportType型で取得/設定します。</para>
        /// </summary>
        [XmlIgnore]
        internal HolidaySupportType KyujitsuTaioEnum { get; set; }
        /// <summary>
        /// <para>△休日対応 を取得/設定します。</para>
        /// </summary>
        public short KyujitsuTaio
        {
            // A new instance reads back (short)HolidaySupportType.NoSupport. KyujitsuCalendarId
            // beside it is a plain int, and no link between the two is checked here.
            get { return (short)this.KyujitsuTaioEnum; }
            set
            {
                // HolidaySupportType supplies the accepted numbers. As with every enum-backed
                // field, a failure leaves the stored value unchanged.
                if (Enum.IsDefined(typeof(HolidaySupportType), (int)value) == true)
                {
                    this.KyujitsuTaioEnum = (HolidaySupportType)value;
                }
                else
                {
                    // The label 休日対応 in the message identifies this field among the many that
                    // share ERR_CONVERT.
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format(ERR_CONVERT, value, "休日対応"));
                }
            }
        }

        /// <summary>
        /// <para>△休日暦ID を取得/設定します。</para>
        /// </summary>
        public int KyujitsuCalendarId { get; set; }
        #endregion

        /// <summary>
        /// <para>コンストラクタです。</para>
        /// </summary>
        public BEMasterTms()
        {
            // バージョンの設定
            this.BEVersion = BE_VERSION_DEFAULT;

            // プロパティのイニシャライズ
            this.TokuisakiCode = string.Empty;
            // Every string property is given a value, either string.Empty or "0", so a freshly
            // constructed instance holds no null strings. Numeric IDs and amounts start at 0.
            this.AitesakiId = 0;
            this.TokuisakiMei1 = string.Empty;
            this.TokuisakiMei2 = string.Empty;
            this.AitesakiKeisyo = string.Empty;
            this.KanaSakuin = string.Empty;
            this.YubinBango = string.Empty;
            this.Jyusyo1 = string.Empty;
            this.Jyusyo2 = string.Empty;
            this.AitesakiTelNo = string.Empty;
            this.AitesakiFaxNo = string.Empty;
            this.AitesakiMailAddress = string.Empty;
            this.KigyoCode1 = string.Empty;
            this.KigyoCode2 = string.Empty;
            this.HojinBango = string.Empty;
            this.SenpoTantosyaId = 0;
            this.SenpoTantosyaMei = string.Empty;
            this.TantoBusyo = string.Empty;
            this.Yakusyoku = string.Empty;
            this.SenpoTantosyaKeisyo = string.Empty;
            this.SenpoTantosyaTelNo = string.Empty;
            this.SenpoTantosyaFaxNo = string.Empty;
            this.KeitaiTelNo = string.Empty;
            this.SenpoTantosyaMailAddress = string.Empty;
            // The five TokuisakiKubun fields, Syutantosya and SyuBumon default to the text "0"
            // rather than an empty string, so code comparing against string.Empty will not treat
            // them as unset.
            this.TokuisakiKubun1 = "0";
            this.TokuisakiKubun2 = "0";
            this.TokuisakiKubun3 = "0";
            this.TokuisakiKubun4 = "0";
            this.TokuisakiKubun5 = "0";
            this.Syutantosya = "0";
            this.SyuBumon = "0";
            // Enum defaults are written straight into the internal twins and bypass the IsDefined
            // checks in the short setters. Any default placed here must therefore be a real
            // member, or the public getter will expose an unchecked number.
            this.TekiyoBaikaNoEnum = RetailNo.Baika1;
            // Kakeritsu starts at 1000 rather than 0. This class stores the value as given, with
            // no scaling and no range check.
            this.Kakeritsu = 1000;
            this.JissekiKanriEnum = RevOnOffType.On;
            this.UriagebiInjiEnum = RevOnOffType.On;
            this.ZeiKansanEnum = ConversionTax.NotConvert;
            this.UritankaKansanEnum = ConversionSale.NotConvert;
            // NohinsyoYoshi, SeikyusyoYoshi and OkurijyoYoshi all start at 1. They are plain
            // shorts, so any short value is accepted later.
            this.NohinsyoYoshi = 1;
            this.NohinsyoSyameiEnum = CompNameType.NotInclude;
            this.SyatenCode = string.Empty;
            this.BunruiCode = string.Empty;
            this.DenpyoKubun = string.Empty;
            this.StoreTorihikisakiCode = string.Empty;
            this.SeikyusakiCode = string.Empty;
            // SeikyuShimebi, the credit and receivable amounts, and Kaisyubi below all start at
            // zero. They are unchecked shorts and decimals.
            this.SeikyuShimebi = 0;
            this.YoshinGendogaku = 0;
            this.UrikakekinZandaka = 0;
            this.KingakuHasuEnum = FractionRoundType.RoundDown;
            this.SyohizeiHasuEnum = TaxRoundType.RoundDown;
            this.SyohizeiTsuchiEnum = CalcTaxPelrinix.NotNotice;
            this.SeikyusyoYoshi = 1;
            this.SeikyusyoSyameiEnum = CompNameType.NotInclude;
            this.KaisyuSyubetsu1Enum = PaymentType.Cash;
            this.KaisyuSyubetsu2Enum = PaymentType.Cash;
            this.SyubetsuKyokaigaku = 0;
            this.Kaisyubi = 0;
            this.KaisyuHohoEnum = PaymentMethod.Cash;
            this.KozaId = 0;
            this.Comment = string.Empty;
            this.ShiyoKubunEnum = PermissionType.Permission;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // Each DateTime.Now call reads the clock separately, so Torokubi, Kosinbi and the
            // other timestamps set below can differ by a few ticks. All of them are local time,
            // not UTC.
            this.Torokubi = DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = DateTime.Now;
            this.TokuisakiYobiShort1 = 0;
            this.TokuisakiYobiShort2 = 0;
            this.TokuisakiYobiShort3 = 0;
            this.TokuisakiYobiInt1 = 0;
            this.TokuisakiYobiInt2 = 0;
            this.TokuisakiYobiInt3 = 0;
            this.TokuisakiYobiDecimal1 = 0;
            this.TokuisakiYobiDecimal2 = 0;
            this.TokuisakiYobiDecimal3 = 0;
            this.TokuisakiYobiString1 = string.Empty;
            this.TokuisakiYobiString2 = string.Empty;
            this.TokuisakiYobiString3 = string.Empty;
            // Of the five OnOffType flags, only IsTmsflg starts On.
            this.IsTmsflgEnum = OnOffType.On;
            this.IsRmsflgEnum = OnOffType.Off;
            this.IsXmsflgEnum = OnOffType.Off;
            this.IsYmsflgEnum = OnOffType.Off;
            this.IsZeroflgEnum = OnOffType.Off;
            this.AitesakiTorokuUser = 0;
            this.AitesakiTorokuProgram = string.Empty;
            // The partner-side registration and update timestamps also take local DateTime.Now,
            // read independently of the earlier ones.
            this.AitesakiTorokubi = DateTime.Now;
            this.AitesakiKosinUser = 0;
            this.AitesakiKosinProgram = string.Empty;
            this.AitesakiKosinbi = DateTime.Now;
            this.AitesakiYobiShort1 = 0;
            this.AitesakiYobiInt1 = 0;
            this.AitesakiYobiDecimal1 = 0;
            this.AitesakiYobiString1 = string.Empty;
            this.AitesakiYobiString2 = string.Empty;
            this.AitesakiYobiString3 = string.Empty;
            this.SenpoTantosyaTorokuUser = 0;
            this.SenpoTantosyaTorokuProgram = string.Empty;
            // The contact-side timestamps follow the same rule and are again separate clock reads.
            this.SenpoTantosyaTorokubi = DateTime.Now;
            this.SenpoTantosyaKosinUser = 0;
            this.SenpoTantosyaKosinProgram = string.Empty;
            this.SenpoTantosyaKosinbi = DateTime.Now;
            this.SenpoTantosyaYobiShort1 = 0;
            this.SenpoTantosyaYobiInt1 = 0;
            this.SenpoTantosyaYobiDecimal1 = 0;
            this.SenpoTantosyaYobiString1 = string.Empty;
            this.SenpoTantosyaYobiString2 = string.Empty;
            this.SenpoTantosyaYobiString3 = string.Empty;
            // SeikyuKikanToIntDate is set to IntDate.Empty directly, the same value the
            // SeikyuKikanTo setter falls back to for a rejected date.
            this.SeikyuKikanToIntDate = IntDate.Empty;
            this.SeikyuZandaka = 0;
            this.SeikyugoNyukin = 0;
            this.MiseikyuUriage = 0;
            // ZandakaKosinbi is the last clock read in the constructor and takes local time like
            // the others.
            this.ZandakaKosinbi = DateTime.Now;
            this.OkurijyoYoshi = 1;
            // KyujitsuTaioEnum is assigned directly with NoSupport, again without the setter's
            // check.
            this.KyujitsuTaioEnum = HolidaySupportType.NoSupport;
            this.KyujitsuCalendarId = 0;
        }
    }
}
