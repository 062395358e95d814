using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using static TORMETO.Pelrinix.BusinessEntity.BESA200;


namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///  在庫集計表印刷用BE
    /// </summary>
    [Serializable]
    public class BEZaikoSyukeiHyo
        :BusinessEntityBase

    {
        public BEZaikoSyukeiHyo()
        {
            BEVersion = 1;

            // 安全の為、デフォルト値をセット
            this.DataKubunEnum = DataKubunType.Nyuka;
            // Digit.Zero is set explicitly on every digit field, and the data kind starts as
            // Nyuka, so a row read back before all values are filled still gives codes the setters
            // accept.
            this.MaxSuryoKetaEnum = Digit.Zero;
            this.SuryoKetaEnum = Digit.Zero;
            this.TankaKetaEnum = Digit.Zero;
        }

        #region バージョン

        /// <summary>
        /// 項目：バージョン
        /// </summary>
        public int BEVersion { get; set; }

        #endregion

        #region 集計区分1コード
        /// <summary>
        /// 項目：集計区分1コード
        /// </summary>
        public string Key1Code { get; set; }
        #endregion

        #region 集計区分名1
        /// <summary>
        /// 項目：集計区分名1
        /// </summary>
        public string Key1Mei1 { get; set; }
        #endregion

        #region 集計区分2コード
        /// <summary>
        /// 項目：集計区分2コード
        /// </summary>
        public string Key2Code { get; set; }
        #endregion

        #region 集計区分名2
        /// <summary>
        /// 項目：集計区分名2
        /// </summary>
        public string Key2Mei1 { get; set; }
        #endregion

        #region 商品名称2
        /// <summary>
        /// 項目：商品名称2
        /// </summary>
        public string Key2Mei2 { get; set; }
        #endregion

        #region 集計区分3コード
        /// <summary>
        /// 項目：集計区分3コード
        /// </summary>
        public string Key3Code { get; set; }
        #endregion

        #region 集計区分名3
        /// <summary>
        /// 項目：集計区分名3
        /// </summary>
        public string Key3Mei1 { get; set; }
        #endregion

        #region データ区分
        /// <summary>
        /// 項目：データ区分（enum用）
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BESA200.DataKubunType DataKubunEnum { get; set; }

        /// <summary>
        /// 項目：データ区分
        /// </summary>
        public short DataKubun
        {
            get
            {
                return (short)this.DataKubunEnum;
            }
            set
            {
                // The three accepted codes are DataKubunType.Nyuka, Syuka and Zaiko, cast to
                // short. Other members of that enum, if any, are refused, unlike the IsDefined
                // checks used on other fields.
                switch (value)
                {
                    // The case labels are taken from the enum, so the numbers on the wire follow
                    // whatever values DataKubunType gives these members.
                    case (short)DataKubunType.Nyuka: 
                        this.DataKubunEnum = DataKubunType.Nyuka; 
                        break;
                    case (short)DataKubunType.Syuka: 
                        this.DataKubunEnum = DataKubunType.Syuka; 
                        break;
                    case (short)DataKubunType.Zaiko: 
                        this.DataKubunEnum = DataKubunType.Zaiko; 
                        break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "データ区分"));
                }
            }
        }
        #endregion

        #region  繰越数
        /// <summary>
        /// 項目： 繰越数
        /// </summary>
        public decimal KurikoshiZaiko { get; set; }
        #endregion

        #region  入庫数
        /// <summary>
        /// 項目： 入庫数
        /// </summary>
        public decimal Nyukasu { get; set; }
        #endregion

        #region  出庫数
        /// <summary>
        /// 項目： 出庫数
        /// </summary>
        public decimal Syukasu { get; set; }
        #endregion

        #region  現品数
        /// <summary>
        /// 項目： 現品数
        /// </summary>
        public decimal Genpinsu { get; set; }
        #endregion

        #region  仮出庫数
        /// <summary>
        /// 項目： 仮出庫数
        /// </summary>
        public decimal KariSyukasu { get; set; }
        #endregion

        #region  在庫数
        /// <summary>
        /// 項目： 在庫数
        /// </summary>
        public decimal Zaikosu { get; set; }
        #endregion

        #region  在庫金額
        /// <summary>
        /// 項目： 在庫金額
        /// </summary>
        public decimal ZaikoKingaku { get; set; }
        #endregion

        #region  発注残数
        /// <summary>
        /// 項目： 発注残数
        /// </summary>
        public decimal HachuZansu { get; set; }
        #endregion

        #region  受注残数
        /// <summary>
        /// 項目： 受注残数
        /// </summary>
        public decimal JuchuZansu { get; set; }
        #endregion

        #region 数量小数桁（商品マスター）
        /// <summary>
        /// 項目：数量小数桁（商品マスター）（enum用）
        /// </summary>
        [XmlIgnore]
        internal Digit SuryoKetaEnum { get; set; }

        /// <summary>
        /// 項目：数量小数桁（商品マスター）
        /// </summary>
        public short SuryoKeta
        {
            get
            {
                return (short)this.SuryoKetaEnum;
            }
            set
            {
                // The label in the error names the product master, which sets these messages apart
                // from the MaxSuryoKeta ones below.
                if (!System.Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "商品マスター数量小数桁"));
                }


                this.SuryoKetaEnum = (Digit)value;
            }
        }
        #endregion

        #region 数量小数桁(最大値)
        /// <summary>
        /// 項目：数量小数桁(最大値)（enum用）
        /// </summary>
        [XmlIgnore]
        internal Digit MaxSuryoKetaEnum { get; set; }

        /// <summary>
        /// 項目：数量小数桁(最大値)
        /// </summary>
        public short MaxSuryoKeta
        {
            get
            {
                return (short)this.MaxSuryoKetaEnum;
            }
            set
            {
                if (!System.Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁(最大値)"));
                }


                this.MaxSuryoKetaEnum = (Digit)value;
            }
        }
        #endregion

        #region  在庫単価
        /// <summary>
        /// 項目： 在庫単価
        /// </summary>
        public decimal ZaikoTanka { get; set; }
        #endregion

        #region 単価小数桁（商品マスター）
        /// <summary>
        /// 項目：単価小数桁（商品マスター）（enum用）
        /// </summary>
        [XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }

        /// <summary>
        /// 項目：単価小数桁（商品マスター）
        /// </summary>
        public short TankaKeta
        {
            get
            {
                return (short)this.TankaKetaEnum;
            }
            set
            {
                if (!System.Enum.IsDefined(typeof(Digit), (int)value))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "商品マスター単価小数桁"));
                }


                this.TankaKetaEnum = (Digit)value;
            }
        }
        #endregion


        #region  在庫月数
        /// <summary>
        /// 項目： 在庫月数
        /// </summary>
        public decimal ZaikoTsukisu { get; set; }
        #endregion


        #region  ロケーション
        /// <summary>
        /// 項目： ロケーション
        /// </summary>
        public string LocationNo { get; set; }
        #endregion

        /// <summary>
        /// 項目：商品名称2
        /// </summary>
        public string SyohinMei2 { get; set; }

        /// <summary>
        /// 項目：規格型番
        /// </summary>
        public string KikakuKataban { get; set; }

        /// <summary>
        /// 項目：色
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// 項目：サイズ
        /// </summary>
        public string Size { get; set; }

    }
}
