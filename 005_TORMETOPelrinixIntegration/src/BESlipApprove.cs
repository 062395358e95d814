/*
 * Holds one slip row for approval as a serializable entity whose public members are plain short,
 * Int32, string and decimal values. Coded fields and dates are kept twice: an internal typed
 * property (an enum or IntDate) marked XmlIgnore holds the value, and a public short or Int32
 * wrapper converts to and from it, so callers and XML output see only numbers. The two kinds of
 * wrapper treat bad input differently. An enum-backed setter throws TormetoIntegratedException for
 * a number its enum does not define. A date setter instead stores IntDate.Empty when
 * ValidateTool.ValidateIntDate rejects the value.
 */
using System;
using TORMETO.Pelrinix.Tools;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;


namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 伝票承認ビジネスエンティティ 
    /// </summary>
    [Serializable()]
    public class BESlipApprove : BusinessEntityBase
    {
        /// <summary>
        /// エンティティバージョン
        /// </summary>
        public Int32 BEVersion { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BESlipApprove()
            : base()
        {
            // Every instance built through this constructor starts at entity version 1; the public
            // setter can change it afterwards.
            BEVersion = 1;
        }

        #region 前方宣言例

        /// <summary>
        /// 仕入科目
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal FlId ShireKamokuEnum { get; set; }

        /// <summary>
        /// 仕入科目を表すshort型のプロパティ
        /// </summary>
        public short ShireKamoku
        {
            get
            {
                // Before any assignment the backing enum holds its default, numeric 0, so the
                // getter returns 0 even if FlId has no member with that value; after a set it
                // returns the same number the setter accepted.
                return (short)ShireKamokuEnum;
            }
            set
            {
                // The short is widened to Int32 for Enum.IsDefined, so only a number that names an
                // FlId member gets through; a number between two defined members is rejected
                // rather than stored.
                if (Enum.IsDefined(typeof(FlId), (Int32)value))
                {
                    ShireKamokuEnum = (FlId)value;
                }
                else
                {
                    // Nothing is assigned on this path, so ShireKamokuEnum keeps its earlier
                    // value; the message carries the rejected number and the label 仕入科目.
                    throw new ApplicationIntegration.TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "仕入科目"));
                }
            }
        }

        /// <summary>
        /// ヘッダーID 
        /// </summary>
        public Int32 HeaderId { get; set; }

        /// <summary>
        /// 伝票日付
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate DenpyoHizukeIntDate { get; set; }

        /// <summary>
        /// 伝票日付を表すint型のプロパティ
        /// </summary>
        public Int32 DenpyoHizuke
        {
            get
            {
                // IntDate is returned as Int32 through its implicit conversion, so the slip date
                // reaches callers and serialized output as a plain integer.
                return DenpyoHizukeIntDate;
            }
            set
            {
                // A rejected int is not an error here: it is replaced by IntDate.Empty and no
                // exception is raised, so reading DenpyoHizuke back is how a caller sees whether
                // the value was kept. A valid int becomes an IntDate by implicit conversion.
                DenpyoHizukeIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 日付２
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate Hizuke2IntDate { get; set; }

        /// <summary>
        /// 日付２を表すint型のプロパティ
        /// </summary>
        public Int32 Hizuke2
        {
            get
            {
                return Hizuke2IntDate;
            }
            set
            {
                // Same rule as the slip date: a value ValidateIntDate rejects is stored as
                // IntDate.Empty instead of throwing.
                Hizuke2IntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 入力Ｎｏ
        /// </summary>
        public Int32 DenpyoNo { get; set; }

        /// <summary>
        /// 伝区
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal Denku DenkuEnum { get; set; }

        /// <summary>
        /// 伝区を表すshort型のプロパティ
        /// </summary>
        public short Denku
        {
            get
            {
                return (short)DenkuEnum;
            }
            set
            {
                // typeof and the cast need a type here, so Denku resolves to the enum type, not to
                // this short property of the same name; an undefined number throws and leaves
                // DenkuEnum unchanged.
                if (Enum.IsDefined(typeof(Denku), (Int32)value))
                {
                    DenkuEnum = (Denku)value;
                }
                else
                {
                    throw new ApplicationIntegration.TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "伝区"));
                }
            }
        }

        /// <summary>
        /// ＭＪ区分
        /// </summary>
        public short MJKubun { get; set; }

        /// <summary>
        /// ＭＪＮｏ
        /// </summary>
        public Int32 MJNo { get; set; }

        /// <summary>
        /// 成約
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal PledgeType SeiyakuEnum { get; set; }

        /// <summary>
        /// 成約を表すshort型のプロパティ
        /// </summary>
        public short Seiyaku
        {
            get
            {
                return (short)SeiyakuEnum;
            }
            set
            {
                // PledgeType is checked like the other coded fields, so an undefined number throws
                // and the earlier 成約 value stays in place.
                if (Enum.IsDefined(typeof(PledgeType), (Int32)value))
                {
                    SeiyakuEnum = (PledgeType)value;
                }
                else
                {
                    throw new ApplicationIntegration.TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "成約"));
                }
            }
        }

        /// <summary>
        /// 取引先コード
        /// </summary>
        public string TorihikisakiCode { get; set; }

        /// <summary>
        /// 名称１
        /// </summary>
        public string TorihikisakiMei1 { get; set; }

        /// <summary>
        /// 名称２
        /// </summary>
        public string TorihikisakiMei2 { get; set; }

        /// <summary>
        /// 担当者
        /// </summary>
        public string Tantosya { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string TantosyaMei { get; set; }

        /// <summary>
        /// 部門
        /// </summary>
        public string Bumon { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string BumonMei { get; set; }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode { get; set; }

        /// <summary>
        /// 名称１
        /// </summary>
        public string SyohinMei { get; set; }

        /// <summary>
        /// 規格
        /// </summary>
        public string Kikaku { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal Kingaku { get; set; }

        /// <summary>
        /// 粗利
        /// </summary>
        public decimal Arari { get; set; }

        /// <summary>
        /// 利益率
        /// </summary>
        public Decimal Riekiritsu { get; set; }

        /// <summary>
        /// 現金
        /// </summary>
        public decimal Genkin { get; set; }

        /// <summary>
        /// 小切手
        /// </summary>
        public decimal Kogite { get; set; }

        /// <summary>
        /// 振込
        /// </summary>
        public decimal Furikomi { get; set; }

        /// <summary>
        /// 手形
        /// </summary>
        public decimal Tegata { get; set; }

        /// <summary>
        /// 相殺
        /// </summary>
        public decimal Sosai { get; set; }

        /// <summary>
        /// 値引
        /// </summary>
        public decimal Nebiki { get; set; }

        /// <summary>
        /// その他
        /// </summary>
        public decimal Sonota { get; set; }

        /// <summary>
        /// 電債
        /// </summary>
        public decimal Densai { get; set; }

        /// <summary>
        /// 手形期日
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate TegataKijitsuIntDate { get; set; }

        /// <summary>
        /// 手形期日を表すint型のプロパティ
        /// </summary>
        public Int32 TegataKijitsu
        {
            get
            {
                return TegataKijitsuIntDate;
            }
            set
            {
                // The bill due date follows the date rule: invalid input is kept as IntDate.Empty,
                // not rejected.
                TegataKijitsuIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 手形No
        /// </summary>
        public string TegataNo { get; set; }

        /// <summary>
        /// 支払期日
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate ShiharaiKijitsuIntDate { get; set; }

        /// <summary>
        /// 支払期日を表すint型のプロパティ
        /// </summary>
        public Int32 ShiharaiKijitsu
        {
            get
            {
                return ShiharaiKijitsuIntDate;
            }
            set
            {
                // After a rejected value the getter returns IntDate.Empty converted to Int32, not
                // the number that was passed in.
                ShiharaiKijitsuIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 記録No
        /// </summary>
        public string KirokuNo { get; set; }

        /// <summary>
        /// 出荷倉庫
        /// </summary>
        public string SyukaSoko { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string SyukaSokoMei { get; set; }

        /// <summary>
        /// 入荷倉庫
        /// </summary>
        public string NyukaSoko { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string NyukaSokoMei { get; set; }

        /// <summary>
        /// 数量小数桁
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal Digit SuryoKetaEnum { get; set; }

        /// <summary>
        /// 数量小数桁を表すshort型のプロパティ
        /// </summary>
        public short SuryoKeta
        {
            get
            {
                return (short)SuryoKetaEnum;
            }
            set
            {
                // The quantity decimal-place count is accepted only as a defined Digit value; any
                // other number throws and SuryoKetaEnum keeps its previous value.
                if (Enum.IsDefined(typeof(Digit), (Int32)value))
                {
                    SuryoKetaEnum = (Digit)value;
                }
                else
                {
                    throw new ApplicationIntegration.TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
                }
            }
        }

        /// <summary>
        /// 出庫数量
        /// </summary>
        public decimal SyukkaSuryo { get; set; }

        /// <summary>
        /// 戻り数量
        /// </summary>
        public decimal ModoriSuryo { get; set; }

        /// <summary>
        /// 残数量
        /// </summary>
        public decimal ZanSuryo { get; set; }

        /// <summary>
        /// 承認フラグ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal ApprovalType SyoninFlagEnum { get; set; }

        /// <summary>
        /// 承認フラグを表すshort型のプロパティ
        /// </summary>
        public short SyoninFlag
        {
            get
            {
                return (short)SyoninFlagEnum;
            }
            set
            {
                // The approval flag uses the same check, and because the getter casts back to
                // short, a flag that was set reads back as the same number.
                if (Enum.IsDefined(typeof(ApprovalType), (Int32)value))
                {
                    SyoninFlagEnum = (ApprovalType)value;
                }
                else
                {
                    throw new ApplicationIntegration.TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。", value, "承認フラグ"));
                }
            }
        }

        /// <summary>
        /// 承認者
        /// </summary>
        public Int32 SyoninUser { get; set; }

        /// <summary>
        /// 承認日付
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal IntDate SyoninbiIntDate { get; set; }

        /// <summary>
        /// 承認日付を表すint型のプロパティ
        /// </summary>
        public Int32 Syoninbi
        {
            get
            {
                return SyoninbiIntDate;
            }
            set
            {
                // The approval date falls back to IntDate.Empty in the same silent way as the
                // other dates, unlike the approval flag above, which throws.
                SyoninbiIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty;
            }
        }

        #endregion
    }
}
