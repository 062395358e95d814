/*
 * Holds one customer unit price record: a customer code and two names, the company's own and the
 * customer's product codes, a product name, the price, and three coded settings. It also holds
 * audit fields recording who and which program created and last updated the record, plus three
 * spare values. MasterKubun, TankaKeta and ShiyoKubun are stored as enums but exposed as shorts.
 * Their setters accept only values defined in MasterType, Digit or PermissionType and throw
 * TormetoIntegratedException otherwise. The constructor gives every member an empty string, zero
 * or the current time.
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
    /// マスター単価情報
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiTanka : BusinessEntityBase
    {
        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCode { get; set; }
        /// <summary>
        /// 得意先名1
        /// </summary>
        public string TokuisakiMei1 { get; set; }
        /// <summary>
        /// 得意先名2
        /// </summary>
        public string TokuisakiMei2 { get; set; }
        /// <summary>
        /// 自社商品コード
        /// </summary>
        public string JisyaSyohinCode { get; set; }
        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei { get; set; }
        /// <summary>マスター区分内部アクセス用（enum)</summary>
        [XmlIgnore]
        internal MasterType MasterKubunEnum { set; get; }
        /// <summary>マスター区分</summary>
        public short MasterKubun
        {
            set
            {
                // A value with no MasterType member throws with the value and マスター区分 in the
                // message, and MasterKubunEnum keeps its earlier value.
                if (Enum.IsDefined(typeof(MasterType), (int)value))
                {//適正値
                    this.MasterKubunEnum = (MasterType)value;
                }
                else
                {
                    //不正値の場合
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。"
                            , value
                            , "マスター区分"));
                }
            }
            get
            {
                // The internal enum property has a public setter within the assembly and no check,
                // so this getter returns whatever was stored there.
                return (short)this.MasterKubunEnum;
            }
        }
        /// <summary>単価小数桁内部アクセス用（enum)</summary>
        [XmlIgnore]
        internal Digit TankaKetaEnum { set; get; }
        /// <summary>単価小数桁</summary>
        public short TankaKeta
        {
            set
            {
                // Only values defined in Digit are accepted; nothing here applies the digit count
                // to Tanka.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {//適正値
                    this.TankaKetaEnum = (Digit)value;
                }
                else
                {
                    //不正値の場合
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。"
                            , value
                            , "単価小数桁"));
                }
            }
            get
            {
                return (short)this.TankaKetaEnum;
            }
        }
        /// <summary>使用区分内部アクセス用（enum)</summary>
        [XmlIgnore]
        internal PermissionType ShiyoKubunEnum { set; get; }
        /// <summary>使用区分</summary>
        public short ShiyoKubun
        {
            set
            {
                // Only values defined in PermissionType are accepted; others throw with 使用区分 in
                // the message.
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {//適正値
                    this.ShiyoKubunEnum = (PermissionType)value;
                }
                else
                {
                    //不正値の場合
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。"
                            , value
                            , "使用区分"));
                }
            }
            get
            {
                return (short)this.ShiyoKubunEnum;
            }
        }

        /// <summary>
        /// 先方商品コード
        /// </summary>
        public string SenpoSyohinCode { get; set; }
        /// <summary>
        /// 単価
        /// </summary>
        public decimal Tanka { get; set; }
        /// <summary>
        /// 登録者
        /// </summary>
        public int TorokuUser { get; set; }
        /// <summary>
        /// 登録プログラム
        /// </summary>
        public string TorokuProgram { get; set; }
        /// <summary>
        /// 登録日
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
        /// 更新日
        /// </summary>
        public DateTime Kosinbi { get; set; }
        /// <summary>
        /// 予備
        /// </summary>
        public short YobiShort1 { get; set; }
        /// <summary>
        /// 予備
        /// </summary>
        public int YobiInt1 { get; set; }
        /// <summary>
        /// 予備
        /// </summary>
        public decimal YobiDecimal1 { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTokuisakiTanka() :base()
        {
            this.TokuisakiCode = string.Empty;
            this.TokuisakiMei1 = string.Empty;
            this.TokuisakiMei2 = string.Empty;
            this.JisyaSyohinCode = string.Empty;
            this.SyohinMei = string.Empty;
            // These three lines assign 0 through the checked short setters, so construction throws
            // TormetoIntegratedException unless 0 is a defined member of MasterType, Digit and
            // PermissionType.
            this.MasterKubun = 0;
            this.TankaKeta = 0;
            this.ShiyoKubun = 0;
            this.SenpoSyohinCode = string.Empty;
            // Tanka starts at 0M, and no rounding or scale from TankaKeta is applied to it.
            this.Tanka = 0M;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // Torokubi and Kosinbi each read DateTime.Now separately, so their values can differ
            // slightly.
            this.Torokubi = System.DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = System.DateTime.Now;
            // The spare short, int and decimal values all start at zero.
            this.YobiShort1 = 0;
            this.YobiInt1 = 0;
            this.YobiDecimal1 = 0;
        }
    }
}
