/*
 * Holds one quantity-based price master record in three parts: a period entity with a code, a name
 * and validity dates, a header entity with product data, flags and decimal-digit settings, and a
 * list of detail rows with a quantity and prices. The root constructor creates all three parts, so
 * a new BEMasterSuryoKikanTanka starts with a non-null period, header and detail list. Dates and
 * enum-backed codes are stored in typed internal properties marked XmlIgnore, and public int or
 * short properties convert to and from them. An invalid date is silently stored as IntDate.Empty,
 * but an invalid enum code throws TormetoIntegratedException.
 */
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;
using System;
using TORMETO.ApplicationIntegration;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// マスター数量基準単価ビジネスエンティティです。
    /// </summary>
    /// <remarks>このクラスは,
    /// <list>
    /// <item>マスター数量基準単価Entityグループとしてシステム内で認識されています。</item>
    /// </list>
    /// また,下記のビジネスロジッククラスは,
    /// このビジネスエンティティに作用します。
    /// <list>
    /// <item><see cref="BLMasterSuryoKikanTanka">マスター数量基準単価</see></item>
    /// </list>
    /// </remarks>
    [Serializable]
    public class BEMasterSuryoKikanTanka : BusinessEntityBase
    {
        /// <summary>
        /// マスター数量基準単価明細
        /// </summary>
        readonly List<BEMasterSuryoKikanTankaDetail> m_MasterSuryoKikanTankaDetailList;

        #region プロパティ

        /// <summary>
        ///  パッケージバージョン
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// マスター数量基準単価ビジネスエンティティ
        /// </summary>
        public BEMasterSuryoKikanTankaPeriod MasterSuryoKikanTankaPeriod { get; set; }
        /// <summary>
        /// マスター数量基準単価ヘッダービジネスエンティティ
        /// </summary>
        public BEMasterSuryoKikanTankaHeader MasterSuryoKikanTankaHeader { get; set; }

        /// <summary>
        /// マスター数量基準単価明細のリスト
        /// </summary>
        public List<BEMasterSuryoKikanTankaDetail> MasterSuryoKikanTankaDetailList
        {
            // Returns the list instance created in the constructor. There is no setter, so callers
            // add or remove detail rows on this list instead of replacing it, and the reference is
            // never null.
            get { return this.m_MasterSuryoKikanTankaDetailList; }
        }

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterSuryoKikanTanka()
        {
            // Every new instance starts at version 1, and only the public setter changes it later.
            this.BEVersion = 1;
            // Period and header are created up front so callers can fill their fields without null
            // checks. Both public setters still accept a replacement object, including null.
            this.MasterSuryoKikanTankaPeriod = new BEMasterSuryoKikanTankaPeriod();
            this.MasterSuryoKikanTankaHeader = new BEMasterSuryoKikanTankaHeader();
            // The field is readonly, so this constructor assignment is the only place the list
            // reference is ever set.
            this.m_MasterSuryoKikanTankaDetailList = new List<BEMasterSuryoKikanTankaDetail>();
        }

        #endregion
    }

    /// <summary>
    /// マスター数量基準単価ビジネスエンティティです。
    /// </summary>
    /// <remarks>このクラスは,
    /// <list>
    /// </list>
    /// また,下記のビジネスロジッククラスは,
    /// このビジネスエンティティに作用します。
    /// <list>
    /// <item><see cref="BLMasterSuryoKikanTanka">マスター数量基準単価</see></item>
    /// </list>
    /// </remarks>
    [Serializable]
    public class BEMasterSuryoKikanTankaPeriod : BusinessEntityBase
    {

        #region プロパティ

        /// <summary>
		/// 期間単価コード
		/// </summary>
		public string KikanTankaCode { get; set; }
		/// <summary>
		/// 期間単価名
		/// </summary>
		public string KikanTankaMei { get; set; }

        /// <summary>
        /// 有効期間開始IntDate
        /// </summary>
        [XmlIgnore]
        internal IntDate YukoKikanKaishiIntDate { get; set; }
        /// <summary>
        /// 有効期間開始
        /// </summary>
		public int YukoKikanKaishi
        {
            // The getter depends on a conversion from IntDate to int, so a date that was never set
            // or was rejected reads back as whatever int IntDate.Empty converts to.
            get { return this.YukoKikanKaishiIntDate; }
            // Invalid input does not throw. When ValidateTool.ValidateIntDate returns false,
            // IntDate.Empty is stored, so reading YukoKikanKaishi after a rejected assignment does
            // not return the value that was written.
            set { this.YukoKikanKaishiIntDate = (ValidateTool.ValidateIntDate(value) == true ? value : IntDate.Empty); }
        }

        /// <summary>
        /// 有効期間終了IntDate
        /// </summary>
        [XmlIgnore]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }
        /// <summary>
        /// 有効期間終了
        /// </summary>
		public int YukoKikanSyuryo
        {
            // Stored independently of the start date. Nothing in this class compares the end date
            // with the start date.
            get { return this.YukoKikanSyuryoIntDate; }
            // Uses the same rule as the start date: an int that fails ValidateTool.ValidateIntDate
            // becomes IntDate.Empty rather than raising an error.
            set { this.YukoKikanSyuryoIntDate = (ValidateTool.ValidateIntDate(value) == true ? value : IntDate.Empty); }
        }

        /// <summary>
		/// 登録者
		/// </summary>
		public int TorokuUser { get; set; }
		/// <summary>
		/// 登録プログラム
		/// </summary>
		public string TorokuProgram { get; set; }
		/// <summary>
		/// 登録日時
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
		/// 更新日時
		/// </summary>
		public DateTime Kosinbi { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterSuryoKikanTankaPeriod()
        {
            // フィールドを初期化
			 this.KikanTankaCode = string.Empty;
			 this.KikanTankaMei = string.Empty;
			 // The typed backing properties are assigned directly here, so the ValidateIntDate
			 // step used by the public setters is skipped.
			 this.YukoKikanKaishiIntDate = IntDate.Empty;
			 this.YukoKikanSyuryoIntDate = IntDate.Empty;
			 this.TorokuUser = 0;
			 this.TorokuProgram = string.Empty;
			 // Both timestamps take the local clock at construction. They are only defaults and
			 // are overwritten whenever a caller or deserializer assigns Torokubi or Kosinbi.
			 this.Torokubi = DateTime.Now;
			 this.KosinUser = 0;
			 this.KosinProgram = string.Empty;
			 this.Kosinbi = DateTime.Now;
		}
	}

    /// <summary>
    /// マスター数量基準単価ビジネスエンティティです。
    /// </summary>
    /// <remarks>このクラスは,
    /// <list>
    /// </list>
    /// また,下記のビジネスロジッククラスは,
    /// このビジネスエンティティに作用します。
    /// <list>
    /// <item><see cref="BLMasterSuryoKikanTanka">マスター数量基準単価</see></item>
    /// </list>
    /// </remarks>
    [Serializable]
    public class BEMasterSuryoKikanTankaHeader : BusinessEntityBase
    {

        #region プロパティ

        /// <summary>
        /// 識別子
        /// </summary>
        public int Id { get; set; }
        /// <summary>
		/// 期間単価コード
		/// </summary>
		public string KikanTankaCode { get; set; }
		/// <summary>
		/// 商品コード
		/// </summary>
		public string SyohinCode { get; set; }

        /// <summary>
        /// 掛率計算OnOff
        /// </summary>
        [XmlIgnore]
        internal OnOffType KakeritsuKeisanEnum { get; set; }
        /// <summary>
        /// 掛率計算
        /// </summary>
        public short KakeritsuKeisan
        {
            // Converts the enum to int and then narrows it to short, so the public value is the
            // enum member's numeric code.
            get { return (short)(int)this.KakeritsuKeisanEnum; }
            set
            {
                // The short is widened to int before the Enum.IsDefined check. Any value that
                // names no OnOffType member goes to the else branch and is never stored.
                if (Enum.IsDefined(typeof(OnOffType), (int)value) == true)
                {
                    this.KakeritsuKeisanEnum = (OnOffType)value;
                }
                else
                {
                    // Unlike the date setters, an invalid code throws here. The message quotes the
                    // rejected value and the label 掛率計算, and KakeritsuKeisanEnum keeps its
                    // previous value.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "掛率計算"));
                }
            }
        }

        /// <summary>
		/// 登録者
		/// </summary>
		public int TorokuUser { get; set; }
		/// <summary>
		/// 登録プログラム
		/// </summary>
		public string TorokuProgram { get; set; }
		/// <summary>
		/// 登録日時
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
		/// 更新日時
		/// </summary>
		public DateTime Kosinbi { get; set; }
		/// <summary>
		/// 商品名
		/// </summary>
		public string SyohinMei { get; set; }
		/// <summary>
		/// 単位
		/// </summary>
		public string Tani { get; set; }


        /// <summary>
        /// システム区分列挙型
        /// </summary>
        [XmlIgnore]
        internal SystemType SystemKubunEnum { get; set; }
        /// <summary>
        /// システム区分
        /// </summary>
        public short SystemKubun
        {
            get { return (short)(int)this.SystemKubunEnum; }
            set
            {
                // Follows the same validate-or-throw pattern as KakeritsuKeisan, checked against
                // SystemType.
                if (Enum.IsDefined(typeof(SystemType), (int)value) == true)
                {
                    this.SystemKubunEnum = (SystemType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "システム区分"));
                }
            }

        }


        /// <summary>
        /// マスター区分列挙型
        /// </summary>
        [XmlIgnore]
        internal MasterType MasterKubunEnum { get; set; }
        /// <summary>
        /// マスター区分
        /// </summary>
        public short MasterKubun
        {
            get { return (short)(int)this.MasterKubunEnum; }
            set
            {
                // Checked against MasterType. A rejected value leaves MasterKubunEnum unchanged.
                if (Enum.IsDefined(typeof(MasterType), (int)value) == true)
                {
                    this.MasterKubunEnum = (MasterType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "マスター区分"));
                }
            }

        }


        /// <summary>
        /// 単価小数桁列挙型
        /// </summary>
        [XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }
        /// <summary>
        /// 単価小数桁
        /// </summary>
        public short TankaKeta
        {
            get { return (short)(int)this.TankaKetaEnum; }
            set
            {
                // TankaKeta and SuryoKeta both check against Digit, so both accept exactly the
                // same set of codes.
                if (Enum.IsDefined(typeof(Digit), (int)value) == true)
                {
                    this.TankaKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
                }
            }
        }


        /// <summary>
        /// 数量小数桁列挙型
        /// </summary>
        [XmlIgnore]
        internal Digit SuryoKetaEnum { get; set; }
        /// <summary>
        /// 数量小数桁
        /// </summary>
        public short SuryoKeta
        {
            get { return (short)(int)this.SuryoKetaEnum; }
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value) == true)
                {
                    this.SuryoKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
                }
            }
        }


        /// <summary>
        /// 使用区分列挙型
        /// </summary>
        [XmlIgnore]
        internal PermissionType ShiyoKubunEnum { get; set; }
        /// <summary>
        /// 使用区分
        /// </summary>
        public short ShiyoKubun
        {
            get { return (short)(int)this.ShiyoKubunEnum; }
            set
            {
                // Checked against PermissionType, with the same throw on an undefined code.
                if (Enum.IsDefined(typeof(PermissionType), (int)value) == true)
                {
                    this.ShiyoKubunEnum = (PermissionType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
            }

        }


        /// <summary>
        /// 有効期間開始IntDate
        /// </summary>
        [XmlIgnore]
        internal IntDate YukoKikanKaishiIntDate { get; set; }
        /// <summary>
        /// 有効期間開始
        /// </summary>
		public int YukoKikanKaishi
        {
            get { return this.YukoKikanKaishiIntDate; }
            // The header keeps its own validity dates, separate from those in the period entity.
            // Nothing in these classes keeps the two pairs in step.
            set { this.YukoKikanKaishiIntDate = (ValidateTool.ValidateIntDate(value) == true ? value : IntDate.Empty); }
        }

        /// <summary>
        /// 有効期間終了IntDate
        /// </summary>
        [XmlIgnore]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }
        /// <summary>
        /// 有効期間終了
        /// </summary>
		public int YukoKikanSyuryo
        {
            get { return this.YukoKikanSyuryoIntDate; }
            set { this.YukoKikanSyuryoIntDate = (ValidateTool.ValidateIntDate(value) == true ? value : IntDate.Empty); }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterSuryoKikanTankaHeader()
        {
            // フィールドを初期化
			 this.Id = 0;
			 this.KikanTankaCode = string.Empty;
			 this.SyohinCode = string.Empty;
			 // The enum backing properties are set to 0 directly, which bypasses Enum.IsDefined. A
			 // new header therefore holds code 0 in every flag, while the public setters would
			 // throw for 0 if the enum has no member with that value.
			 this.KakeritsuKeisanEnum = 0;
			 this.TorokuUser = 0;
			 this.TorokuProgram = string.Empty;
			 this.Torokubi = DateTime.Now;
			 this.KosinUser = 0;
			 this.KosinProgram = string.Empty;
			 this.Kosinbi = DateTime.Now;
			 this.SyohinMei = string.Empty;
			 this.Tani = string.Empty;
			 this.SystemKubunEnum = 0;
			 this.MasterKubunEnum = 0;
			 this.TankaKetaEnum = 0;
			 this.SuryoKetaEnum = 0;
			 this.ShiyoKubunEnum = 0;
			 this.YukoKikanKaishiIntDate = IntDate.Empty;
			 this.YukoKikanSyuryoIntDate = IntDate.Empty;
		}
	}

    /// <summary>
    /// マスター数量基準単価ビジネスエンティティです。
    /// </summary>
    /// <remarks>このクラスは,
    /// <list>
    /// </list>
    /// また,下記のビジネスロジッククラスは,
    /// このビジネスエンティティに作用します。
    /// <list>
    /// <item><see cref="BLMasterSuryoKikanTanka">マスター数量基準単価</see></item>
    /// </list>
    /// </remarks>
    [Serializable]
    public class BEMasterSuryoKikanTankaDetail : BusinessEntityBase
    {

        #region プロパティ

        /// <summary>
		/// 数量基準単価ID
		/// </summary>
		public int HeaderId { get; set; }
		/// <summary>
		/// 枝番
		/// </summary>
		public short Edaban { get; set; }
		/// <summary>
		/// 数量
		/// </summary>
		public decimal Suryo { get; set; }
		/// <summary>
		/// 標準価格
		/// </summary>
		public decimal HyojunKakaku { get; set; }
		/// <summary>
		/// 原価
		/// </summary>
		public decimal Genka { get; set; }
		/// <summary>
		/// 売価１
		/// </summary>
		public decimal Baika1 { get; set; }
		/// <summary>
		/// 売価２
		/// </summary>
		public decimal Baika2 { get; set; }
		/// <summary>
		/// 売価３
		/// </summary>
		public decimal Baika3 { get; set; }
		/// <summary>
		/// 売価４
		/// </summary>
		public decimal Baika4 { get; set; }
		/// <summary>
		/// 売価５
		/// </summary>
		public decimal Baika5 { get; set; }
		/// <summary>
		/// 仕入単価
		/// </summary>
		public decimal ShireTanka { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterSuryoKikanTankaDetail()
        {
            // フィールドを初期化
			 this.HeaderId = 0;
			 // Every numeric field starts at zero. This class does not check HeaderId or Edaban
			 // for uniqueness or against any header, so linking a detail row to its header is up
			 // to the caller.
			 this.Edaban = 0;
			 this.Suryo = decimal.Zero;
			 this.HyojunKakaku = decimal.Zero;
			 this.Genka = decimal.Zero;
			 this.Baika1 = decimal.Zero;
			 this.Baika2 = decimal.Zero;
			 this.Baika3 = decimal.Zero;
			 this.Baika4 = decimal.Zero;
			 this.Baika5 = decimal.Zero;
			 this.ShireTanka = decimal.Zero;
		}
	}
}
