/*
 * Carries the entry data for one 得意先: names, address and contact fields, pricing and tax rules,
 * billing values and staff codes. Each coded setting is stored twice: an internal enum property,
 * hidden from XML, holds the value, and a public short property casts it out and, when written,
 * accepts only numbers the enum declares, throwing with a Japanese message otherwise. The
 * billing-period date uses a different pattern, converting an int to IntDate and quietly storing
 * IntDate.Empty when the date fails validation. The constructor gives every member an empty
 * string, zero or the enum's zero value, so no member is null after construction.
 */
using System;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using static TORMETO.Pelrinix.BusinessEntity.BEInputTokuisakiInfo;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///     得意先の入力情報のだ。
    /// </summary>
    [Serializable()]
    public class BEInputInfoTms : BusinessEntityBase
    {
        /// <summary>
        /// Set to 1 by the constructor; nothing in this class reads or checks it afterwards.
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        ///     取得状態のだ。
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal InputTokuisakiResult StatusEnum { get; set; }

        /// <summary>
        ///     取得状態のだ。
        /// </summary>
        public short Status
        {
            // Reads the enum back as a short, so serialized data carries the status as a plain
            // number rather than a member name.
            get { return (short)StatusEnum; }
            // The short is widened to int before Enum.IsDefined runs, so only a number equal to
            // one of the enum's named members gets through.
            set
            {
                //Enumに定義された値ならばEnumとして設定
                if (Enum.IsDefined(typeof(InputTokuisakiResult), (int)value))
                {
                    // A value reaching this line is a declared member, so the getter returns
                    // exactly the short that was written.
                    StatusEnum = (InputTokuisakiResult)value;
                }
                else
                {
                    // For example, writing 99 when no member equals 99 throws with the message
                    // '99'は取得状態として無効です。 and leaves the stored status unchanged.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "取得状態"));
                }
            }
        }

        /// <summary>
        ///     得意先コードのだ。
        /// </summary>
        public string TokuisakiCode { get; set; }

        /// <summary>
        ///     相手先ＩＤのだ。
        /// </summary>
        public int AitesakiId { get; set; }

        /// <summary>
        ///     得意先名１のだ。
        /// </summary>
        public string TokuisakiMei1 { get; set; }

        /// <summary>
        ///     得意先名２のだ。
        /// </summary>
        public string TokuisakiMei2 { get; set; }

        /// <summary>
        ///     住所１のだ。
        /// </summary>
        public string Jyusyo1 { get; set; }

        /// <summary>
        ///     住所２のだ。
        /// </summary>
        public string Jyusyo2 { get; set; }

        /// <summary>
        ///     郵便番号のだ。
        /// </summary>
        public string YubinBango { get; set; }

        /// <summary>
        ///     電話番号のだ。
        /// </summary>
        public string TelNo { get; set; }

        /// <summary>
        ///     ＦＡＸ番号のだ。
        /// </summary>
        public string FAXNo { get; set; }

        /// <summary>
        ///     敬称のだ。
        /// </summary>
        public string AitesakiKeisyo { get; set; }

        /// <summary>
        ///     先方担当者敬称のだ。
        /// </summary>
        public string SenpoTantosyaKeisyo { get; set; }

        /// <summary>
        ///     メールアドレスのだ。(Ｅメール１)
        /// </summary>
        public string AitesakiMailAddress { get; set; }

        /// <summary>
        ///     先方担当者メールアドレスのだ。(Ｅメール２)
        /// </summary>
        public string SenpoTantosyaMailAddress { get; set; }

        /// <summary>
        ///     適用売価Ｎｏのバッキング変数のだ。
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal RetailNo TekiyoBaikaNoEnum { get; set; }

        /// <summary>
        ///     適用売価Ｎｏのだ。
        /// </summary>
        public short TekiyoBaikaNo
        {
            // For a newly built object this returns 0, because the constructor stores the enum's
            // zero value.
            get { return (short)TekiyoBaikaNoEnum; }
            // Same guard as Status, checked against RetailNo; a rejected number never reaches the
            // backing property.
            set
            {
                //Enumに定義された値ならばEnumとして設定
                if (Enum.IsDefined(typeof(RetailNo), (int)value))
                {
                    // The cast is safe here because IsDefined has just confirmed that a member has
                    // this number.
                    TekiyoBaikaNoEnum = (RetailNo)value;
                }
                else
                {
                    // Undefined retail numbers throw TormetoIntegratedException, and the message
                    // names the field as 適用売価No.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "適用売価No"));
                }
            }
        }

        /// <summary>
        ///     掛率のだ。
        /// </summary>
        public int Kakeritsu { get; set; }

        /// <summary>
        ///     税換算のバッキング変数のだ。
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal ConversionTax ZeikansanEnum { get; set; }

        /// <summary>
        ///     税換算のだ。
        /// </summary>
        public short Zeikansan
        {
            // Returns the stored ConversionTax as a short; 0 right after construction.
            get { return (short)ZeikansanEnum; }
            // Accepts only numbers named in ConversionTax; any other number throws before
            // ZeikansanEnum changes.
            set
            {
                //Enumに定義された値ならばEnumとして設定
                if (Enum.IsDefined(typeof(ConversionTax), (int)value))
                {
                    // Only reached after the IsDefined check, so ZeikansanEnum always holds a
                    // named member once this setter has run.
                    ZeikansanEnum = (ConversionTax)value;
                }
                else
                {
                    // For example, 7 with no matching member gives the message '7'は税換算として無効です。
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税換算"));
                }
            }
        }

        /// <summary>
        ///     金額端数のバッキング変数のだ。
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal FractionRoundType KingakuHasuEnum { get; set; }

        /// <summary>
        ///     金額端数のだ。
        /// </summary>
        public short KingakuHasu
        {
            // Returns the stored FractionRoundType as a short.
            get { return (short)KingakuHasuEnum; }
            // Guards 金額端数 with the same IsDefined pattern, checked against FractionRoundType.
            set
            {
                //Enumに定義された値ならばEnumとして設定
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    // Reached only for a declared FractionRoundType number; the earlier value is
                    // overwritten.
                    KingakuHasuEnum = (FractionRoundType)value;
                }
                else
                {
                    // An undefined number leaves KingakuHasuEnum as it was and reports the number
                    // and the label 金額端数.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "金額端数"));
                }
            }
        }

        /// <summary>
        ///     消費税端数のバッキング変数のだ。
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal TaxRoundType SyohizeiHasuEnum { get; set; }

        /// <summary>
        ///     消費税端数のだ。
        /// </summary>
        public short SyohizeiHasu
        {
            // Returns the stored TaxRoundType as a short.
            get { return (short)SyohizeiHasuEnum; }
            // Guards 消費税端数 with the IsDefined pattern, checked against TaxRoundType.
            set
            {
                //Enumに定義された値ならばEnumとして設定
                if (Enum.IsDefined(typeof(TaxRoundType), (int)value))
                {
                    // Reached only for a declared TaxRoundType number.
                    SyohizeiHasuEnum = (TaxRoundType)value;
                }
                else
                {
                    // An undefined number leaves SyohizeiHasuEnum unchanged and reports the number
                    // with the label 消費税端数.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "消費税端数"));
                }
            }
        }

        /// <summary>
        ///     消費税通知のバッキング変数のだ。
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal CalcTaxPelrinix SyohizeiTsuchiEnum { get; set; }

        /// <summary>
        ///     消費税通知のだ。
        /// </summary>
        public short SyohizeiTsuchi
        {
            // Exposes CalcTaxPelrinix as a short for serialization.
            get { return (short)SyohizeiTsuchiEnum; }
            // Checks the number against the enum declared by SyohizeiTsuchiEnum before storing it.
            set
            {
                //Enumに定義された値ならばEnumとして設定
                if (Enum.IsDefined(typeof(CalcTaxPelrinix), (int)value))
                {
                    // Only numbers defined on CalcTaxPelrinix are assigned here.
                    SyohizeiTsuchiEnum = (CalcTaxPelrinix)value;
                }
                else
                {
                    // The message names the field 消費税通知, so a caller can tell which of the coded
                    // settings was rejected.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "消費税通知"));
                }
            }
        }

        /// <summary>
        ///     与信限度額のだ。
        /// </summary>
        public decimal YoshinGendogaku { get; set; }

        /// <summary>
        ///     請求期間ＩＮＴ日付のだ。
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal IntDate SeikyuKikanToIntDate { get; set; }

        /// <summary>
        ///     請求期間整数値版のだ。
        /// </summary>
        public int SeikyuKikanTo
        {
            // Converts the stored IntDate back to int; after a rejected write this gives the int
            // form of IntDate.Empty, not the number that was written.
            get { return (int)SeikyuKikanToIntDate; }
            // Unlike the enum-backed properties this setter never throws: the int is converted to
            // IntDate, checked by ValidateTool.ValidateIntDate and replaced by IntDate.Empty when
            // the check fails, so bad input is lost without any error.
            set { SeikyuKikanToIntDate = (ValidateTool.ValidateIntDate((IntDate)(value))) ? ((IntDate)value) : (IntDate.Empty); }
        }

        /// <summary>
        ///     請求締日のだ。
        /// </summary>
        public int SeikyuShimebi { get; set; }

        /// <summary>
        ///     売上日印字のバッキング変数のだ。
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal RevOnOffType UriagebiInjiEnum { get; set; }

        /// <summary>
        ///     売上日印字のだ。
        /// </summary>
        public short UriagebiInji
        {
            // Returns the stored RevOnOffType as a short.
            get { return (short)UriagebiInjiEnum; }
            // Guards 売上日印字 with the IsDefined pattern, checked against RevOnOffType.
            set
            {
                //Enumに定義された値ならばEnumとして設定
                if (Enum.IsDefined(typeof(RevOnOffType), (int)value))
                {
                    // Reached only for a declared RevOnOffType number.
                    UriagebiInjiEnum = (RevOnOffType)value;
                }
                else
                {
                    // An undefined number leaves UriagebiInjiEnum unchanged and reports it with
                    // the label 売上日印字.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "売上日印字"));
                }
            }
        }

        /// <summary>
        ///     納品書用紙のだ。
        /// </summary>
        public int NohinsyoYoshi { get; set; }

        /// <summary>
        ///     納品書社名のバッキング変数のだ。
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal CompNameType NohinsyoSyameiEnum { get; set; }

        /// <summary>
        ///     納品書社名のだ。
        /// </summary>
        public short NohinsyoSyamei
        {
            // Returns the stored CompNameType as a short.
            get { return (short)NohinsyoSyameiEnum; }
            // Guards 納品書社名 with the IsDefined pattern, checked against CompNameType.
            set
            {
                //Enumに定義された値ならばEnumとして設定
                if (Enum.IsDefined(typeof(CompNameType), (int)value))
                {
                    // Reached only for a declared CompNameType number.
                    NohinsyoSyameiEnum = (CompNameType)value;
                }
                else
                {
                    // An undefined number leaves NohinsyoSyameiEnum unchanged and reports it with
                    // the label 納品書社名.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "納品書社名"));
                }
            }
        }

        /// <summary>
        ///     請求書口座番号のだ。
        /// </summary>
        public string SyogoKozaNo { get; set; }

        /// <summary>
        ///     売単価換算のバッキング変数のだ。
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal ConversionSale BaiTankaKansanEnum { get; set; }

        /// <summary>
        ///     売単価換算のだ。
        /// </summary>
        public short BaiTankaKansan
        {
            // Returns the stored ConversionSale as a short.
            get { return (short)BaiTankaKansanEnum; }
            // Guards 売単価換算 with the IsDefined pattern, checked against ConversionSale.
            set
            {
                //Enumに定義された値ならばEnumとして設定
                if (Enum.IsDefined(typeof(ConversionSale), (int)value))
                {
                    // Reached only for a declared ConversionSale number.
                    BaiTankaKansanEnum = (ConversionSale)value;
                }
                else
                {
                    // An undefined number leaves BaiTankaKansanEnum unchanged and reports it with
                    // the label 売単価換算.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "売単価換算"));
                }
            }
        }

        /// <summary>
        ///     未収残高のだ。
        /// </summary>
        public decimal MisyuZandaka { get; set; }

        /// <summary>
        ///     店舗のだ。
        /// </summary>
        public string SyatenCode { get; set; }

        /// <summary>
        ///     仕入先のだ。
        /// </summary>
        public string StoreTorihikisakiCode { get; set; }

        /// <summary>
        ///     請求先のだ。
        /// </summary>
        public string SeikyusakiCode { get; set; }

        /// <summary>
        ///     先方担当者コードのだ。
        /// </summary>
        public int SenpoTantosyaId { get; set; }

        /// <summary>
        ///     先方担当者名のだ。
        /// </summary>
        public string SenpoTantosyaMei { get; set; }

        /// <summary>
        ///     部門コードのだ。
        /// </summary>
        public string BumonCode { get; set; }

        /// <summary>
        ///     部門名のだ。
        /// </summary>
        public string BumonMei { get; set; }

        /// <summary>
        ///     倉庫のだ。
        /// </summary>
        public string BumonSoko { get; set; }

        /// <summary>
        ///     担当者コードのだ。
        /// </summary>
        public string TantosyaCode { get; set; }

        /// <summary>
        ///     担当者名のだ。
        /// </summary>
        public string TantosyaMei { get; set; }

        /// <summary>
        ///     分類コードのだ。
        /// </summary>
        public string BunruiCode { get; set; }

        /// <summary>
        ///     伝票区分のだ。
        /// </summary>
        public string DenpyoKubun { get; set; }

        /// <summary>
        ///     使用区分のバッキング変数のだ。
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal PermissionType ShiyoKubunEnum { get; set; }

        /// <summary>
        ///     使用区分のだ。
        /// </summary>
        public short ShiyoKubun
        {
            // Returns the stored PermissionType as a short.
            get { return (short)ShiyoKubunEnum; }
            // Guards 使用区分 with the IsDefined pattern, checked against PermissionType.
            set
            {
                //Enumに定義された値ならばEnumとして設定
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    // Reached only for a declared PermissionType number.
                    ShiyoKubunEnum = (PermissionType)value;
                }
                else
                {
                    // An undefined number leaves ShiyoKubunEnum unchanged and reports it with the
                    // label 使用区分.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
            }
        }

        /// <summary>
        ///     備考のだ。
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        ///     企業コード１のだ。
        /// </summary>
        public string KigyoCode1 { get; set; }

        /// <summary>
        ///     企業コード２のだ。
        /// </summary>
        public string KigyoCode2 { get; set; }

        /// <summary>
        ///     送り状用紙のだ。
        /// </summary>
        public int OkurijyoYoshi { get; set; }

        /// <summary>
        /// Writes the internal enum properties directly rather than through the short setters, so
        /// no IsDefined check runs here and each enum starts at its zero value whether or not a
        /// member has that number.
        /// </summary>
        public BEInputInfoTms()
        {
            // Sets the version to 1 on every new instance; deserialized data can overwrite it
            // through the public setter.
            BEVersion = 1;
            // default(InputTokuisakiResult) is the enum's zero value, so Status reads 0 until
            // something is assigned.
            StatusEnum = default(InputTokuisakiResult);
            // Strings start as empty rather than null, so code reading this entity can take Length
            // or concatenate without null checks.
            TokuisakiCode = System.String.Empty; 
            AitesakiId = 0;
            TokuisakiMei1 = System.String.Empty; 
            TokuisakiMei2 = System.String.Empty; 
            Jyusyo1 = System.String.Empty; 
            Jyusyo2 = System.String.Empty; 
            YubinBango = System.String.Empty; 
            TelNo = System.String.Empty; 
            FAXNo = System.String.Empty; 
            AitesakiKeisyo = System.String.Empty; 
            SenpoTantosyaKeisyo = System.String.Empty; 
            AitesakiMailAddress = System.String.Empty; 
            SenpoTantosyaMailAddress = System.String.Empty; 
            // Assigned through the internal property, so the RetailNo guard in TekiyoBaikaNo is
            // not involved.
            TekiyoBaikaNoEnum = default(RetailNo);
            Kakeritsu = 0;
            // The tax and rounding enums below all start at their zero values in the same way.
            ZeikansanEnum = default(ConversionTax);
            KingakuHasuEnum = default(FractionRoundType);
            SyohizeiHasuEnum = default(TaxRoundType);
            SyohizeiTsuchiEnum = default(CalcTaxPelrinix);
            // Credit limit and outstanding balance are decimals and start at 0.
            YoshinGendogaku = 0;
            // Assigned directly, so ValidateTool.ValidateIntDate is not called for this starting
            // value.
            SeikyuKikanToIntDate = IntDate.Empty; 
            SeikyuShimebi = 0;
            // Starts at the RevOnOffType zero value, again without the setter's check.
            UriagebiInjiEnum = default(RevOnOffType);
            NohinsyoYoshi = 0;
            NohinsyoSyameiEnum = default(CompNameType);
            SyogoKozaNo = System.String.Empty; 
            // Starts at the ConversionSale zero value without the setter's check.
            BaiTankaKansanEnum = default(ConversionSale);
            MisyuZandaka = 0;
            SyatenCode = System.String.Empty; 
            StoreTorihikisakiCode = System.String.Empty; 
            SeikyusakiCode = System.String.Empty; 
            // The ID fields are ints and start at 0, unlike the code fields, which are strings and
            // start empty.
            SenpoTantosyaId = 0;
            SenpoTantosyaMei = System.String.Empty; 
            BumonCode = System.String.Empty; 
            BumonMei = System.String.Empty; 
            BumonSoko = System.String.Empty; 
            TantosyaCode = System.String.Empty; 
            TantosyaMei = System.String.Empty; 
            BunruiCode = System.String.Empty; 
            DenpyoKubun = System.String.Empty; 
            // Starts at the PermissionType zero value without the setter's check.
            ShiyoKubunEnum = default(PermissionType);
            Comment = System.String.Empty; 
            KigyoCode1 = System.String.Empty; 
            KigyoCode2 = System.String.Empty; 
            // Last member set; after this no reference-type member of the object is null.
            OkurijyoYoshi = 0;
        }
    }
}
