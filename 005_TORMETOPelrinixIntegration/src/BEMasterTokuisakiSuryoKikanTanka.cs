/*
 * Defines four serializable entities for a customer-specific quantity unit price. One aggregate
 * holds a period record, a header record and a list of detail rows, and all three are created in
 * its constructor. The period and header records keep their validity dates as internal IntDate
 * values hidden from XML. They exchange those dates as ints, and a date that fails validation is
 * replaced with IntDate.Empty. The header also keeps several enum-valued fields internally and
 * exposes them as shorts, whose setters throw on undeclared numbers. Detail rows carry a header
 * id, Edaban, a quantity and a unit price, and nothing in these classes enforces the link to the
 * header.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORMETO.Pelrinix.Tools;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    #region 得意先別数量単価一覧ビジネスエンティティ

    /// <summary>
    /// 得意先別数量単価一覧ビジネスエンティティです。
    /// </summary>
    [Serializable()]
    public class BEMasterTokuisakiSuryoKikanTanka : BusinessEntityBase
    {
        #region プロパティ

        #region ビジネスエンティティバージョンの管理用プロパティ
        /// <summary>
        /// ビジネスエンティティバージョンを取得または設定します。
        /// </summary>
        public int BEVersion
        {
            // Initialized to 1 by the constructor. A deserialized instance takes whatever version
            // the input carries.
            get;
            set;
        }
        #endregion

        /// <summary>
        /// The reference is fixed at construction and exposed only through a getter, so callers add
        /// and remove rows in place and never replace the list. XmlSerializer fills a get-only list
        /// like this one by adding to the existing instance.
        /// </summary>
        private readonly List<BEMasterTokuisakiSuryoKikanTankaDetail> m_MasterTokuisakiSuryoKikanTankaDetailList;

        /// <summary>
        /// 数量単価期間テーブルのビジネスエンティティを取得します。
        /// </summary>
        public BEMasterTokuisakiSuryoKikanTankaPeriod MasterTokuisakiSuryoKikanTankaPeriod
        {
            // Unlike the detail list, this property has a public setter, so it can be replaced by
            // a new instance or by null after construction.
            get;
            set;
        }

        /// <summary>
        /// 得意先別数量単価のビジネスエンティティを取得または設定します。
        /// </summary>
        public BEMasterTokuisakiSuryoKikanTankaHeader MasterTokuisakiSuryoKikanTankaHeader
        {
            // Also replaceable through its setter, and the constructor gives it a fresh empty
            // header.
            get;
            set;
        }

        /// <summary>
        /// 得意先別数量単価明細のビジネスエンティティリストを取得します。
        /// </summary>
        public List<BEMasterTokuisakiSuryoKikanTankaDetail> MasterTokuisakiSuryoKikanTankaDetailList
        {
            get { return m_MasterTokuisakiSuryoKikanTankaDetailList; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public BEMasterTokuisakiSuryoKikanTanka()
        {
            // Sets the version before anything else, so every newly built aggregate starts at
            // version 1.
            BEVersion = 1;
            MasterTokuisakiSuryoKikanTankaPeriod = new BEMasterTokuisakiSuryoKikanTankaPeriod();
            MasterTokuisakiSuryoKikanTankaHeader = new BEMasterTokuisakiSuryoKikanTankaHeader();
            // Starts with no detail rows, so a new aggregate has an empty list and never a null
            // one.
            m_MasterTokuisakiSuryoKikanTankaDetailList = new List<BEMasterTokuisakiSuryoKikanTankaDetail>();
        }

        #endregion

    }

    #endregion

    #region 数量単価期間テーブルビジネスエンティティ

    /// <summary>
    /// 数量単価期間テーブルビジネスエンティティです。
    /// </summary>
    [Serializable()]
    public class BEMasterTokuisakiSuryoKikanTankaPeriod : BusinessEntityBase
    {
        /// <summary>
        /// 期間単価コードを取得または設定します。
        /// </summary>
        public string KikanTankaCode
        {
            // Set to an empty string by the constructor. The setter itself accepts any value,
            // including null.
            get;
            set;
        }

        /// <summary>
        /// 期間単価名を取得または設定します。
        /// </summary>
        public string KikanTankaMei
        {
            get;
            set;
        }

        /// <summary>
        /// 単価有効期間開始の日付型を取得します。
        /// </summary>
        [XmlIgnore()]
        internal IntDate YukoKikanKaishiIntDate
        {
            // Internal date holder kept out of XML. The public int property below is the one that
            // is serialized.
            get;
            set;
        }

        /// <summary>
        /// 単価有効期間開始をInt型で取得または設定します。
        /// </summary>
        public int YukoKikanKaishi
        {
            // Reads the stored date back as an int through an explicit cast, so an unset date
            // returns the int form of IntDate.Empty.
            get { return (int)YukoKikanKaishiIntDate; }
            // An int that fails ValidateIntDate is stored as IntDate.Empty without throwing, so a
            // bad value silently reads back as the empty date and not as what was written.
            set { YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }

        /// <summary>
        /// 単価有効期間終了の日付型を取得します。
        /// </summary>
        [XmlIgnore()]
        internal IntDate YukoKikanSyuryoIntDate
        {
            get;
            set;
        }

        /// <summary>
        /// 単価有効期間終了Int型で取得または設定します。
        /// </summary>
        public int YukoKikanSyuryo
        {
            get { return (int)YukoKikanSyuryoIntDate; }
            // The end date applies the same rule, and no check compares it with the start date.
            set { YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }

        /// <summary>
        /// 登録者を取得または設定します。。
        /// </summary>
        public int TorokuUser
        {
            // Registration and update audit fields. The constructor fills them with zero, empty
            // strings and the current time.
            get;
            set;
        }

        /// <summary>
        /// 登録プログラムを取得または設定します。。
        /// </summary>
        public string TorokuProgram
        {
            get;
            set;
        }

        /// <summary>
        /// 登録日付を取得または設定します。。
        /// </summary>
        public DateTime Torokubi
        {
            get;
            set;
        }

        /// <summary>
        /// 更新者を取得または設定します。。
        /// </summary>
        public int KosinUser
        {
            get;
            set;
        }

        /// <summary>
        /// 更新プログラムを取得または設定します。。
        /// </summary>
        public string KosinProgram
        {
            get;
            set;
        }

        /// <summary>
        /// 更新日付を取得または設定します。。
        /// </summary>
        public DateTime Kosinbi
        {
            get;
            set;
        }

        #region コンストラクタ

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public BEMasterTokuisakiSuryoKikanTankaPeriod()
        {
            KikanTankaCode = string.Empty;
            KikanTankaMei = string.Empty;
            YukoKikanKaishiIntDate = IntDate.Empty;
            YukoKikanSyuryoIntDate = IntDate.Empty;
            TorokuUser = 0;
            TorokuProgram = string.Empty;
            // Each instance takes its own local-clock reading from DateTime.Now at construction.
            // Torokubi and Kosinbi are read separately, so they can differ slightly.
            Torokubi = System.DateTime.Now;
            KosinUser = 0;
            KosinProgram = string.Empty;
            Kosinbi = System.DateTime.Now;
        }
        #endregion
    }

    #endregion

    #region 得意先別数量単価ヘッダビジネスエンティティ

    /// <summary>
    /// 得意先別数量単価ビジネスエンティティです。
    /// </summary>
    [Serializable()]
    public class BEMasterTokuisakiSuryoKikanTankaHeader : BusinessEntityBase
    {
        /// <summary>
        /// IDを取得または設定します。
        /// </summary>
        public int Id
        {
            // Starts at 0. Detail rows point back to a header through their HeaderId.
            get;
            set;
        }

        /// <summary>
        /// 期間単価コードを取得または設定します。
        /// </summary>
        public string KikanTankaCode
        {
            get;
            set;
        }

        /// <summary>
        /// 得意先コードを取得または設定します。
        /// </summary>
        public string TokuisakiCode
        {
            // Customer code, defaulting to an empty string like the other codes on this header.
            get;
            set;
        }

        /// <summary>
        /// 商品コードを取得または設定します。
        /// </summary>
        public string SyohinCode
        {
            get;
            set;
        }

        /// <summary>
        /// 登録者を取得または設定します。。
        /// </summary>
        public int TorokuUser
        {
            get;
            set;
        }

        /// <summary>
        /// 登録プログラムを取得または設定します。。
        /// </summary>
        public string TorokuProgram
        {
            get;
            set;
        }

        /// <summary>
        /// 登録日付を取得または設定します。。
        /// </summary>
        public DateTime Torokubi
        {
            get;
            set;
        }

        /// <summary>
        /// 更新者を取得または設定します。。
        /// </summary>
        public int KosinUser
        {
            get;
            set;
        }

        /// <summary>
        /// 更新プログラムを取得または設定します。。
        /// </summary>
        public string KosinProgram
        {
            get;
            set;
        }

        /// <summary>
        /// 更新日付を取得または設定します。。
        /// </summary>
        public DateTime Kosinbi
        {
            get;
            set;
        }

        /// <summary>
        /// 得意先名１を取得または設定します。
        /// </summary>
        public string TokuisakiMei1
        {
            get;
            set;
        }

        /// <summary>
        /// 得意先名２を取得または設定します。
        /// </summary>
        public string TokuisakiMei2
        {
            get;
            set;
        }

        /// <summary>
        /// 商品名を取得または設定します。
        /// </summary>
        public string SyohinMei
        {
            get;
            set;
        }

        /// <summary>
        /// 単位を取得または設定します。
        /// </summary>
        public string Tani
        {
            // Unit, stored as a plain string without any checks.
            get;
            set;
        }

        /// <summary>
        /// システム区分を取得または設定します。
        /// </summary>
        [XmlIgnore()]
        internal SystemType SystemKubunEnum
        {
            // The enum value used internally. Only the short SystemKubun below is serialized.
            get;
            set;
        }

        /// <summary>
        /// システム区分を数値で取得または設定します。
        /// </summary>
        /// <exception cref="TormetoIntegratedException">
        /// 無効なシステム区分が指定されました
        /// </exception>
        public short SystemKubun
        {
            // Returns the enum value converted to a short.
            get { return (short)SystemKubunEnum; }
            set
            {
                // The short is widened to int and tested against the members declared in
                // SystemType, so any number without a declared member is rejected.
                if (Enum.IsDefined(typeof(SystemType), (int)value))
                {
                    // The cast is made only after the value has been confirmed as a declared
                    // member.
                    this.SystemKubunEnum = (SystemType)value;
                    return;
                }
                // On rejection the enum field keeps its previous value, and the message includes
                // the bad number and the field label.
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "システム区分"));
            }
        }

        /// <summary>
        /// マスター区分を取得または設定します。
        /// </summary>
        [XmlIgnore()]
        internal MasterType MasterKubunEnum
        {
            get;
            set;
        }

        /// <summary>
        /// マスター区分を数値で取得または設定します。
        /// </summary>
        /// <exception cref="TormetoIntegratedException">
        /// 無効なマスター区分が指定されました
        /// </exception>
        public short MasterKubun
        {
            // Master category, exposed as a short over an internal MasterType value.
            get { return (short)MasterKubunEnum; }
            set
            {
                // Uses the same membership check as SystemKubun, but tests against MasterType.
                if (Enum.IsDefined(typeof(MasterType), (int)value))
                {
                    this.MasterKubunEnum = (MasterType)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "マスター区分"));
            }
        }

        /// <summary>
        /// 単価小数桁を取得または設定します。
        /// </summary>
        [XmlIgnore()]
        internal Digit TankaKetaEnum
        {
            get;
            set;
        }

        /// <summary>
        /// 単価小数桁を数値で取得または設定します。
        /// </summary>
        /// <exception cref="TormetoIntegratedException">
        /// 無効な単価小数桁が指定されました
        /// </exception>
        public short TankaKeta
        {
            // Unit price and quantity decimal places share the Digit enum, so they accept the same
            // set of numbers.
            get { return (short)TankaKetaEnum; }
            set
            {
                // A number not declared in Digit throws, and the previous value is kept.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.TankaKetaEnum = (Digit)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
            }
        }

        /// <summary>
        /// 数量小数桁を取得または設定します。
        /// </summary>
        [XmlIgnore()]
        internal Digit SuryoKetaEnum
        {
            get;
            set;
        }

        /// <summary>
        /// 数量小数桁を数値で取得または設定します。
        /// </summary>
        /// <exception cref="TormetoIntegratedException">
        /// 無効な数量小数桁が指定されました
        /// </exception>
        public short SuryoKeta
        {
            get { return (short)SuryoKetaEnum; }
            set
            {
                // The quantity decimal places follow the same Digit check as the unit price
                // decimal places.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.SuryoKetaEnum = (Digit)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
            }
        }

        /// <summary>
        /// 使用区分を取得または設定します。
        /// </summary>
        [XmlIgnore()]
        internal PermissionType ShiyoKubunEnum
        {
            get;
            set;
        }

        /// <summary>
        /// 使用区分を数値で取得または設定します。
        /// </summary>
        /// <exception cref="TormetoIntegratedException">
        /// 無効な使用区分が指定されました
        /// </exception>
        public short ShiyoKubun
        {
            get { return (short)ShiyoKubunEnum; }
            set
            {
                // The usage category checks against PermissionType before it is stored.
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    this.ShiyoKubunEnum = (PermissionType)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
            }
        }

        /// <summary>
        /// 単価有効期間開始の日付型を取得します。
        /// </summary>
        [XmlIgnore()]
        internal IntDate YukoKikanKaishiIntDate
        {
            get;
            set;
        }

        /// <summary>
        /// 単価有効期間開始をInt型で取得または設定します。
        /// </summary>
        public int YukoKikanKaishi
        {
            get { return (int)YukoKikanKaishiIntDate; }
            // The header stores its dates with the same rule as the period record: an invalid int
            // becomes IntDate.Empty.
            set { YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }

        /// <summary>
        /// 単価有効期間終了の日付型を取得します。
        /// </summary>
        [XmlIgnore()]
        internal IntDate YukoKikanSyuryoIntDate
        {
            get;
            set;
        }

        /// <summary>
        /// 単価有効期間終了Int型で取得または設定します。
        /// </summary>
        public int YukoKikanSyuryo
        {
            get { return (int)YukoKikanSyuryoIntDate; }
            set { YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }

        #region コンストラクタ

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public BEMasterTokuisakiSuryoKikanTankaHeader()
        {
            Id = 0;
            KikanTankaCode = string.Empty;
            TokuisakiCode = string.Empty;
            SyohinCode = string.Empty;
            TorokuUser = 0;
            TorokuProgram = string.Empty;
            Torokubi = System.DateTime.Now;
            KosinUser = 0;
            KosinProgram = string.Empty;
            Kosinbi = System.DateTime.Now;
            TokuisakiMei1 = string.Empty;
            TokuisakiMei2 = string.Empty;
            SyohinMei = string.Empty;
            Tani = string.Empty;
            // These assignments go straight to the internal enum properties and skip the IsDefined
            // checks in the short setters, so each field starts at the enum's zero value whether
            // or not a member is declared for it.
            SystemKubunEnum = default(SystemType);
            MasterKubunEnum = default(MasterType);
            TankaKetaEnum = default(Digit);
            SuryoKetaEnum = default(Digit);
            ShiyoKubunEnum = default(PermissionType);
            // Both dates start as IntDate.Empty, so an unset date reads back through its int
            // property as the int form of that empty value.
            YukoKikanKaishiIntDate = IntDate.Empty;
            YukoKikanSyuryoIntDate = IntDate.Empty;
        }
        #endregion
    }

    #endregion

    #region 得意先別数量単価明細ビジネスエンティティ

    /// <summary>
    /// 得意先別数量単価明細ビジネスエンティティです。
    /// </summary>
    [Serializable()]
    public class BEMasterTokuisakiSuryoKikanTankaDetail : BusinessEntityBase
    {
        /// <summary>
        /// 得意先別数量単価ヘッダIDを取得または設定します。
        /// </summary>
        public int HeaderId
        {
            // Header id of the header this row belongs to. It is not set automatically when a row
            // is added to the aggregate's list.
            get;
            set;
        }

        /// <summary>
        /// 数量単価枝番を取得または設定します。
        /// </summary>
        public short Edaban
        {
            // Edaban is stored as a short and checked neither for uniqueness nor for order within
            // a header.
            get;
            set;
        }

        /// <summary>
        /// 数量を取得または設定します。
        /// </summary>
        public decimal Suryo
        {
            // The quantity is a decimal with no rounding here, and the number of decimal places in
            // the header is not applied to it.
            get;
            set;
        }

        /// <summary>
        /// 単価を取得または設定します。
        /// </summary>
        public decimal Tanka
        {
            // The unit price is a decimal and is also stored unrounded.
            get;
            set;
        }

        #region コンストラクタ

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public BEMasterTokuisakiSuryoKikanTankaDetail()
        {
            // A new row starts with header id 0, Edaban 0, and a quantity and unit price of zero.
            HeaderId = 0;
            Edaban = 0;
            Suryo = 0.0m;
            Tanka = 0.0m;
        }
        #endregion
    }

    #endregion
}
