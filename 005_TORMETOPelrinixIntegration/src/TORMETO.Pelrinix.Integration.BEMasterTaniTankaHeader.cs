/*
 * Describes the header of a unit-price master record: product code and name, three coded settings
 * held as enums, and a validity period held as two IntDate values. The public short and int
 * properties are the serialized surface, and each converts to and from the internal typed value.
 * The enum-backed setters throw on undeclared numbers, while the two date setters never throw and
 * instead store IntDate.Empty when ValidateTool.ValidateIntDate rejects the value.
 */
using System;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 単位単価マスタのヘッダーのBusinessEntityです。
    /// </summary>
    [Serializable]
    public class BEMasterTaniTankaHeader : BusinessEntityBase
    {

        #region　プロパティ
        
        #region 商品コード

        /// <summary>
        /// 商品コードを取得/設定する
        /// </summary>        
        public string SyohinCode { get; set; }

        #endregion

        #region 商品名

        /// <summary>
        /// 商品名を取得/設定する
        /// </summary>        
        public string SyohinMei { get; set; }

        #endregion

        #region システム区分

        /// <summary>
        /// XmlIgnore属性付きのシステム区分を取得/設定するプロパティです。
        /// </summary>
        [XmlIgnore]
        internal SystemType SystemKubunEnum { get; set; }
        
        /// <summary>
        /// システム区分を取得/設定するプロパティです。
        /// </summary>
        public short SystemKubun
        {
            get
            {
                return ((short)this.SystemKubunEnum);
            }
            set
            {
                // Only numbers that SystemType declares are stored; any other short throws
                // TormetoIntegratedException naming システム区分 and keeps the old value.
                if (Enum.IsDefined(typeof(SystemType), (int)value))
                {
                    this.SystemKubunEnum = (SystemType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "システム区分")
                    );
                }
            }
        }

        #endregion

        #region 単価小数桁

        /// <summary>
        /// XmlIgnore属性付きの単価小数桁を取得/設定するプロパティです。
        /// </summary>
        [XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }
        
        /// <summary>
        /// 単価小数桁を取得/設定するプロパティです。
        /// </summary>
        public short TankaKeta
        {
            get
            {
                return ((short)this.TankaKetaEnum);
            }
            set
            {
                // 単価小数桁 is checked the same way against the Digit enum.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.TankaKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "単価小数桁")
                    );
                }
            }
        }

        #endregion

        #region 使用区分

        /// <summary>
        /// XmlIgnore属性付きの使用区分を取得/設定するプロパティです。
        /// </summary>
        [XmlIgnore]
        internal PermissionType ShiyoKubunEnum { get; set; }
        
        /// <summary>
        /// 使用区分を取得/設定するプロパティです。
        /// </summary>
        public short ShiyoKubun
        {
            get
            {
                return ((short)this.ShiyoKubunEnum);
            }
            set
            {
                // 使用区分 is checked the same way against PermissionType.
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    this.ShiyoKubunEnum = (PermissionType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "使用区分")
                    );
                }
            }
        }

        #endregion
        #region 単価有効期間開始
        /// <summary>
        /// XmlIgnore属性付きの単価有効期間開始を取得/設定するプロパティです。
        /// </summary>
        [XmlIgnore]
        internal IntDate YukoKikanKaishiIntDate { get;set;    }

        /// <summary>
        /// 単価有効期間開始を取得/設定するプロパティです。
        /// </summary>
        public int YukoKikanKaishi
        {
            get
            {
                // Converts the stored IntDate back to int, so an unset period reads as the integer
                // form of IntDate.Empty.
                return ((int)this.YukoKikanKaishiIntDate);
            }
            set
            {
                // An invalid date raises no error here: the value is replaced by IntDate.Empty, so
                // reading YukoKikanKaishi back afterwards returns Empty's number rather than what
                // was assigned, and only that read-back shows the input was rejected.
                this.YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }
        #endregion

        #region 単価有効期間終了
        /// <summary>
        /// XmlIgnore属性付きの単価有効期間終了を取得/設定するプロパティです。
        /// </summary>
        [XmlIgnore]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }

        /// <summary>
        /// 単価有効期間終了を取得/設定するプロパティです。
        /// </summary>
        public int YukoKikanSyuryo
        {
            get
            {
                return ((int)this.YukoKikanSyuryoIntDate);
            }
            set
            {
                // Same rule as the start date: anything ValidateTool.ValidateIntDate rejects
                // becomes IntDate.Empty. Start and end are each validated on their own, without
                // reference to each other.
                this.YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }
        #endregion
        #endregion

        #region　コンストラクタ

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>        
        public BEMasterTaniTankaHeader()
        {
            // Defaults are empty strings, SystemType.Economy, Digit.Zero,
            // PermissionType.NotPermission and an empty validity period; they are assigned to the
            // typed properties directly, bypassing the short and int setters.
            this.SyohinCode = string.Empty;
            this.SyohinMei = string.Empty;
            this.SystemKubunEnum = SystemType.Economy;
            this.TankaKetaEnum = Digit.Zero;
            this.ShiyoKubunEnum = PermissionType.NotPermission;
            this.YukoKikanKaishiIntDate = IntDate.Empty;
            this.YukoKikanSyuryoIntDate = IntDate.Empty;
        }
        #endregion
    }
}
