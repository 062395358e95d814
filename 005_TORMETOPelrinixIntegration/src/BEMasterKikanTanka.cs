/*
 * Models a price table as a header plus a list of per-item detail rows, and supplies a separate
 * filter object for such tables. BEMasterKikanTanka owns one BEMasterKikanTankaHeader and a
 * get-only list of BEMasterKikanTankaDetail. The coded fields are stored internally as typed
 * values (IntDate, Digit or enums from BusinessEntity) and exposed as public int or short wrappers
 * for XML; the date wrappers fall back to IntDate.Empty when ValidateTool rejects a value, while
 * the enum wrappers throw on undefined codes. BEMasterKikanTankaCondition forwards code, date and
 * category values to StringCondition and IntDateCondition objects and gathers their failures in
 * Validate.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    #region メインエンティティ

    /// <summary>
    /// 期間単価マスターを表すビジネスエンティティです。
    /// </summary>
    [Serializable]
    public class BEMasterKikanTanka : BusinessEntityBase
    {
        #region field

        /// <summary>
        /// Created once with the object and never reassigned, so MasterKikanTankaDetailList is
        /// never null and all detail rows go into this same list.
        /// </summary>
        private readonly List<BEMasterKikanTankaDetail> m_MasterKikanTankaDetailList = new List<BEMasterKikanTankaDetail>();

        #endregion

        #region property

        /// <summary>
        /// BEバージョンを取得設定します
        /// </summary>
        public int BEVersion { get; set; }
        /// <summary>
        /// ヘッダを取得設定します
        /// </summary>
        public BEMasterKikanTankaHeader MasterKikanTankaHeader { get; set; }

        /// <summary>
        /// 明細を取得設定します
        /// </summary>
        public List<BEMasterKikanTankaDetail> MasterKikanTankaDetailList
        {
            // Exposes the list itself, not a copy: callers change the rows by adding to or
            // removing from it. There is no setter, so the XmlSerializer fills this existing
            // instance when it reads the collection.
            get { return this.m_MasterKikanTankaDetailList; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 期間単価マスター情報ビジネスエンティティの新しいインスタンスを初期化します。
        /// </summary>
        public BEMasterKikanTanka()
        {
            // A header object exists from construction, so MasterKikanTankaHeader can be read
            // without a null check, though the public setter still lets a caller replace it or set
            // null.
            this.MasterKikanTankaHeader = new BEMasterKikanTankaHeader();

            // BEVersion starts at 1 on every new instance, as in the other entities.
            this.BEVersion = 1;
        }
        #endregion
    }
    #endregion

    #region サブエンティティ

    /// <summary>
    /// 期間単価マスターヘッダ部を表すビジネスエンティティです。
    /// </summary>
    [Serializable]
    public class BEMasterKikanTankaHeader : BusinessEntityBase
    {
        #region Property

        /// <summary>
        /// 期間単価コードを取得設定します
        /// <para>主キー</para>
        /// </summary>
        public string KikanTankaCode { get; set; }

        /// <summary>
        /// 期間単価名を取得設定します
        /// </summary>
        public string KikanTankaMei { get; set; }

        /// <summary>
        /// 単価有効期間開始を取得設定します
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate YukoKikanKaishiIntDate { get; set; }
        /// <summary>
        /// 単価有効期間開始を取得設定します
        /// </summary>
        public int YukoKikanKaishi
        {
            get
            {
                // Reads the internal IntDate back as an int through IntDate's explicit conversion,
                // so whatever the setter stored, including IntDate.Empty after a rejected value,
                // is what gets serialized.
                return (int)this.YukoKikanKaishiIntDate;
            }
            set
            {
                // The incoming int is cast to IntDate and checked by ValidateTool.ValidateIntDate.
                // When the check fails, the value is silently replaced by IntDate.Empty instead of
                // throwing, so reading YukoKikanKaishi back after a bad assignment returns Empty's
                // int form, not the number given. The short enum wrappers on the detail rows throw
                // instead.
                this.YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 単価有効期間終了を取得設定します
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }
        /// <summary>
        /// 単価有効期間終了を取得設定します
        /// </summary>
        public int YukoKikanSyuryo
        {
            get
            {
                return (int)this.YukoKikanSyuryoIntDate;
            }
            set
            {
                // Same fallback as YukoKikanKaishi: a rejected end date becomes IntDate.Empty, and
                // the setter does not compare it with the start date.
                this.YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 登録ユーザーを取得設定します
        /// </summary>
        public int TorokuUser { get; set; }

        /// <summary>
        /// 登録プログラム名を取得設定します
        /// </summary>
        public string TorokuProgram { get; set; }

        /// <summary>
        /// 登録日を取得設定します
        /// </summary>
        public DateTime Torokubi { get; set; }

        /// <summary>
        /// 更新ユーザーを取得設定します
        /// </summary>
        public int KosinUser { get; set; }

        /// <summary>
        /// 更新プログラム名を取得設定します
        /// </summary>
        public string KosinProgram { get; set; }

        /// <summary>
        /// 更新日を取得設定します
        /// </summary>
        public DateTime Kosinbi { get; set; }

        /// <summary>
        /// 予備short1を取得設定します
        /// </summary>
        public short YobiShort1 { get; set; }

        /// <summary>
        /// 予備int1を取得設定します
        /// </summary>
        public int YobiInt1 { get; set; }

        /// <summary>
        /// 予備decimal1を取得設定します
        /// </summary>
        public decimal YobiDecimal1 { get; set; }

        /// <summary>
        /// 予備string1を取得設定します
        /// </summary>
        public string YobiString1 { get; set; }
        #endregion
        #region コンストラクタ

        /// <summary>
        /// 期間単価マスター情報ヘッダー部ビジネスエンティティの新しいインスタンスを初期化します。
        /// </summary>
        public BEMasterKikanTankaHeader()
        {
            // Strings start empty and both dates start as IntDate.Empty, so an unfilled header
            // carries no nulls.
            this.KikanTankaCode = string.Empty;
            this.KikanTankaMei = string.Empty;
            // The internal IntDate properties are assigned directly here, bypassing the validating
            // int setters, since IntDate.Empty is the value those setters fall back to anyway.
            this.YukoKikanKaishiIntDate = IntDate.Empty;
            this.YukoKikanSyuryoIntDate = IntDate.Empty;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // Registration and update times each take DateTime.Now, in local time, when the header
            // is built; XML input that supplies them overwrites these.
            this.Torokubi = System.DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = System.DateTime.Now;
            this.YobiShort1 = 0;
            this.YobiInt1 = 0;
            this.YobiDecimal1 = 0m;
            this.YobiString1 = string.Empty;
        }
        #endregion
    }

    /// <summary>
    /// 期間単価マスター明細部を表すビジネスエンティティです。
    /// </summary>
    [Serializable]
    public class BEMasterKikanTankaDetail : BusinessEntityBase
    {
        #region Property
        /// <summary>
        /// 期間単価コードを取得設定します
        /// </summary>
        public string KikanTankaCode { get; set; }

        /// <summary>
        /// 商品コードを取得設定します
        /// </summary>
        public string SyohinCode { get; set; }

        /// <summary>
        /// 商品名を取得設定します
        /// </summary>
        public string SyohinMei { get; set; }

        /// <summary>
        /// 単価小数桁を取得設定します
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal Digit TankaKetaEnum { get; set; }
        /// <summary>
        /// 単価小数桁を取得設定します
        /// </summary>
        public short TankaKeta
        {
            // The short is the numeric value of the Digit member. TankaKetaEnum is what internal
            // code reads and is excluded from XML, so this wrapper alone carries the value when
            // serialized.
            get { return (short)this.TankaKetaEnum; }
            set
            {
                // Only values defined in Digit are accepted. Anything else throws a
                // TormetoIntegratedException naming the field, so bad incoming data fails at
                // deserialization and is not stored. The cast to int is needed because
                // Enum.IsDefined wants a value of the enum's underlying type.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    // Only reached for defined Digit values, so after a successful set through
                    // this wrapper TankaKetaEnum holds a named Digit member.
                    this.TankaKetaEnum = (Digit)value;
                }
                else
                {
                    // The message embeds the rejected number in quotes followed by the field
                    // label, so the caller can tell which field and value failed.
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
                }
            }
        }

        /// <summary>
        /// 使用区分を取得設定します
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal BusinessEntity.PermissionType ShiyoKubunEnum { get; set; }
        /// <summary>
        /// 使用区分を取得設定します
        /// </summary>
        public short ShiyoKubun
        {
            // ShiyoKubun follows the TankaKeta pattern with BusinessEntity.PermissionType: the
            // getter returns the enum's number as a short.
            get { return (short)this.ShiyoKubunEnum; }
            set
            {
                // An undefined code throws with the 使用区分 label and leaves ShiyoKubunEnum at its
                // previous value, which is Permission for a row fresh from the constructor.
                if (Enum.IsDefined(typeof(BusinessEntity.PermissionType), (int)value))
                {
                    this.ShiyoKubunEnum = (BusinessEntity.PermissionType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
            }
        }

        /// <summary>
        /// システム区分を取得設定します
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal BusinessEntity.SystemType SystemKubunEnum { get; set; }
        /// <summary>
        /// システム区分を取得設定します
        /// </summary>
        public short SystemKubun
        {
            get { return (short)this.SystemKubunEnum; }
            set
            {
                // Same check against BusinessEntity.SystemType; a row built by the constructor
                // stays at SystemType.Common until a defined code is assigned.
                if (Enum.IsDefined(typeof(BusinessEntity.SystemType), (int)value))
                {
                    this.SystemKubunEnum = (BusinessEntity.SystemType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "システム区分"));
                }
            }
        }

        /// <summary>
        /// マスター区分を取得設定します
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal BusinessEntity.MasterType MasterKubunEnum { get; set; }
        /// <summary>
        /// マスター区分を取得設定します
        /// </summary>
        public short MasterKubun
        {
            get { return (short)this.MasterKubunEnum; }
            set
            {
                // Same check against BusinessEntity.MasterType, throwing with the マスター区分 label for
                // undefined codes.
                if (Enum.IsDefined(typeof(BusinessEntity.MasterType), (int)value))
                {
                    this.MasterKubunEnum = (BusinessEntity.MasterType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "マスター区分"));
                }
            }
        }

        /// <summary>
        /// 単価を取得設定します
        /// </summary>
        public decimal Tanka { get; set; }

        /// <summary>
        /// 原価を取得設定します
        /// </summary>
        public decimal Genka { get; set; }

        /// <summary>
        /// 売価１を取得設定します
        /// </summary>
        public decimal Baika1 { get; set; }

        /// <summary>
        /// 売価２を取得設定します
        /// </summary>
        public decimal Baika2 { get; set; }

        /// <summary>
        /// 売価３を取得設定します
        /// </summary>
        public decimal Baika3 { get; set; }

        /// <summary>
        /// 売価４を取得設定します
        /// </summary>
        public decimal Baika4 { get; set; }

        /// <summary>
        /// 売価５を取得設定します
        /// </summary>
        public decimal Baika5 { get; set; }

        /// <summary>
        /// 仕入単価を取得設定します
        /// </summary>
        public decimal ShireTanka { get; set; }

        /// <summary>
        /// 掛率計算を取得設定します
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal BusinessEntity.OnOffType KakeritsuKeisanEnum { get; set; }
        /// <summary>
        /// 掛率計算を取得設定します
        /// </summary>
        public short KakeritsuKeisan
        {
            get { return (short)this.KakeritsuKeisanEnum; }
            set
            {
                // Same check against BusinessEntity.OnOffType; the constructor starts the row at
                // Off.
                if (Enum.IsDefined(typeof(BusinessEntity.OnOffType), (int)value))
                {
                    this.KakeritsuKeisanEnum = (BusinessEntity.OnOffType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "掛率計算"));
                }
            }
        }

        /// <summary>
        /// 予備short1を取得設定します
        /// </summary>
        public short YobiShort1 { get; set; }

        /// <summary>
        /// 予備int1を取得設定します
        /// </summary>
        public int YobiInt1 { get; set; }

        /// <summary>
        /// 予備decimal1を取得設定します
        /// </summary>
        public decimal YobiDecimal1 { get; set; }

        /// <summary>
        /// 予備string1を取得設定します
        /// </summary>
        public string YobiString1 { get; set; }

        /// <summary>
        /// 登録ユーザーを取得設定します
        /// </summary>
        public int TorokuUser { get; set; }

        /// <summary>
        /// 登録プログラム名を取得設定します
        /// </summary>
        public string TorokuProgram { get; set; }

        /// <summary>
        /// 登録日を取得設定します
        /// </summary>
        public DateTime Torokubi { get; set; }

        /// <summary>
        /// 更新ユーザーを取得設定します
        /// </summary>
        public int KosinUser { get; set; }

        /// <summary>
        /// 更新プログラム名を取得設定します
        /// </summary>
        public string KosinProgram { get; set; }

        /// <summary>
        /// 更新日を取得設定します
        /// </summary>
        public DateTime Kosinbi { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 期間単価マスター情報明細部ビジネスエンティティの新しいインスタンスを初期化します。
        /// </summary>
        public BEMasterKikanTankaDetail()
        {
            // Every string starts empty and every amount at 0m, so a new detail row carries no
            // nulls and zero prices.
            this.KikanTankaCode = string.Empty;
            this.SyohinCode = string.Empty;
            this.SyohinMei = string.Empty;
            // Enum defaults are written to the internal typed properties directly, skipping the
            // public short setters and their IsDefined checks, since these constants are already
            // members of their enums.
            this.TankaKetaEnum = Digit.Zero;
            this.ShiyoKubunEnum = BusinessEntity.PermissionType.Permission;
            this.SystemKubunEnum = BusinessEntity.SystemType.Common;
            this.Tanka = 0m;
            this.Genka = 0m;
            this.Baika1 = 0m;
            this.Baika2 = 0m;
            this.Baika3 = 0m;
            this.Baika4 = 0m;
            this.Baika5 = 0m;
            this.ShireTanka = 0m;
            this.KakeritsuKeisanEnum = BusinessEntity.OnOffType.Off;
            this.YobiShort1 = 0;
            this.YobiInt1 = 0;
            this.YobiDecimal1 = 0m;
            this.YobiString1 = string.Empty;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // Both audit times come from separate DateTime.Now reads at construction.
            this.Torokubi = System.DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = System.DateTime.Now;
        }
        #endregion
    }
    #endregion

    #region 抽出条件エンティティ

    /// <summary>
    /// 期間単価マスターを表すビジネスエンティティです。
    /// </summary>
    [Serializable()]
    public class BEMasterKikanTankaCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region Field
        /// <summary>
        /// 期間単価コード条件
        /// </summary>
        StringCondition m_KikanTankaCodeCondition;


        /// <summary>
        /// 期間単価名
        /// </summary>
        string m_KikanTankaMei = string.Empty;

        /// <summary>
        /// 期間単価名条件演算子
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal WhereQueryOperator KikanTankaMeiOperator;

        /// <summary>
        /// 単価有効期間開始条件
        /// </summary>
        IntDateCondition m_YukoKikanKaishiCondition;

        /// <summary>
        /// 単価有効期間終了条件
        /// </summary>
        IntDateCondition m_YukoKikanSyuryoCondition;

        /// <summary>
        /// 商品コード条件
        /// </summary>
        StringCondition m_SyohinCodeCondition;


        /// <summary>
        /// 商品名
        /// </summary>
        string m_SyohinMei = string.Empty;

        /// <summary>
        /// 商品名条件演算子
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal WhereQueryOperator SyohinMeiOperator;

        /// <summary>
        /// 商品区分１条件
        /// </summary>
        StringCondition m_SyohinKubun1Condition;

        /// <summary>
        /// 商品区分２条件
        /// </summary>
        StringCondition m_SyohinKubun2Condition;

        /// <summary>
        /// 商品区分３条件
        /// </summary>
        StringCondition m_SyohinKubun3Condition;

        /// <summary>
        /// 商品区分４条件
        /// </summary>
        StringCondition m_SyohinKubun4Condition;

        /// <summary>
        /// 商品区分５条件
        /// </summary>
        StringCondition m_SyohinKubun5Condition;
        #endregion

        #region Property


        #region 期間単価コード
        /// <summary>
        /// 期間単価コード条件プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition KikanTankaCodeCondition
        {
            get
            {
                // Gives code in this assembly the whole condition object instead of the three
                // public wrappers; XmlIgnore keeps it out of XML, where those wrappers carry the
                // values.
                return this.m_KikanTankaCodeCondition;
            }
        }

        /// <summary>
        /// 期間単価コードを取得設定します
        /// <para>主キー</para>
        /// </summary>
        public string KikanTankaCode
        {
            get
            {
                // KikanTankaCode, KikanTankaCodeFrom and KikanTankaCodeTo all forward to the one
                // StringCondition created in the constructor. A single value and a From/To range
                // for the same field therefore live side by side in that object, which decides how
                // they combine.
                return this.m_KikanTankaCodeCondition.Single;
            }
            set
            {
                this.m_KikanTankaCodeCondition.Single = value;
            }
        }
        /// <summary>
        /// 期間単価コードFROMを取得設定します
        /// </summary>
        public string KikanTankaCodeFrom
        {
            get
            {
                // Lower bound stored beside the single value; this wrapper does no checking of its
                // own and leaves that to StringCondition.Validate.
                return this.m_KikanTankaCodeCondition.From;
            }
            set
            {
                this.m_KikanTankaCodeCondition.From = value;
            }
        }
        /// <summary>
        /// 期間単価コードTOを取得設定します
        /// </summary>
        public string KikanTankaCodeTo
        {
            get
            {
                // Upper bound of the same range, likewise forwarded without local checks.
                return this.m_KikanTankaCodeCondition.To;
            }
            set
            {
                this.m_KikanTankaCodeCondition.To = value;
            }
        }
        #endregion

        #region 期間単価名
        /// <summary>
        /// 期間単価名を取得設定します
        /// </summary>
        public string KikanTankaMei
        {
            get
            {
                // Returns an empty string when the field holds null, so callers never see null
                // from this getter.
                return (this.m_KikanTankaMei ?? string.Empty);
            }
            set
            {
                // Null becomes empty and trailing whitespace is removed before storing. For
                // example, "ABC  " is stored as "ABC", while leading spaces stay.
                this.m_KikanTankaMei = (value ?? string.Empty).TrimEnd();
                // The operator becomes Like only if it is still None. The first assignment of any
                // value, even an empty one, therefore turns on a Like filter, and a later
                // assignment through this setter never overrides an operator already set.
                if (this.KikanTankaMeiOperator == WhereQueryOperator.None)
                {
                    this.KikanTankaMeiOperator = WhereQueryOperator.Like;
                }
            }
        }
        #endregion

        #region 単価有効期間開始
        /// <summary>
        /// 単価有効期間開始条件プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDateCondition YukoKikanKaishiCondition
        {
            get
            {
                // Internal access to the start-date condition object, hidden from XML like the
                // string conditions.
                return this.m_YukoKikanKaishiCondition;
            }
        }

        /// <summary>
        /// 単価有効期間開始を取得設定します
        /// </summary>
        public int YukoKikanKaishi
        {
            get
            {
                // The date values forward to an IntDateCondition through its _Int accessors, so
                // this entity deals only in ints and the condition object does any conversion and
                // checking. Single, From and To share one object, as with the code fields.
                return this.m_YukoKikanKaishiCondition.Single_Int;
            }
            set
            {
                this.m_YukoKikanKaishiCondition.Single_Int = value;
            }
        }
        /// <summary>
        /// 単価有効期間開始FROMを取得設定します
        /// </summary>
        public int YukoKikanKaishiFrom
        {
            get
            {
                // From_Int and To_Int hold a range of start dates as ints in the same object as
                // the single value.
                return this.m_YukoKikanKaishiCondition.From_Int;
            }
            set
            {
                this.m_YukoKikanKaishiCondition.From_Int = value;
            }
        }
        /// <summary>
        /// 単価有効期間開始TOを取得設定します
        /// </summary>
        public int YukoKikanKaishiTo
        {
            get
            {
                // Upper bound of the start-date range; like every date wrapper here, it passes the
                // int through unchanged.
                return this.m_YukoKikanKaishiCondition.To_Int;
            }
            set
            {
                this.m_YukoKikanKaishiCondition.To_Int = value;
            }
        }
        #endregion

        #region 単価有効期間終了
        /// <summary>
        /// 単価有効期間終了条件プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDateCondition YukoKikanSyuryoCondition
        {
            get
            {
                return this.m_YukoKikanSyuryoCondition;
            }
        }

        /// <summary>
        /// 単価有効期間終了を取得設定します
        /// </summary>
        public int YukoKikanSyuryo
        {
            get
            {
                // Same layout as YukoKikanKaishi on a separate IntDateCondition, so start-date and
                // end-date filters are independent.
                return this.m_YukoKikanSyuryoCondition.Single_Int;
            }
            set
            {
                this.m_YukoKikanSyuryoCondition.Single_Int = value;
            }
        }
        /// <summary>
        /// 単価有効期間終了FROMを取得設定します
        /// </summary>
        public int YukoKikanSyuryoFrom
        {
            get
            {
                return this.m_YukoKikanSyuryoCondition.From_Int;
            }
            set
            {
                // End-date range bounds, independent of the start-date range.
                this.m_YukoKikanSyuryoCondition.From_Int = value;
            }
        }
        /// <summary>
        /// 単価有効期間終了TOを取得設定します
        /// </summary>
        public int YukoKikanSyuryoTo
        {
            get
            {
                return this.m_YukoKikanSyuryoCondition.To_Int;
            }
            set
            {
                this.m_YukoKikanSyuryoCondition.To_Int = value;
            }
        }
        #endregion

        #region 商品コード
        /// <summary>
        /// 商品コード条件プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinCodeCondition
        {
            get
            {
                // Internal handle on the item-code condition, as with KikanTankaCodeCondition.
                return this.m_SyohinCodeCondition;
            }
        }

        /// <summary>
        /// 商品コードを取得設定します
        /// </summary>
        public string SyohinCode
        {
            get
            {
                // SyohinCode follows the KikanTankaCode pattern on its own StringCondition.
                return this.m_SyohinCodeCondition.Single;
            }
            set
            {
                this.m_SyohinCodeCondition.Single = value;
            }
        }
        /// <summary>
        /// 商品コードFROMを取得設定します
        /// </summary>
        public string SyohinCodeFrom
        {
            get
            {
                return this.m_SyohinCodeCondition.From;
            }
            set
            {
                this.m_SyohinCodeCondition.From = value;
            }
        }
        /// <summary>
        /// 商品コードTOを取得設定します
        /// </summary>
        public string SyohinCodeTo
        {
            get
            {
                // Item-code upper bound, forwarded unchanged.
                return this.m_SyohinCodeCondition.To;
            }
            set
            {
                this.m_SyohinCodeCondition.To = value;
            }
        }
        #endregion

        #region 商品名
        /// <summary>
        /// 商品名を取得設定します
        /// </summary>
        public string SyohinMei
        {
            get
            {
                return (this.m_SyohinMei ?? string.Empty);
            }
            set
            {
                // Same normalisation as KikanTankaMei: null becomes empty and trailing whitespace
                // is trimmed.
                this.m_SyohinMei = (value ?? string.Empty).TrimEnd();
                // The first assignment switches SyohinMeiOperator from None to Like; an operator
                // set earlier is kept.
                if (this.SyohinMeiOperator == WhereQueryOperator.None)
                {
                    this.SyohinMeiOperator = WhereQueryOperator.Like;
                }
            }
        }
        #endregion

        #region 商品区分１
        /// <summary>
        /// 商品区分１条件プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun1Condition
        {
            get
            {
                return this.m_SyohinKubun1Condition;
            }
        }

        /// <summary>
        /// 商品区分１を取得設定します
        /// </summary>
        public string SyohinKubun1
        {
            get
            {
                return this.m_SyohinKubun1Condition.Single;
            }
            set
            {
                // SyohinKubun1 to SyohinKubun5 repeat the code-field pattern, each on its own
                // StringCondition, so setting one category never touches another.
                this.m_SyohinKubun1Condition.Single = value;
            }
        }
        /// <summary>
        /// 商品区分１FROMを取得設定します
        /// </summary>
        public string SyohinKubun1From
        {
            get
            {
                return this.m_SyohinKubun1Condition.From;
            }
            set
            {
                this.m_SyohinKubun1Condition.From = value;
            }
        }
        /// <summary>
        /// 商品区分１TOを取得設定します
        /// </summary>
        public string SyohinKubun1To
        {
            get
            {
                return this.m_SyohinKubun1Condition.To;
            }
            set
            {
                this.m_SyohinKubun1Condition.To = value;
            }
        }
        #endregion

        #region 商品区分２
        /// <summary>
        /// 商品区分２条件プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun2Condition
        {
            get
            {
                return this.m_SyohinKubun2Condition;
            }
        }

        /// <summary>
        /// 商品区分２を取得設定します
        /// </summary>
        public string SyohinKubun2
        {
            get
            {
                return this.m_SyohinKubun2Condition.Single;
            }
            set
            {
                // Category 2 forwards to m_SyohinKubun2Condition; its message is appended after
                // category 1's in Validate.
                this.m_SyohinKubun2Condition.Single = value;
            }
        }
        /// <summary>
        /// 商品区分２FROMを取得設定します
        /// </summary>
        public string SyohinKubun2From
        {
            get
            {
                return this.m_SyohinKubun2Condition.From;
            }
            set
            {
                this.m_SyohinKubun2Condition.From = value;
            }
        }
        /// <summary>
        /// 商品区分２TOを取得設定します
        /// </summary>
        public string SyohinKubun2To
        {
            get
            {
                return this.m_SyohinKubun2Condition.To;
            }
            set
            {
                this.m_SyohinKubun2Condition.To = value;
            }
        }
        #endregion

        #region 商品区分３
        /// <summary>
        /// 商品区分３条件プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun3Condition
        {
            get
            {
                return this.m_SyohinKubun3Condition;
            }
        }

        /// <summary>
        /// 商品区分３を取得設定します
        /// </summary>
        public string SyohinKubun3
        {
            get
            {
                return this.m_SyohinKubun3Condition.Single;
            }
            set
            {
                // Category 3 has its own condition object and is checked third among the
                // categories in Validate.
                this.m_SyohinKubun3Condition.Single = value;
            }
        }
        /// <summary>
        /// 商品区分３FROMを取得設定します
        /// </summary>
        public string SyohinKubun3From
        {
            get
            {
                return this.m_SyohinKubun3Condition.From;
            }
            set
            {
                this.m_SyohinKubun3Condition.From = value;
            }
        }
        /// <summary>
        /// 商品区分３TOを取得設定します
        /// </summary>
        public string SyohinKubun3To
        {
            get
            {
                return this.m_SyohinKubun3Condition.To;
            }
            set
            {
                this.m_SyohinKubun3Condition.To = value;
            }
        }
        #endregion

        #region 商品区分４
        /// <summary>
        /// 商品区分４条件プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun4Condition
        {
            get
            {
                return this.m_SyohinKubun4Condition;
            }
        }

        /// <summary>
        /// 商品区分４を取得設定します
        /// </summary>
        public string SyohinKubun4
        {
            get
            {
                return this.m_SyohinKubun4Condition.Single;
            }
            set
            {
                // Category 4 has its own condition object and is checked fourth among the
                // categories.
                this.m_SyohinKubun4Condition.Single = value;
            }
        }
        /// <summary>
        /// 商品区分４FROMを取得設定します
        /// </summary>
        public string SyohinKubun4From
        {
            get
            {
                return this.m_SyohinKubun4Condition.From;
            }
            set
            {
                this.m_SyohinKubun4Condition.From = value;
            }
        }
        /// <summary>
        /// 商品区分４TOを取得設定します
        /// </summary>
        public string SyohinKubun4To
        {
            get
            {
                return this.m_SyohinKubun4Condition.To;
            }
            set
            {
                this.m_SyohinKubun4Condition.To = value;
            }
        }
        #endregion

        #region 商品区分５
        /// <summary>
        /// 商品区分５条件プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun5Condition
        {
            get
            {
                return this.m_SyohinKubun5Condition;
            }
        }

        /// <summary>
        /// 商品区分５を取得設定します
        /// </summary>
        public string SyohinKubun5
        {
            get
            {
                return this.m_SyohinKubun5Condition.Single;
            }
            set
            {
                // Category 5 is the last field checked in Validate, so its message, if any, is the
                // final line.
                this.m_SyohinKubun5Condition.Single = value;
            }
        }
        /// <summary>
        /// 商品区分５FROMを取得設定します
        /// </summary>
        public string SyohinKubun5From
        {
            get
            {
                return this.m_SyohinKubun5Condition.From;
            }
            set
            {
                this.m_SyohinKubun5Condition.From = value;
            }
        }
        /// <summary>
        /// 商品区分５TOを取得設定します
        /// </summary>
        public string SyohinKubun5To
        {
            get
            {
                return this.m_SyohinKubun5Condition.To;
            }
            set
            {
                this.m_SyohinKubun5Condition.To = value;
            }
        }
        #endregion
        #endregion

        #region フィールド
        /// <summary>
        /// Text of the most recent Validate run; stays empty until Validate finds a failure.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 期間単価マスター抽出条件ビジネスエンティティの新しいインスタンスを初期化します。
        /// </summary>
        public BEMasterKikanTankaCondition()
        {
            // Each condition object is built here before any property can forward to it, and the
            // XmlSerializer also goes through this parameterless constructor, so deserialized
            // instances get them too. Each one gets the Japanese field label, and the string ones
            // also get a number that differs per field: 10 for the price-table code, 13 for the
            // item code and 6 for each category.
            this.m_KikanTankaCodeCondition = new StringCondition(10, "期間単価コード");
            // The date conditions take only the label, with no number.
            this.m_YukoKikanKaishiCondition = new IntDateCondition("単価有効期間開始");
            this.m_YukoKikanSyuryoCondition = new IntDateCondition("単価有効期間終了");
            this.m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            this.m_SyohinKubun1Condition = new StringCondition(6, "商品区分１");
            this.m_SyohinKubun2Condition = new StringCondition(6, "商品区分２");
            this.m_SyohinKubun3Condition = new StringCondition(6, "商品区分３");
            this.m_SyohinKubun4Condition = new StringCondition(6, "商品区分４");
            this.m_SyohinKubun5Condition = new StringCondition(6, "商品区分５");
        }
        #endregion

        #region IBusinessEntityBase メンバ

        /// <summary>
        /// 直前の検証結果メッセージを返します。
        /// </summary>
        public string GetInvalidMessage()
        {
            // Returns the message stored by the last Validate; calling it before any Validate
            // gives an empty string.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// エンティティの全プロパティに設定された値を検証し、結果を返します。
        /// </summary>
        public bool Validate()
        {
            //プロパティ値の検証の結果メッセージ文字列
            System.Text.StringBuilder sbResultMsg = new System.Text.StringBuilder();

            //前回の検証メッセージ文字列を空にしておく
            this.m_InvalidMessage = string.Empty;


            //検証に失敗したら
            if (!(this.m_KikanTankaCodeCondition.Validate()))
            {
                //検証メッセージを取得
                sbResultMsg.AppendLine(this.m_KikanTankaCodeCondition.GetInvalidMessage());
            }


            // The two name fields have no condition object, so they are checked by the static
            // StringCondition.ValidateString, which reports failure by throwing
            // TormetoBEException. Catching it here lets validation continue to the remaining
            // fields instead of stopping at the first failure. The call receives both the raw
            // field and the normalized property value.
            try
            {
                //文字列の検証
                StringCondition.ValidateString(this.m_KikanTankaMei, true, this.KikanTankaMei, 16, "期間単価名");
            }
            catch (TORMETO.BaseFramework.TormetoBEException ex)
            {
                //検証メッセージを取得
                sbResultMsg.AppendLine(ex.Message);
            }


            //検証に失敗したら
            if (!(this.m_YukoKikanKaishiCondition.Validate()))
            {
                //検証メッセージを取得
                sbResultMsg.AppendLine(this.m_YukoKikanKaishiCondition.GetInvalidMessage());
            }


            //検証に失敗したら
            if (!(this.m_YukoKikanSyuryoCondition.Validate()))
            {
                //検証メッセージを取得
                sbResultMsg.AppendLine(this.m_YukoKikanSyuryoCondition.GetInvalidMessage());
            }


            //検証に失敗したら
            if (!(this.m_SyohinCodeCondition.Validate()))
            {
                //検証メッセージを取得
                sbResultMsg.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
            }


            // Same try/catch check for SyohinMei, with the same number and its own label; any
            // other exception type is not caught and leaves Validate.
            try
            {
                //文字列の検証
                StringCondition.ValidateString(this.m_SyohinMei, true, this.SyohinMei, 16, "商品名");
            }
            catch (TORMETO.BaseFramework.TormetoBEException ex)
            {
                //検証メッセージを取得
                sbResultMsg.AppendLine(ex.Message);
            }


            //検証に失敗したら
            if (!(this.m_SyohinKubun1Condition.Validate()))
            {
                //検証メッセージを取得
                sbResultMsg.AppendLine(this.m_SyohinKubun1Condition.GetInvalidMessage());
            }


            //検証に失敗したら
            if (!(this.m_SyohinKubun2Condition.Validate()))
            {
                //検証メッセージを取得
                sbResultMsg.AppendLine(this.m_SyohinKubun2Condition.GetInvalidMessage());
            }


            //検証に失敗したら
            if (!(this.m_SyohinKubun3Condition.Validate()))
            {
                //検証メッセージを取得
                sbResultMsg.AppendLine(this.m_SyohinKubun3Condition.GetInvalidMessage());
            }


            //検証に失敗したら
            if (!(this.m_SyohinKubun4Condition.Validate()))
            {
                //検証メッセージを取得
                sbResultMsg.AppendLine(this.m_SyohinKubun4Condition.GetInvalidMessage());
            }


            //検証に失敗したら
            if (!(this.m_SyohinKubun5Condition.Validate()))
            {
                //検証メッセージを取得
                sbResultMsg.AppendLine(this.m_SyohinKubun5Condition.GetInvalidMessage());
            }

            //プロパティ値の検証文字列があれば検証結果を返す
            if (0 < sbResultMsg.Length)
            {
                //プロパティ値の検証結果メッセージを取得
                this.m_InvalidMessage = sbResultMsg.ToString();
                // Reached when at least one check appended text. The message holds one line per
                // failing field, in the order checked: code, name, start date, end date, item
                // code, item name, then categories 1 to 5. For example, a bad KikanTankaCode and a
                // bad SyohinKubun3 give two lines with the code's first, and the call returns
                // false.
                return false;
            }
            //プロパティ値の検証結果を返す
            return true;
        }
        #endregion
    }
    #endregion
}
