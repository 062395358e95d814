/*
 * Carries the header of a product quantity price record: product code and name, unit, audit
 * fields, several classification values and a validity period. Each classification is an enum kept
 * internally and exposed as a short. Its setter stores only declared enum values and otherwise
 * throws TormetoIntegratedException naming the field through a resource string. The two validity
 * dates are exposed as int and converted to IntDate, but an invalid date is silently replaced by
 * IntDate.Empty instead of throwing. The constructor writes a default into every property, setting
 * the enums directly.
 */
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品　数量単価マスタヘッダビジネスエンティティです
    /// </summary>
    [Serializable()]
    public class BEMasterSuryoTankaHeader : global::TORMETO.BaseFramework.BusinessEntityBase
    {
        /// <summary>
        /// 主キー
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int Id { get; set; }

        /// <summary>
        /// 商品コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinCode { get; set; }

        /// <summary>
        /// 掛率計算区分列挙型です
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal OnOffType KakeritsuKeisanEnum { get; set; }

        /// <summary>
        /// 掛率計算区分です
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public short KakeritsuKeisan
        {
            get
            {
                // The getter casts the stored enum to short. The constructor starts it at Off.
                return (short)this.KakeritsuKeisanEnum;
            }
            set
            {
                // The short is widened to int and checked against the declared OnOffType members.
                // A value with no matching member throws, and the stored value is left unchanged.
                if (Enum.IsDefined(typeof(OnOffType), (int)value) == true)
                {
                    this.KakeritsuKeisanEnum = (OnOffType)value;
                }
                else
                {
                    // The message combines the rejected value with a resource string for this
                    // field. Each short property here passes a different resource string.
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format(TORMETO.Pelrinix.Tools.InvalidValueMessage.INVALID_ENUM_VALUE_FORMAT, value, TORMETO.Pelrinix.Aplication.ResString.RS00061));
                }
            }
        }

        /// <summary>
        /// 登録ユーザー
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int TorokuUser { get; set; }

        /// <summary>
        /// 登録プログラム名
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string TorokuProgram { get; set; }

        /// <summary>
        /// 登録日
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public DateTime Torokubi { get; set; }

        /// <summary>
        /// 更新ユーザー
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int KosinUser { get; set; }

        /// <summary>
        /// 更新プログラム名
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string KosinProgram { get; set; }

        /// <summary>
        /// 更新日
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public DateTime Kosinbi { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinMei { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Tani { get; set; }

        /// <summary>
        /// システム区分列挙型です
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal SystemType SystemKubunEnum { get; set; }

        /// <summary>
        /// システム区分です
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public short SystemKubun
        {
            get
            {
                // The value starts at Common from the constructor and reads back as that member's
                // short value.
                return (short)this.SystemKubunEnum;
            }
            set
            {
                // The same rule as KakeritsuKeisan applies: only values declared in SystemType are
                // stored.
                if (Enum.IsDefined(typeof(SystemType), (int)value) == true)
                {
                    this.SystemKubunEnum = (SystemType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format(TORMETO.Pelrinix.Tools.InvalidValueMessage.INVALID_ENUM_VALUE_FORMAT, value, TORMETO.Pelrinix.Aplication.ResString.RS00055));
                }
            }
        }

        /// <summary>
        /// マスタ区分列挙型です
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal MasterType MasterKubunEnum { get; set; }

        /// <summary>
        /// マスタ区分です
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public short MasterKubun
        {
            get
            {
                // The value starts at User from the constructor.
                return (short)this.MasterKubunEnum;
            }
            set
            {
                // Only MasterType members pass this check. Anything else throws before the
                // assignment.
                if (Enum.IsDefined(typeof(MasterType), (int)value) == true)
                {
                    this.MasterKubunEnum = (MasterType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format(TORMETO.Pelrinix.Tools.InvalidValueMessage.INVALID_ENUM_VALUE_FORMAT, value, TORMETO.Pelrinix.Aplication.ResString.RS00666));
                }
            }
        }

        /// <summary>
        /// 単価小数桁
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal Digit TankaKetaEnum { get; set; }

        /// <summary>
        /// 単価小数桁
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public short TankaKeta
        {
            get
            {
                return (short)this.TankaKetaEnum;
            }
            set
            {
                // TankaKeta and SuryoKeta both use the Digit enum. They accept the same set of
                // values but report failures with different resource strings.
                if (Enum.IsDefined(typeof(Digit), (int)value) == true)
                {
                    this.TankaKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format(TORMETO.Pelrinix.Tools.InvalidValueMessage.INVALID_ENUM_VALUE_FORMAT, value, TORMETO.Pelrinix.Aplication.ResString.RS00226));
                }
            }
        }

        /// <summary>
        /// 数量小数桁
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal Digit SuryoKetaEnum { get; set; }

        /// <summary>
        /// 数量小数桁
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public short SuryoKeta
        {
            get
            {
                return (short)this.SuryoKetaEnum;
            }
            set
            {
                // The same Digit check as TankaKeta applies. The constructor starts both at Zero.
                if (Enum.IsDefined(typeof(Digit), (int)value) == true)
                {
                    this.SuryoKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format(TORMETO.Pelrinix.Tools.InvalidValueMessage.INVALID_ENUM_VALUE_FORMAT, value, TORMETO.Pelrinix.Aplication.ResString.RS00252));
                }
            }
        }

        /// <summary>
        /// 使用区分列挙型です
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal PermissionType ShiyoKubunEnum { get; set; }

        /// <summary>
        /// 使用区分です
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public short ShiyoKubun
        {
            get
            {
                return (short)this.ShiyoKubunEnum;
            }
            set
            {
                // Only PermissionType members are stored. The constructor starts at Permission.
                if (Enum.IsDefined(typeof(PermissionType), (int)value) == true)
                {
                    this.ShiyoKubunEnum = (PermissionType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format(TORMETO.Pelrinix.Tools.InvalidValueMessage.INVALID_ENUM_VALUE_FORMAT, value, TORMETO.Pelrinix.Aplication.ResString.RS00221));
                }
            }
        }

        /// <summary>
        /// 有効期間（開始）のINT型です。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate YukoKikanKaishiIntDate { get; set; }

        /// <summary>
        /// 有効期間（開始）です
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public int YukoKikanKaishi
        {
            get
            {
                // This returns the stored IntDate converted back to int, including after a
                // rejected input has been replaced by IntDate.Empty.
                return (int)this.YukoKikanKaishiIntDate;
            }
            set
            {
                // The int is converted to IntDate and checked by ValidateIntDate. A failing value
                // becomes IntDate.Empty without an exception, unlike the enum setters, so reading
                // it back cannot show whether the input was rejected or was already empty.
                this.YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 有効期間（終了）のINT型です。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }

        /// <summary>
        /// 有効期間（終了）です
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public int YukoKikanSyuryo
        {
            get
            {
                return (int)this.YukoKikanSyuryoIntDate;
            }
            set
            {
                // The end date uses the same silent replacement as the start date. No code here
                // compares the end with the start.
                this.YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterSuryoTankaHeader()
        {
            this.Id = 0;
            // All string properties start as empty strings rather than null.
            this.SyohinCode = string.Empty;
            // Enum defaults are written to the internal properties directly, which skips the
            // IsDefined checks in the short setters.
            this.KakeritsuKeisanEnum = OnOffType.Off;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // Torokubi and Kosinbi each read the local clock separately, so they can differ
            // slightly. Both hold the construction time until they are overwritten.
            this.Torokubi = System.DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = System.DateTime.Now;
            this.SyohinMei = string.Empty;
            this.Tani = string.Empty;
            this.SystemKubunEnum = SystemType.Common;
            this.MasterKubunEnum = MasterType.User;
            this.TankaKetaEnum = Digit.Zero;
            this.SuryoKetaEnum = Digit.Zero;
            this.ShiyoKubunEnum = PermissionType.Permission;
            // Both validity dates start as IntDate.Empty, the same value an invalid assignment
            // produces.
            this.YukoKikanKaishiIntDate = IntDate.Empty;
            this.YukoKikanSyuryoIntDate = IntDate.Empty;
        }


    }
}
