using System;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品単位期間単価マスタ明細用ビジネスクラス
    /// </summary>
    [Serializable]
    public class BEMasterTaniKikanTankaDetail : BusinessEntityBase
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
        /// 単位区分（内部用）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal PkbnType TaniKubunEnum { get; set; }

        /// <summary>
        /// 単位区分
        /// </summary>
        public short TaniKubun
        {
            get { return (short)this.TaniKubunEnum; }
            set
            {
                // The short is widened to int for Enum.IsDefined, because IsDefined needs the
                // enum's underlying type. An undefined unit type throws
                // TormetoIntegratedException and keeps the previous value.
                if (Enum.IsDefined(typeof(PkbnType), (int)value)) { this.TaniKubunEnum = (PkbnType)value; }
                else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分")); }
            }
        }

        /// <summary>
        /// 掛率計算（内部用）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal OnOffType KakeritsuKeisanEnum { get; set; }

        /// <summary>
        /// 掛率計算
        /// </summary>
        public short KakeritsuKeisan
        {
            get { return (short)this.KakeritsuKeisanEnum; }
            set
            {
                // Only OnOffType values are accepted. Any other value throws and the stored
                // setting is left unchanged.
                if (Enum.IsDefined(typeof(OnOffType), (int)value)) { this.KakeritsuKeisanEnum = (OnOffType)value; }
                else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "掛率計算")); }
            }
        }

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
        /// 予備short
        /// </summary>
        public short YobiShort1 { get; set; }

        /// <summary>
        /// 予備int
        /// </summary>
        public int YobiInt1 { get; set; }

        /// <summary>
        /// 予備Decimal
        /// </summary>
        public decimal YobiDecimal1 { get; set; }

        /// <summary>
        /// 予備String
        /// </summary>
        public string YobiString1 { get; set; }

        /// <summary>
        /// BEMasterTaniKikanTankaDetailのコンストラクタです。
        /// </summary>
        public BEMasterTaniKikanTankaDetail()
        {
            this.KikanTankaCode = string.Empty;
            this.SyohinCode = string.Empty;
            // Starts at PkbnType.Sonomama and OnOffType.Off. Both are set directly, so the public
            // setters' checks are not applied to these defaults.
            this.TaniKubunEnum = PkbnType.Sonomama;
            this.KakeritsuKeisanEnum = OnOffType.Off;
            // Prices are not checked for sign or scale here. Any decimal, including negatives, can
            // be stored.
            this.HyojunKakaku = 0.0M;
            this.Genka = 0.0M;
            this.Baika1 = 0.0M;
            this.Baika2 = 0.0M;
            this.Baika3 = 0.0M;
            this.Baika4 = 0.0M;
            this.Baika5 = 0.0M;
            this.ShireTanka = 0.0M;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // The audit timestamps record the local time when the detail object is constructed.
            this.Torokubi = DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = DateTime.Now;
            this.YobiShort1 = 0;
            this.YobiInt1 = 0;
            this.YobiDecimal1 = 0.0M;
            this.YobiString1 = string.Empty;
        }
    }
}
