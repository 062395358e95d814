using System;
using System.Xml.Serialization;

using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 取引実績
    /// </summary>
    [Serializable]
    public class BETorihikiJisseki : BusinessEntityBase
    {
        #region 公開プロパティ

        /// <summary>
        /// BEバージョン
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei { get; set; }

        /// <summary>
        /// 商品名２
        /// </summary>
        public string SyohinMei2 { get; set; }

        /// <summary>
        /// 件数
        /// </summary>
        public int Kensu { get; set; }

        /// <summary>
        /// 伝票日付(IntDate型)
        /// </summary>
        [XmlIgnore]
        internal IntDate DenpyoHizukeIntDate { get; set; }

        /// <summary>
        /// 伝票日付
        /// </summary>
        public int DenpyoHizuke
        {
            // Serialization exposes only the int form. The IntDate form is kept out of XML and
            // used internally.
            get { return (int)DenpyoHizukeIntDate; }
            // A number that fails ValidateIntDate is stored as IntDate.Empty instead of being
            // rejected. A bad date therefore reads back as the empty date's int value, not as the
            // number that was sent.
            set { this.DenpyoHizukeIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BETorihikiJisseki()
            : base()
        {
            // BEバージョン
            this.BEVersion = 1;   // 初期値設定

            // 商品コード
            this.SyohinCode = String.Empty;   // 初期値設定

            // 商品名
            this.SyohinMei = String.Empty;   // 初期値設定

            // 商品名２
            this.SyohinMei2 = String.Empty;   // 初期値設定

            // 件数
            this.Kensu = 0;   // 初期値設定

            // 伝票日付
            this.DenpyoHizukeIntDate = IntDate.Empty;   // 初期値設定
        }
        #endregion
    }
}
