/*
 * Holds one detail line of a customer period-price master: customer, product and price. The master
 * type, price decimals, validity dates and usage flag are stored internally as enums or IntDate
 * and exposed as short or int. The enum-backed setters accept only declared members and otherwise
 * throw TormetoIntegratedException. The date setters never throw: they store IntDate.Empty
 * whenever ValidateTool.ValidateIntDate rejects the value.
 */
using System;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 得意先別期間単価マスター明細用エンティティ
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiKikanTankaDetail : BusinessEntityBase
    {
        #region プロパティ
        /// <summary>得意先別期間単価コード</summary>
        public string TokuisakiKikanTankaCode { get; set; }
        /// <summary>得意先コード</summary>
        public string TokuisakiCode { get; set; }
        /// <summary>得意先名1</summary>
        public string TokuisakiMei1 { get; set; }
        /// <summary>得意先名2</summary>
        public string TokuisakiMei2 { get; set; }
        /// <summary>商品コード</summary>
        public string SyohinCode { get; set; }
        /// <summary>商品名</summary>
        public string SyohinMei { get; set; }
        /// <summary>単価</summary>
        public decimal Tanka { get; set; }
        /// <summary>マスター種別</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal MasterType MasterTypeEnum { get; set; }
        /// <summary>
        /// マスター種別
        /// </summary>
        public short MasterKubun
        {
            // Gives the numeric value of the stored MasterType; on a new instance that is
            // Undefined.
            get { return (short)MasterTypeEnum; }
            set
            {
                // A short not declared in MasterType skips the assignment and throws below,
                // keeping the previous value.
                if (Enum.IsDefined(typeof(MasterType), (int)value))
                {
                    MasterTypeEnum = (MasterType)value;
                    return;
                }

                // The message labels this value マスター区分.
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "マスター区分"));
            }
        }
        /// <summary>単価小数桁</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }
        /// <summary>
        /// 単価小数桁
        /// <para>0:0桁 / 1:1桁 / 2:2桁 / 3:3桁 / 4:4桁</para>
        /// </summary>
        public short TankaKeta
        {
            // Gives the numeric value of the stored Digit; a new instance gives Digit.Zero.
            get { return (short)TankaKetaEnum; }
            set
            {
                // Only members declared in Digit are accepted. Any other short throws below
                // without changing the stored value.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    TankaKetaEnum = (Digit)value;
                    return;
                }

                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
            }
        }
        /// <summary>有効期間(開始)</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate YukoKikanKaishiIntDate { get; set; }
        /// <summary>有効期間(開始)</summary>
        public int YukoKikanKaishi
        {
            get { return (int)YukoKikanKaishiIntDate; }
            // A rejected date is replaced silently, so reading back gives (int)IntDate.Empty, not
            // the value that was set.
            set { YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }
        /// <summary>有効期間(終了)</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate YukoKikanSyuryoIntDate { get; set; }
        /// <summary>有効期間(終了)</summary>
        public int YukoKikanSyuryo
        {
            get { return (int)YukoKikanSyuryoIntDate; }
            // Each date is checked on its own. The setters do not compare the end date with the
            // start date.
            set { YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
        }
        /// <summary>使用区分</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PermissionType ShiyoKubunEnum { get; set; }
        /// <summary>
        /// 使用区分
        /// <para>0:使用不可 / 1:使用可</para>
        /// </summary>
        public short ShiyoKubun
        {
            // Gives the numeric value of the stored PermissionType; a new instance gives
            // NotPermission.
            get { return (short)ShiyoKubunEnum; }
            set
            {
                // Only members declared in PermissionType pass. Any other short throws below and
                // leaves the stored value unchanged.
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    ShiyoKubunEnum = (PermissionType)value;
                    return;
                }

                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTokuisakiKikanTankaDetail()
            : base()
        {
            TokuisakiKikanTankaCode = string.Empty;
            TokuisakiCode = string.Empty;
            TokuisakiMei1 = string.Empty;
            TokuisakiMei2 = string.Empty;
            SyohinCode = string.Empty;
            SyohinMei = string.Empty;
            TankaKetaEnum = Digit.Zero;
            // A new detail starts as not usable until ShiyoKubun is assigned.
            ShiyoKubunEnum = PermissionType.NotPermission;
            Tanka = decimal.Zero;
            // Both dates start as IntDate.Empty, the same value the setters store for rejected
            // input.
            YukoKikanKaishiIntDate = IntDate.Empty;
            YukoKikanSyuryoIntDate = IntDate.Empty;
            // The master type starts as Undefined until MasterKubun is assigned.
            MasterTypeEnum = MasterType.Undefined;
        }
    }
}
