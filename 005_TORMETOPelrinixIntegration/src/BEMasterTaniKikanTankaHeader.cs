using System;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品単位期間単価マスタヘッダ用ビジネスクラス
    /// </summary>
    [Serializable]
    public class BEMasterTaniKikanTankaHeader : BusinessEntityBase
    {
        /// <summary>
        /// 期間単価コード
        /// </summary>
        public string KikanTankaCode { get; set; }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei { get; set; }

        /// <summary>
        /// システム区分（内部用）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal SystemType SystemKubunEnum { get; set; }

        /// <summary>
        /// システム区分
        /// </summary>
        public short SystemKubun
        {
            get { return (short)this.SystemKubunEnum; }
            set
            {
                // The short is cast to int before Enum.IsDefined, because IsDefined throws
                // ArgumentException when the value's type differs from the enum's underlying type.
                // An undefined value throws TormetoIntegratedException with the value and field
                // name in the message, and the old value is kept.
                if (Enum.IsDefined(typeof(SystemType), (int)value)) { this.SystemKubunEnum = (SystemType)value; }
                else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "システム区分")); }
            }
        }

        /// <summary>
        /// 単価小数桁(内部用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal Digit TankaKetaEnum { get; set; }

        /// <summary>
        /// 単価小数桁
        /// </summary>
        public short TankaKeta
        {
            get { return (short)this.TankaKetaEnum; }
            set
            {
                // Same check as SystemKubun. Only values defined in Digit are accepted, and
                // anything else throws without changing the stored value.
                if (Enum.IsDefined(typeof(Digit), (int)value)) { this.TankaKetaEnum = (Digit)value; }
                else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁")); }
            }
        }

        /// <summary>
        /// 使用区分（内部用）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal PermissionType ShiyoKubunEnum { get; set; }

        /// <summary>
        /// 使用区分
        /// </summary>
        public short ShiyoKubun
        {
            get { return (short)this.ShiyoKubunEnum; }
            set
            {
                // Same check. Only PermissionType values are accepted.
                if (Enum.IsDefined(typeof(PermissionType), (int)value)) { this.ShiyoKubunEnum = (PermissionType)value; }
                else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分")); }
            }
        }

        /// <summary>
        /// 単価有効期間開始(内部用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate YukoKikanKaishiIntDate { get; set; }

        /// <summary>
        /// 単価有効期間開始
        /// </summary>
        public int YukoKikanKaishi
        {
            get { return (int)this.YukoKikanKaishiIntDate; }
            // An invalid date is stored as IntDate.Empty instead of throwing, as in the period
            // class. Start and end are not checked against each other.
            set { this.YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }

        /// <summary>
        /// 単価有効期間終了(内部用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }

        /// <summary>
        /// 単価有効期間終了
        /// </summary>
        public int YukoKikanSyuryo
        {
            get { return (int)this.YukoKikanSyuryoIntDate; }
            set { this.YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }

        /// <summary>
        /// BEMasterTaniKikanTankaHeaderのコンストラクタです。
        /// </summary>
        public BEMasterTaniKikanTankaHeader()
        {
            this.KikanTankaCode = string.Empty;
            this.SyohinCode = string.Empty;
            this.SyohinMei = string.Empty;
            // Enum fields are set directly to their defaults, which skips the IsDefined checks in
            // the public setters. A new header is not permitted for use until ShiyoKubun is set.
            this.SystemKubunEnum = SystemType.Common;
            this.TankaKetaEnum = Digit.Zero;
            this.ShiyoKubunEnum = PermissionType.NotPermission;
            this.YukoKikanKaishiIntDate = IntDate.Empty;
            this.YukoKikanSyuryoIntDate = IntDate.Empty;
        }
    }
}
