/*
 * Holds flat, serializable data records that carry entity fields across an integration boundary:
 * BEInputInfoRms, BEInputInfoSms, and a condition type with no data of its own. Each coded field
 * comes in a pair. An internal enum-typed property is what the assembly's own code works with and
 * is marked XmlIgnore. A public short property exposes the same value as a plain number. The short
 * setters accept a number only when it names a defined member of the enum and throw
 * TormetoIntegratedException otherwise. Date fields follow a similar pairing with IntDate, but an
 * invalid date is quietly replaced by IntDate.Empty instead of throwing.
 */
using System;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    #region BEInputInfoRms
    /// <summary>
    /// 連携用ビジネスエンティティ
    /// データの入力に必要なパラメータや取得したデータが含まれています。
    /// </summary>
    [Serializable()]
    public class BEInputInfoRms : BusinessEntityBase
    {
        /// <summary>BEバージョン番号</summary>
        public int BEVersion
        {
            // The constructor writes 1 here, and BEInputInfoSms does the same. Nothing in these
            // classes reads the value or branches on it.
            get;
            set;
        }


        /// <summary>取得状態</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BEInputShiresakiInfo.InputShiresakiResult StatusEnum
        {
            // Internal code assigns this enum directly, so it skips the IsDefined check that
            // guards the public Status setter. The Status property is the value that leaves
            // through serialization.
            get;
            set;
        }
        /// <summary>連携用：ステータス</summary>
        public short Status
        {
            get
            {
                // The getter casts the stored enum member to its underlying number, so a value
                // read from Status can be written back to Status and gets through its own check.
                return (short)this.StatusEnum;
            }
            set
            {
                // The short is widened to int before the lookup. For example, writing 99 throws
                // unless InputShiresakiResult has a member whose value is 99. A deserializer that
                // fills the object through this setter stops at the first code that fails.
                if (!Enum.IsDefined(typeof(BEInputShiresakiInfo.InputShiresakiResult), (int)value))
                {
                    // The message puts the rejected number in quotes, followed by the Japanese
                    // label of the field. Every coded setter in this file uses the same format
                    // string with its own label.
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "取得状態"));
                }
                // The assignment comes only after the check has passed, so a rejected value leaves
                // the previous StatusEnum in place.
                this.StatusEnum = (BEInputShiresakiInfo.InputShiresakiResult) value;
            }
        }


        /// <summary>（必須）仕入先コード</summary>
        public System.String ShiresakiCode
        {
            // This class does not enforce the required mark in the summary. The constructor starts
            // the value as an empty string, and any string, including null, can be assigned.
            get;
            set;
        }


        /// <summary>相手先ID</summary>
        public System.Int32 AitesakiId
        {
            // A plain int with no range check. The constructor sets it to 0.
            get;
            set;
        }


        /// <summary>仕入先名称１</summary>
        public System.String ShiresakiMei1
        {
            get;
            set;
        }


        /// <summary>仕入先名称２</summary>
        public System.String ShiresakiMei2
        {
            get;
            set;
        }


        /// <summary>住所１</summary>
        public System.String Jyusyo1
        {
            get;
            set;
        }


        /// <summary>住所２</summary>
        public System.String Jyusyo2
        {
            get;
            set;
        }


        /// <summary>郵便番号</summary>
        public System.String YubinBango
        {
            get;
            set;
        }


        /// <summary>ＴＥＬ番号</summary>
        public System.String TelNo
        {
            get;
            set;
        }


        /// <summary>ＦＡＸ番号</summary>
        public System.String FAXNo
        {
            get;
            set;
        }


        /// <summary>相手先敬称</summary>
        public System.String AitesakiKeisyo
        {
            get;
            set;
        }


        /// <summary>先方担当者敬称</summary>
        public System.String SenpoTantosyaKeisyo
        {
            get;
            set;
        }


        /// <summary>相手先メールアドレス</summary>
        public System.String AitesakiMailAddress
        {
            // A plain string with no format check. The same holds for every address, phone and
            // name field in this class.
            get;
            set;
        }


        /// <summary>先方担当者メールアドレス</summary>
        public System.String SenpoTantosyaMailAddress
        {
            get;
            set;
        }


        /// <summary>税換算</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ConversionTax ZeiKansanEnum
        {
            // The same pairing as StatusEnum. The constructor sets a default on the internal
            // member, and external input reaches it only through the checked ZeiKansan setter.
            get;
            set;
        }
        /// <summary>連携用：税換算ｺｰﾄﾞ</summary>
        public short ZeiKansan
        {
            get
            {
                return (short)this.ZeiKansanEnum;
            }
            set
            {
                // Only codes that are defined in ConversionTax get through. Any other short throws
                // before ZeiKansanEnum changes.
                if (!Enum.IsDefined(typeof(ConversionTax), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税換算"));
                }
                this.ZeiKansanEnum = (ConversionTax) value;
            }
        }


        /// <summary>金額端数</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal FractionRoundType KingakuHasuEnum
        {
            get;
            set;
        }
        /// <summary>連携用：金額端数</summary>
        public short KingakuHasu
        {
            get
            {
                return (short)this.KingakuHasuEnum;
            }
            set
            {
                // The check is against FractionRoundType. BEInputInfoSms also uses this enum for
                // its quantity and cost fraction fields.
                if (!Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "金額端数"));
                }
                this.KingakuHasuEnum = (FractionRoundType) value;
            }
        }


        /// <summary>消費税端数</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TaxRoundType SyohizeiHasuEnum
        {
            get;
            set;
        }
        /// <summary>連携用：消費税端数</summary>
        public short SyohizeiHasu
        {
            get
            {
                return (short)this.SyohizeiHasuEnum;
            }
            set
            {
                // The check is against TaxRoundType, which is a separate enum from
                // FractionRoundType. A code that is valid for KingakuHasu can therefore still be
                // rejected here.
                if (!Enum.IsDefined(typeof(TaxRoundType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "消費税端数"));
                }
                this.SyohizeiHasuEnum = (TaxRoundType) value;
            }
        }


        /// <summary>消費税通知</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal CalcTaxKan SyohizeiTsuchiEnum
        {
            get;
            set;
        }
        /// <summary>連携用：消費税通知</summary>
        public short SyohizeiTsuchi
        {
            get
            {
                return (short)this.SyohizeiTsuchiEnum;
            }
            set
            {
                // A rejected code throws with the label for this field. The previous
                // SyohizeiTsuchiEnum is kept.
                if (!Enum.IsDefined(typeof(CalcTaxKan), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "消費税通知"));
                }
                this.SyohizeiTsuchiEnum = (CalcTaxKan) value;
            }
        }


        /// <summary>請求期間：終了日</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate SeisanKikanToIntDate
        {
            // The internal date store. It holds IntDate.Empty from the constructor until a date
            // that ValidateTool accepts is written through SeisanKikanTo.
            get;
            set;
        }
        /// <summary>連携用：請求期間：終了日</summary>
        public int SeisanKikanTo
        {
            get
            {
                // The getter converts the stored IntDate back to int, so a stored Empty comes out
                // as whatever int IntDate.Empty converts to.
                return (int)this.SeisanKikanToIntDate;
            }
            set
            {
                // Unlike the enum-backed setters, a rejected date does not throw. Any int that
                // ValidateTool.ValidateIntDate refuses is replaced by IntDate.Empty, so the
                // caller's value is lost without an error and a later read returns Empty's number.
                this.SeisanKikanToIntDate = (ValidateTool.ValidateIntDate((IntDate)value)) ? (IntDate)value : IntDate.Empty;
            }
        }


        /// <summary>支払締日</summary>
        public System.Int32 ShiharaiShimebi
        {
            // A plain int that accepts any value, including negatives. It starts at 0 in the
            // constructor.
            get;
            set;
        }


        /// <summary>支払先コード</summary>
        public System.String ShiharaisakiCode
        {
            get;
            set;
        }


        /// <summary>先方担当者ＩＤ</summary>
        public System.Int32 SenpoTantosyaId
        {
            get;
            set;
        }


        /// <summary>先方担当者名</summary>
        public System.String SenpoTantosyaMei
        {
            get;
            set;
        }


        /// <summary>部門コード</summary>
        public System.String BumonCode
        {
            get;
            set;
        }


        /// <summary>部門名</summary>
        public System.String BumonMei
        {
            get;
            set;
        }


        /// <summary>部門倉庫</summary>
        public System.String BumonSoko
        {
            get;
            set;
        }


        /// <summary>担当者コード</summary>
        public System.String TantosyaCode
        {
            get;
            set;
        }


        /// <summary>担当者名</summary>
        public System.String TantosyaMei
        {
            get;
            set;
        }


        /// <summary>使用区分</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PermissionType ShiyoKubunEnum
        {
            // The pattern is shared with BEInputInfoSms.ShiyoKubunEnum. Both use PermissionType
            // and the same label in their error message.
            get;
            set;
        }
        /// <summary>連携用：使用区分</summary>
        public short ShiyoKubun
        {
            get
            {
                return (short)this.ShiyoKubunEnum;
            }
            set
            {
                // Only PermissionType members are accepted. The constructor's
                // PermissionType.Permission is set on the internal property, so it never passes
                // through this check.
                if (!Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
                this.ShiyoKubunEnum = (PermissionType) value;
            }
        }


        /// <summary>仕入先備考</summary>
        public System.String Comment
        {
            get;
            set;
        }


        /// <summary>企業コード１</summary>
        public System.String KigyoCode1
        {
            get;
            set;
        }


        /// <summary>企業コード２</summary>
        public System.String KigyoCode2
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputInfoRms()
        {
            // Every string property is set to string.Empty, so a freshly built instance has no
            // null strings. Each numeric field starts at 0 and each enum field at a named member.
            // BEInputInfoSms does not do this.
            BEVersion = 1;
            // The starting status is assigned to the internal enum directly, without the IsDefined
            // check the public Status setter applies.
            StatusEnum = BEInputShiresakiInfo.InputShiresakiResult.Success;
            ShiresakiCode = string.Empty;
            AitesakiId = 0;
            ShiresakiMei1 = string.Empty;
            ShiresakiMei2 = string.Empty;
            Jyusyo1 = string.Empty;
            Jyusyo2 = string.Empty;
            YubinBango = string.Empty;
            TelNo = string.Empty;
            FAXNo = string.Empty;
            AitesakiKeisyo = string.Empty;
            SenpoTantosyaKeisyo = string.Empty;
            AitesakiMailAddress = string.Empty;
            SenpoTantosyaMailAddress = string.Empty;
            // Default tax handling is ConversionTax.DefaultSetting, with RoundDown for both the amount
            // and tax fractions.
            ZeiKansanEnum = ConversionTax.DefaultSetting;
            KingakuHasuEnum = FractionRoundType.RoundDown;
            SyohizeiHasuEnum = TaxRoundType.RoundDown;
            // Toritsukekei is written straight to the enum. SyohizeiTsuchi reads it back as that
            // member's number.
            SyohizeiTsuchiEnum = CalcTaxKan.Toritsukekei;
            // The date starts as IntDate.Empty, which is the same value the SeisanKikanTo setter
            // stores when it rejects a date.
            SeisanKikanToIntDate = IntDate.Empty;
            ShiharaiShimebi = 0;
            ShiharaisakiCode = string.Empty;
            SenpoTantosyaId = 0;
            SenpoTantosyaMei = string.Empty;
            BumonCode = string.Empty;
            BumonMei = string.Empty;
            BumonSoko = string.Empty;
            TantosyaCode = string.Empty;
            TantosyaMei = string.Empty;
            // The usage field defaults to PermissionType.Permission.
            ShiyoKubunEnum = PermissionType.Permission;
            Comment = string.Empty;
            KigyoCode1 = string.Empty;
            KigyoCode2 = string.Empty;
        }
    }
    #endregion


    #region BEInputInfoRmsCondition
    /// <summary>
    /// 連携用ビジネスエンティティ
    /// 取得状態プロパティは本クラスに存在しません。
    /// </summary>
    [Serializable()]
    public class BEInputInfoRmsCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// Initialized to an empty string. No member of this class assigns it afterward.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputInfoRmsCondition()
        {
        }
        /// <summary>
        /// 不正メッセージを返します
        /// </summary>
        /// <returns></returns>
        public string GetInvalidMessage()
        {
            // Returns the stored message, which for any instance of this class is the empty string
            // from the field initializer.
            return this.m_InvalidMessage;
        }
        #region Validate
        /// <summary>
        /// ビジネスエンティティの正当性チェックを行います
        /// </summary>
        /// <returns>結果</returns>
        public  bool Validate()
        {
            // Returns true for every instance without inspecting any state. Callers that check the
            // entity through the IBusinessEntityBase contract always see it as valid.
            return true;
        }
        #endregion
    }
    #endregion
    #region BEInputInfoSms
    /// <summary>
    /// 連携用ビジネスエンティティ
    /// データの入力に必要なパラメータや取得したデータが含まれています。
    /// </summary>
    [Serializable()]
    public class BEInputInfoSms : BusinessEntityBase
    {
        /// <summary>BEバージョン番号</summary>
        public int BEVersion
        {
            // Set to 1 in the constructor, the same as in BEInputInfoRms.
            get;
            set;
        }


        /// <summary>取得状態</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BEInputSyohinInfo.InputSyohinResult StatusEnum
        {
            // The status uses InputSyohinResult, which is a different enum from the one
            // BEInputInfoRms uses. The public Status setter checks against this enum only.
            get;
            set;
        }
        /// <summary>連携用：ステータス</summary>
        public short Status
        {
            get
            {
                return (short)this.StatusEnum;
            }
            set
            {
                // The short is widened to int and looked up in InputSyohinResult. An undefined
                // code throws TormetoIntegratedException, and the stored status stays unchanged.
                if (!Enum.IsDefined(typeof(BEInputSyohinInfo.InputSyohinResult), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "取得状態"));
                }
                this.StatusEnum = (BEInputSyohinInfo.InputSyohinResult) value;
            }
        }


        /// <summary>（必須）商品コード</summary>
        public System.String SyohinCode
        {
            get;
            set;
        }


        /// <summary>システム区分</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal SystemType SystemKubunEnum
        {
            // This and the other enum-backed fields in this class are not set by the constructor.
            // They start at the zero value of their enum type until something assigns them.
            get;
            set;
        }
        /// <summary>連携用：システム区分</summary>
        public short SystemKubun
        {
            get
            {
                return (short)this.SystemKubunEnum;
            }
            set
            {
                if (!Enum.IsDefined(typeof(SystemType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "システム区分"));
                }
                this.SystemKubunEnum = (SystemType) value;
            }
        }


        /// <summary>マスター区分</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal MasterType MasterKubunEnum
        {
            get;
            set;
        }
        /// <summary>連携用：マスター区分</summary>
        public short MasterKubun
        {
            get
            {
                return (short)this.MasterKubunEnum;
            }
            set
            {
                // Only members of MasterType are accepted. Any other number throws with the label
                // for this field.
                if (!Enum.IsDefined(typeof(MasterType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "マスター区分"));
                }
                this.MasterKubunEnum = (MasterType) value;
            }
        }


        /// <summary>在庫管理</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal RevOnOffType ZaikoKanriEnum
        {
            get;
            set;
        }
        /// <summary>連携用：在庫管理</summary>
        public short ZaikoKanri
        {
            get
            {
                return (short)this.ZaikoKanriEnum;
            }
            set
            {
                // The check is against RevOnOffType. LotKanri uses the same enum, so both fields
                // accept the same set of codes.
                if (!Enum.IsDefined(typeof(RevOnOffType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "在庫管理"));
                }
                this.ZaikoKanriEnum = (RevOnOffType) value;
            }
        }


        /// <summary>税区分</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TaxKbn ZeiKubunEnum
        {
            get;
            set;
        }
        /// <summary>連携用：税区分</summary>
        public short ZeiKubun
        {
            get
            {
                return (short)this.ZeiKubunEnum;
            }
            set
            {
                // The check is against TaxKbn. The separate ZeikomiKubun field below is checked
                // against TaxType.
                if (!Enum.IsDefined(typeof(TaxKbn), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税区分"));
                }
                this.ZeiKubunEnum = (TaxKbn) value;
            }
        }


        /// <summary>税込区分</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TaxType ZeikomiKubunEnum
        {
            get;
            set;
        }
        /// <summary>連携用：税込区分</summary>
        public short ZeikomiKubun
        {
            get
            {
                return (short)this.ZeikomiKubunEnum;
            }
            set
            {
                if (!Enum.IsDefined(typeof(TaxType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税込区分"));
                }
                this.ZeikomiKubunEnum = (TaxType) value;
            }
        }


        /// <summary>単価小数桁</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit TankaKetaEnum
        {
            // The unit price, quantity, unit count and box count fields each have their own
            // internal Digit store. All four public setters check against the same Digit enum.
            get;
            set;
        }
        /// <summary>連携用：単価小数桁</summary>
        public short TankaKeta
        {
            get
            {
                return (short)this.TankaKetaEnum;
            }
            set
            {
                // A code that Digit does not define throws. Because the four fields share one
                // enum, a code rejected here is also rejected by the three other setters.
                if (!Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
                }
                this.TankaKetaEnum = (Digit) value;
            }
        }


        /// <summary>数量小数桁</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit SuryoKetaEnum
        {
            get;
            set;
        }
        /// <summary>連携用：数量小数桁</summary>
        public short SuryoKeta
        {
            get
            {
                return (short)this.SuryoKetaEnum;
            }
            set
            {
                if (!Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
                }
                this.SuryoKetaEnum = (Digit) value;
            }
        }


        /// <summary>入数小数桁</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit IrisuKetaEnum
        {
            get;
            set;
        }
        /// <summary>連携用：入数小数桁</summary>
        public short IrisuKeta
        {
            get
            {
                return (short)this.IrisuKetaEnum;
            }
            set
            {
                if (!Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入数小数桁"));
                }
                this.IrisuKetaEnum = (Digit) value;
            }
        }


        /// <summary>箱数小数桁</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit HakosuKetaEnum
        {
            get;
            set;
        }
        /// <summary>連携用：箱数小数桁</summary>
        public short HakosuKeta
        {
            get
            {
                return (short)this.HakosuKetaEnum;
            }
            set
            {
                if (!Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "箱数小数桁"));
                }
                this.HakosuKetaEnum = (Digit) value;
            }
        }


        /// <summary>商品名</summary>
        public System.String SyohinMei
        {
            get;
            set;
        }


        /// <summary>商品名２</summary>
        public System.String SyohinMei2
        {
            get;
            set;
        }


        /// <summary>規格型番</summary>
        public System.String KikakuKataban
        {
            get;
            set;
        }


        /// <summary>色</summary>
        public System.String Color
        {
            get;
            set;
        }


        /// <summary>サイズ</summary>
        public System.String Size
        {
            get;
            set;
        }


        /// <summary>倉庫</summary>
        public System.String SokoCode
        {
            get;
            set;
        }


        /// <summary>入数</summary>
        public System.Decimal Irisu
        {
            // A plain decimal with no scale check. TankaKeta, SuryoKeta, IrisuKeta and HakosuKeta
            // are not applied to Irisu, Suryo or Tanka anywhere in this class.
            get;
            set;
        }


        /// <summary>数量</summary>
        public System.Decimal Suryo
        {
            get;
            set;
        }


        /// <summary>単位</summary>
        public System.String Tani
        {
            get;
            set;
        }


        /// <summary>単価</summary>
        public System.Decimal Tanka
        {
            get;
            set;
        }


        /// <summary>原単価</summary>
        public System.Decimal GenTanka
        {
            get;
            set;
        }


        /// <summary>売単価</summary>
        public System.Decimal BaiTanka
        {
            get;
            set;
        }


        /// <summary>標準価格</summary>
        public System.Decimal HyojunKakaku
        {
            get;
            set;
        }


        /// <summary>計算式</summary>
        public System.Int16 Keisanshiki
        {
            // A bare Int16 with no enum wrapper, so unlike the coded short properties, any short
            // value is stored as given.
            get;
            set;
        }


        /// <summary>商品項目１</summary>
        public System.Decimal SyohinKomoku1
        {
            get;
            set;
        }


        /// <summary>商品項目２</summary>
        public System.Decimal SyohinKomoku2
        {
            get;
            set;
        }


        /// <summary>商品項目３</summary>
        public System.Decimal SyohinKomoku3
        {
            get;
            set;
        }


        /// <summary>使用区分</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PermissionType ShiyoKubunEnum
        {
            get;
            set;
        }
        /// <summary>連携用：使用区分</summary>
        public short ShiyoKubun
        {
            get
            {
                return (short)this.ShiyoKubunEnum;
            }
            set
            {
                if (!Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
                this.ShiyoKubunEnum = (PermissionType) value;
            }
        }


        /// <summary>商品備考</summary>
        public System.String Comment
        {
            get;
            set;
        }


        /// <summary>税率</summary>
        public System.Decimal ZeiRitsu
        {
            // A plain decimal with no range check. The default is 0 because the constructor does
            // not assign it.
            get;
            set;
        }


        /// <summary>数量端数</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal FractionRoundType SuryoHasuEnum
        {
            get;
            set;
        }
        /// <summary>連携用：数量端数</summary>
        public short SuryoHasu
        {
            get
            {
                return (short)this.SuryoHasuEnum;
            }
            set
            {
                // This is the same FractionRoundType check that BEInputInfoRms.KingakuHasu uses.
                if (!Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量端数"));
                }
                this.SuryoHasuEnum = (FractionRoundType) value;
            }
        }


        /// <summary>原価端数</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal FractionRoundType GenkaHasuEnum
        {
            get;
            set;
        }
        /// <summary>連携用：原価端数</summary>
        public short GenkaHasu
        {
            get
            {
                return (short)this.GenkaHasuEnum;
            }
            set
            {
                // The check is against FractionRoundType, like SuryoHasu. A rejected value leaves
                // GenkaHasuEnum unchanged.
                if (!Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "原価端数"));
                }
                this.GenkaHasuEnum = (FractionRoundType) value;
            }
        }


        /// <summary>原価消費税端数</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TaxRoundType GenkaSyohizeiHasuEnum
        {
            get;
            set;
        }
        /// <summary>連携用：原価消費税端数</summary>
        public short GenkaSyohizeiHasu
        {
            get
            {
                return (short)this.GenkaSyohizeiHasuEnum;
            }
            set
            {
                // The check is against TaxRoundType, like BEInputInfoRms.SyohizeiHasu.
                if (!Enum.IsDefined(typeof(TaxRoundType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "原価消費税端数"));
                }
                this.GenkaSyohizeiHasuEnum = (TaxRoundType) value;
            }
        }


        /// <summary>有効期間開始</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate YukoKikanKaishiIntDate
        {
            // Holds default(IntDate) until YukoKikanKaishi is set, because the constructor does
            // not initialize it to IntDate.Empty the way BEInputInfoRms does for its date.
            get;
            set;
        }
        /// <summary>連携用：有効期間開始</summary>
        public int YukoKikanKaishi
        {
            get
            {
                return (int)this.YukoKikanKaishiIntDate;
            }
            set
            {
                // An int that ValidateTool.ValidateIntDate rejects is stored as IntDate.Empty
                // without an exception. No check compares this start date with YukoKikanSyuryo.
                this.YukoKikanKaishiIntDate = (ValidateTool.ValidateIntDate((IntDate)value)) ? (IntDate)value : IntDate.Empty;
            }
        }


        /// <summary>有効期間終了</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate YukoKikanSyuryoIntDate
        {
            get;
            set;
        }
        /// <summary>連携用：有効期間終了</summary>
        public int YukoKikanSyuryo
        {
            get
            {
                return (int)this.YukoKikanSyuryoIntDate;
            }
            set
            {
                // Follows the same rule as YukoKikanKaishi: an invalid date becomes IntDate.Empty,
                // and a valid one is stored even if it falls before the start date.
                this.YukoKikanSyuryoIntDate = (ValidateTool.ValidateIntDate((IntDate)value)) ? (IntDate)value : IntDate.Empty;
            }
        }


        /// <summary>単位区分</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PkbnType TaniKubunEnum
        {
            get;
            set;
        }
        /// <summary>連携用：単位区分</summary>
        public short TaniKubun
        {
            get
            {
                return (short)this.TaniKubunEnum;
            }
            set
            {
                // Only members of PkbnType are accepted. Any other short throws with the label for
                // this field.
                if (!Enum.IsDefined(typeof(PkbnType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分"));
                }
                this.TaniKubunEnum = (PkbnType) value;
            }
        }


        /// <summary>ロット管理</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal RevOnOffType LotKanriEnum
        {
            get;
            set;
        }
        /// <summary>連携用：ロット管理</summary>
        public short LotKanri
        {
            get
            {
                return (short)this.LotKanriEnum;
            }
            set
            {
                // Uses the same RevOnOffType check as ZaikoKanri, so both fields accept the same
                // codes.
                if (!Enum.IsDefined(typeof(RevOnOffType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "ロット管理"));
                }
                this.LotKanriEnum = (RevOnOffType) value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputInfoSms()
        {
            // Only the version number is set. The string properties stay null, the numeric ones
            // stay 0, the enums stay at their zero value and the dates stay at default(IntDate).
            // BEInputInfoRms's constructor fills every field instead.
            BEVersion = 1;
        }
    }
    #endregion
}
