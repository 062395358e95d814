/*
 * Holds the detail record returned when querying the stock quantity of one product, per warehouse
 * and optionally per lot. It carries product master attributes, decimal quantities such as
 * current, allocated, order-backlog, available and projected stock, and a total. Most members are
 * plain auto-properties with no checks. Four settings are the exception: the quantity, maximum
 * quantity and unit-price decimal places and the tax-inclusion type are kept as enums behind
 * public short properties. Their setters reject numbers that are not named enum members.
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
    ///  在庫数の詳細取得用BE
    /// </summary>
    [Serializable]
    public class BEZaikosuNoSyokai
        :BusinessEntityBase

    {
        /// <summary>
        /// Only BEVersion is initialized. The enum-backed properties keep their default value, so
        /// their short getters return 0 until they are assigned.
        /// </summary>
        public BEZaikosuNoSyokai()
        {
            // Records the layout version of this entity, 1.
            this.BEVersion = 1;
        }

        #region バージョン
        /// <summary>
        /// 項目：バージョン
        /// </summary>
        public int BEVersion { get; set; }

        #endregion

        #region 倉庫コード
        /// <summary>
        /// 項目：倉庫コード
        /// </summary>
        public string SokoCode { get; set; }
        #endregion

        #region 倉庫名
        /// <summary>
        /// 項目：倉庫名
        /// </summary>
        public string SokoMei { get; set; }
        #endregion

        #region 商品コード
        /// <summary>
        /// 項目：商品コード
        /// </summary>
        public string SyohinCode { get; set; }
        #endregion

        #region 商品名称
        /// <summary>
        /// 項目：商品名称
        /// </summary>
        public string SyohinMei { get; set; }
        #endregion

        #region 商品名称2
        /// <summary>
        /// 項目：商品名称2
        /// </summary>
        public string SyohinMei2 { get; set; }
        #endregion

        #region ロットID
        /// <summary>
        /// 項目：ロットID
        /// </summary>
        public int LotId { get; set; }
        #endregion

        #region ロット番号
        /// <summary>
        /// 項目：ロット番号
        /// </summary>
        public string LotNo { get; set; }
        #endregion

        #region 数量小数桁
        /// <summary>
        /// 項目：数量小数桁（enum用）
        /// </summary>
        [XmlIgnore]
        internal Digit SuryoKetaEnum { get; set; }

        /// <summary>
        /// 項目：数量小数桁
        /// </summary>
        public short SuryoKeta
        {
            // XmlIgnore on the enum property means this short is what gets serialized, and its
            // setter runs on deserialization.
            get
            {
                // Casts without a check, so the getter returns whatever numeric value the enum
                // holds, including the default 0.
                return (short)this.SuryoKetaEnum;
            }
            set
            {
                // The number is widened to int and must match a named Digit member. Otherwise the
                // setter throws and the stored value stays unchanged.
                if (!System.Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
                }


                this.SuryoKetaEnum = (Digit)value;
            }
        }
        #endregion

        #region 単価小数桁
        /// <summary>
        /// 項目：単価小数桁（enum用）
        /// </summary>
        [XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }

        /// <summary>
        /// 項目：単価小数桁
        /// </summary>
        public short TankaKeta
        {
            get
            {
                // The same unchecked cast applies to the unit-price decimal places.
                return (short)this.TankaKetaEnum;
            }
            set
            {
                // The same Digit check as for the quantity, but the error label names the
                // unit-price setting.
                if (!System.Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
                }


                this.TankaKetaEnum = (Digit)value;
            }
        }
        #endregion

        #region 入り数
        /// <summary>
        /// 項目：入り数
        /// </summary>
        public decimal Irisu { get; set; }
        #endregion

        #region 単位
        /// <summary>
        /// 項目：単位
        /// </summary>
        public string Tani { get; set; }
        #endregion

        #region 税区分
        /// <summary>
        /// 項目：税区分
        /// </summary>
        public short ZeiKubun { get; set; }
        #endregion

        #region 税込区分
        /// <summary>
        /// 項目：税込区分（enum用）
        /// </summary>
        [XmlIgnore]
        internal TaxType ZeikomiKubunEnum { get; set; }

        /// <summary>
        /// 項目：税込区分
        /// </summary>
        public short ZeikomiKubun
        {
            get
            {
                // Returns the TaxType's numeric value as the public code.
                return (short)this.ZeikomiKubunEnum;
            }
            set
            {
                // Only numbers that name a TaxType member are accepted. ZeiKubun above, by
                // contrast, is a plain short with no check at all.
                if (!System.Enum.IsDefined(typeof(TaxType), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税込区分"));
                }


                this.ZeikomiKubunEnum = (TaxType)value;
            }
        }
        #endregion

        #region  標準価格
        /// <summary>
        /// 項目： 標準価格
        /// </summary>
        public decimal HyojunKakaku { get; set; }
        #endregion

        #region  原価
        /// <summary>
        /// 項目： 原価
        /// </summary>
        public decimal Genka { get; set; }
        #endregion

        #region  在庫単価
        /// <summary>
        /// 項目： 在庫単価
        /// </summary>
        public decimal ZaikoTanka { get; set; }
        #endregion

        #region  規格型番
        /// <summary>
        /// 項目： 規格型番
        /// </summary>
        public string KikakuKataban { get; set; }
        #endregion

        #region 色
        /// <summary>
        /// 項目：色
        /// </summary>
        public string Color { get; set; }
        #endregion

        #region サイズ
        /// <summary>
        /// 項目：サイズ
        /// </summary>
        public string Size { get; set; }
        #endregion

        #region 発注区分
        /// <summary>
        /// 項目：発注区分
        /// </summary>
        public short HachuKubun { get; set; }
        #endregion

        #region 主仕入先
        /// <summary>
        /// 項目：主仕入先
        /// </summary>
        public string SyuShiresaki { get; set; }
        #endregion

        #region 発注単位数
        /// <summary>
        /// 項目：発注単位数
        /// </summary>
        public int HachuTanisu { get; set; }
        #endregion

        #region 最高点
        /// <summary>
        /// 項目：最高点
        /// </summary>
        public int Saikoten { get; set; }
        #endregion

        #region 注文点
        /// <summary>
        /// 項目：注文点
        /// </summary>
        public int Chumonten { get; set; }
        #endregion

        #region  ロケーション
        /// <summary>
        /// 項目：ロケーション
        /// </summary>
        public string LocationNo { get; set; }
        #endregion

        #region  繰越在庫数
        /// <summary>
        /// 項目： 繰越在庫数
        /// </summary>
        public decimal KurikoshiZaikosu { get; set; }
        #endregion

        #region  現在庫数
        /// <summary>
        /// 項目： 現在庫数
        /// </summary>
        public decimal GenZaikosu { get; set; }
        #endregion

        #region  引当済在庫数
        /// <summary>
        /// 項目： 引当済在庫数
        /// </summary>
        public decimal HikiateZaikosu { get; set; }
        #endregion

        #region  受注残数
        /// <summary>
        /// 項目： 受注残数
        /// </summary>
        public decimal JuchuZansu { get; set; }
        #endregion

        #region  出荷可能数
        /// <summary>
        /// 項目： 出荷可能数
        /// </summary>
        public decimal SyukaKanousu { get; set; }
        #endregion

        #region  発注残数
        /// <summary>
        /// 項目： 発注残数
        /// </summary>
        public decimal HachuZansu { get; set; }
        #endregion

        #region  引当済発注数
        /// <summary>
        /// 項目： 引当済発注数
        /// </summary>
        public decimal HikiateHachusu { get; set; }
        #endregion

        #region  在庫予定数
        /// <summary>
        /// 項目： 在庫予定数
        /// </summary>
        public decimal ZaikoYoteisu { get; set; }
        #endregion

        #region  有効在庫数
        /// <summary>
        /// 項目： 有効在庫数
        /// </summary>
        public decimal YukoZaikosu { get; set; }
        #endregion

        #region  仮出荷残数
        /// <summary>
        /// 項目： 仮出荷残数
        /// </summary>
        public decimal KariSyukaZansu { get; set; }
        #endregion

        #region 数量小数桁（最大値）
        /// <summary>
        /// 項目：数量小数桁（最大値）（enum用）
        /// </summary>
        [XmlIgnore]
        internal Digit MaxSuryoKetaEnum { get; set; }

        /// <summary>
        /// 項目：数量小数桁（最大値）
        /// </summary>
        public short MaxSuryoKeta
        {
            get
            {
                // Unchecked cast, the same as the other decimal-place getters.
                return (short)this.MaxSuryoKetaEnum;
            }
            set
            {
                // Validated against Digit like SuryoKeta, but with its own label, so the message
                // shows which of the two settings was wrong.
                if (!System.Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁（最大値）"));
                }


                this.MaxSuryoKetaEnum = (Digit)value;
            }
        }
        #endregion

        #region  合計
        /// <summary>
        /// 項目： 合計
        /// </summary>
        public decimal Gokei { get; set; }
        #endregion

    }
}
