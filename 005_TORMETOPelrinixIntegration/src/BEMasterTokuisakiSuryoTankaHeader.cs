/*
 * Carries the header of a customer quantity-price master record: customer and product keys, audit
 * fields, display names and a set of coded settings. Each coded setting is stored in an internal
 * enum property that XML serialization skips. A public short property sits in front of it,
 * converting the enum on read and checking the number on write. Enum setters throw
 * TormetoIntegratedException for an undefined number. The two validity-period setters never throw
 * and store IntDate.Empty for any date ValidateTool rejects. The constructor fills every field and
 * stamps both audit dates with the current local time.
 */
using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 得意先数量単価マスターヘッダー
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiSuryoTankaHeader : BusinessEntityBase
    {
        #region IDプロパティ

        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }
        #endregion

        #region 得意先コードプロパティ

        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCode { get; set; }
        #endregion

        #region 商品コードプロパティ

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode { get; set; }
        #endregion

        #region 登録ユーザーIDプロパティ

        /// <summary>
        /// 登録ユーザーID
        /// </summary>
        public int TorokuUser { get; set; }
        #endregion

        #region 登録プログラムプロパティ

        /// <summary>
        /// 登録プログラム
        /// </summary>
        public string TorokuProgram { get; set; }
        #endregion

        #region 登録日プロパティ

        /// <summary>
        /// 登録日
        /// </summary>
        public DateTime Torokubi { get; set; }
        #endregion

        #region 更新ユーザーIDプロパティ

        /// <summary>
        /// 更新ユーザーID
        /// </summary>
        public int KosinUser { get; set; }
        #endregion

        #region 更新プログラムプロパティ

        /// <summary>
        /// 更新プログラム
        /// </summary>
        public string KosinProgram { get; set; }
        #endregion

        #region 更新日プロパティ

        /// <summary>
        /// 更新日
        /// </summary>
        public DateTime Kosinbi { get; set; }
        #endregion

        #region 得意先名１プロパティ

        /// <summary>
        /// 得意先名１
        /// </summary>
        public string TokuisakiMei1 { get; set; }
        #endregion

        #region 得意先名２プロパティ

        /// <summary>
        /// 得意先名２
        /// </summary>
        public string TokuisakiMei2 { get; set; }
        #endregion

        #region 商品名プロパティ

        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei { get; set; }
        #endregion

        #region 単位プロパティ

        /// <summary>
        /// 単位
        /// </summary>
        public string Tani { get; set; }
        #endregion

        #region システム区分Enumプロパティ

        /// <summary>
        /// システム区分Enum
        /// </summary>
        [XmlIgnore]
        internal SystemType SystemKubunEnum { get; set; }
        #endregion

        #region システム区分プロパティ

        /// <summary>
        /// システム区分
        /// </summary>
        public short SystemKubun
        {
            // Reads the enum back as its numeric code. Internal code can assign SystemKubunEnum
            // directly, so the value read here has not always passed the check in the setter.
            get { return (short) SystemKubunEnum; }
            // Example: if 5 is not a named SystemType member, assigning 5 throws and
            // SystemKubunEnum keeps whatever it held before, because the throw comes before any
            // assignment.
            set
            {
                // Only defined SystemType values are stored. Any other number throws
                // TormetoIntegratedException, so a bad header fails as soon as it is
                // deserialized.
                if(Enum.IsDefined(typeof (SystemType), (int) value))
                {
                    SystemKubunEnum = (SystemType) value;
                }
                else
                {
                    // 不正値エラー
                    throw new TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "システム区分"));
                }
            }
        }
        #endregion

        #region マスター区分Enumプロパティ

        /// <summary>
        /// マスター区分Enum
        /// </summary>
        [XmlIgnore]
        internal MasterType MasterKubunEnum { get; set; }
        #endregion

        #region マスター区分プロパティ

        /// <summary>
        /// マスター区分
        /// </summary>
        public short MasterKubun
        {
            // Starts as default(MasterType), the enum's zero value, because the constructor names
            // no member here.
            get { return (short) MasterKubunEnum; }
            // A rejected number throws before assignment, so a failed write leaves the previous
            // MasterType in place.
            set
            {
                // The short is widened to int for Enum.IsDefined, which matches only named
                // members, so any number without its own member is rejected.
                if(Enum.IsDefined(typeof (MasterType), (int) value))
                {
                    MasterKubunEnum = (MasterType) value;
                }
                else
                {
                    // 不正値エラー
                    throw new TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "マスター区分"));
                }
            }
        }
        #endregion

        #region 単価小数桁Enumプロパティ

        /// <summary>
        /// 単価小数桁Enum
        /// </summary>
        [XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }
        #endregion

        #region 単価小数桁プロパティ

        /// <summary>
        /// 単価小数桁
        /// </summary>
        public short TankaKeta
        {
            // Price decimal places are kept as the Digit enum, starting at Digit.Zero from the
            // constructor. The getter gives that member's number.
            get { return (short) TankaKetaEnum; }
            // Uses the same Digit check as SuryoKeta, but the error message names 単価小数桁, so the
            // two failures can be told apart.
            set
            {
                if(Enum.IsDefined(typeof (Digit), (int) value))
                {
                    TankaKetaEnum = (Digit) value;
                }
                else
                {
                    // 不正値エラー
                    throw new TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
                }
            }
        }
        #endregion

        #region 数量小数桁Enumプロパティ

        /// <summary>
        /// 数量小数桁Enum
        /// </summary>
        [XmlIgnore]
        internal Digit SuryoKetaEnum { get; set; }
        #endregion

        #region 数量小数桁プロパティ

        /// <summary>
        /// 数量小数桁
        /// </summary>
        public short SuryoKeta
        {
            // Quantity decimal places share the Digit enum with TankaKeta, so both accept exactly
            // the same set of numbers.
            get { return (short) SuryoKetaEnum; }
            set
            {
                if(Enum.IsDefined(typeof (Digit), (int) value))
                {
                    SuryoKetaEnum = (Digit) value;
                }
                else
                {
                    // 不正値エラー
                    throw new TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
                }
            }
        }
        #endregion

        #region 使用区分Enumプロパティ

        /// <summary>
        /// 使用区分Enum
        /// </summary>
        [XmlIgnore]
        internal PermissionType ShiyoKubunEnum { get; set; }
        #endregion

        #region 使用区分プロパティ

        /// <summary>
        /// 使用区分
        /// </summary>
        public short ShiyoKubun
        {
            // Use permission starts as PermissionType.Permission, so a new header reads back that
            // member's number.
            get { return (short) ShiyoKubunEnum; }
            // An undefined number throws TormetoIntegratedException with 使用区分 in the message, and
            // nothing is stored.
            set
            {
                if(Enum.IsDefined(typeof (PermissionType), (int) value))
                {
                    ShiyoKubunEnum = (PermissionType) value;
                }
                else
                {
                    // 不正値エラー
                    throw new TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
            }
        }
        #endregion

        #region 有効期間開始プロパティ

        /// <summary>
        /// 有効期間開始（IntDate型）
        /// </summary>
        [XmlIgnore]
        internal IntDate YukoKikanKaishiIntDate { get; set; }

        /// <summary>
        /// 有効期間開始
        /// </summary>
        public int YukoKikanKaishi
        {
            // The int seen by serialization comes from converting the IntDate. For a start date
            // that was rejected or never set, this is the conversion of IntDate.Empty, not the
            // number originally assigned.
            get { return (int) YukoKikanKaishiIntDate; }
            set
            {
                // Unlike the enum setters, this never throws. When ValidateTool.ValidateIntDate
                // returns false, the value is replaced by IntDate.Empty, so a bad date is dropped
                // without any error.
                YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }
        #endregion

        #region 有効期間終了プロパティ

        /// <summary>
        /// 有効期間終了（IntDate型）
        /// </summary>
        [XmlIgnore]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }

        /// <summary>
        /// 有効期間終了
        /// </summary>
        public int YukoKikanSyuryo
        {
            // Read side of the end date, with the same conversion as YukoKikanKaishi.
            get { return (int) YukoKikanSyuryoIntDate; }
            set
            {
                // Same silent fallback as the start date. Start and end are checked independently,
                // so nothing here requires the end to fall on or after the start.
                YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }
        #endregion

        #region コンストラクタ
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTokuisakiSuryoTankaHeader() : base()
        {
            // ID
            this.Id = 0;  // 初期値設定

            // 得意先コード
            this.TokuisakiCode = String.Empty;  // 初期値設定

            // 商品コード
            this.SyohinCode = String.Empty;  // 初期値設定

            // 登録ユーザーID
            this.TorokuUser = 0;  // 初期値設定

            // 登録プログラム
            this.TorokuProgram = String.Empty;  // 初期値設定

            // 登録日
            this.Torokubi = DateTime.Now;  // 初期値設定

            // 更新ユーザーID
            this.KosinUser = 0;  // 初期値設定

            // 更新プログラム
            this.KosinProgram = String.Empty;  // 初期値設定

            // 更新日
            this.Kosinbi = DateTime.Now;  // 初期値設定

            // 得意先名１
            this.TokuisakiMei1 = String.Empty;  // 初期値設定

            // 得意先名２
            this.TokuisakiMei2 = String.Empty;  // 初期値設定

            // 商品名
            this.SyohinMei = String.Empty;  // 初期値設定

            // 単位
            this.Tani = String.Empty;  // 初期値設定

            // システム区分
            this.SystemKubunEnum = SystemType.Common;  // 初期値設定

            // マスター区分
            this.MasterKubunEnum = default(MasterType);  // 初期値設定

            // 単価小数桁
            this.TankaKetaEnum = Digit.Zero;  // 初期値設定

            // 数量小数桁
            this.SuryoKetaEnum = Digit.Zero;  // 初期値設定

            // 使用区分
            this.ShiyoKubunEnum = PermissionType.Permission;  // 初期値設定

            // 有効期間開始
            this.YukoKikanKaishiIntDate = IntDate.Empty;  // 初期値設定
            
            // 有効期間終了
            this.YukoKikanSyuryoIntDate = IntDate.Empty;  // 初期値設定
        }
        #endregion
    }
}
