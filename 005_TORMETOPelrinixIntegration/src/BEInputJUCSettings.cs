using System;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Integration;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///     受注伝票情報のだ。
    /// </summary>
    [Serializable()]
    public class BEInputJUCSettings : BusinessEntityBase
    {
        /// <summary>
        ///     担当者さんふりがなの明細列の表示設定のだ。
        /// </summary>
        public short TantosyaType { get; set; }

        /// <summary>
        ///     部門さんふりがなの明細列の表示設定のだ。
        /// </summary>
        public short BumonType { get; set; }

        /// <summary>
        ///     商品名の明細列の表示設定のだ。
        /// </summary>
        public short SyohinMeiType { get; set; }

        /// <summary>
        ///     単価の明細列の表示設定のだ。
        /// </summary>
        public short TankaType { get; set; }

        /// <summary>
        ///     原価の明細列の表示設定のだ。
        /// </summary>
        public short GenkaType { get; set; }

        /// <summary>
        ///     仕入単価の明細列の表示設定のだ。
        /// </summary>
        public short ShireTankaType { get; set; }

        /// <summary>
        ///     ロット仕入単価の明細列の表示設定のだ。
        /// </summary>
        public short IsLotShireTanka { get; set; }

        /// <summary>
        ///     発注マークの明細列の表示設定のだ。
        /// </summary>
        public short HachuMarkType { get; set; }

        /// <summary>
        ///     売単価の明細列の表示設定のだ。
        /// </summary>
        public short BaiTankaType { get; set; }

        /// <summary>
        /// All settings start at the short default of 0.
        /// </summary>
        public BEInputJUCSettings()
        {
        }
    }
}
