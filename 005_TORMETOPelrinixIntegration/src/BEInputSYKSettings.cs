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
    ///     売上伝票情報のだ。
    /// </summary>
    [Serializable()]
    public class BEInputSYKSettings : BusinessEntityBase
    {
        /// <summary>
        ///     伝区の表示方法のだ。
        /// </summary>
        public short DefaultDenku { get; set; }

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
        ///     入荷マークの明細列の表示設定のだ。
        /// </summary>
        public short NyukaMarkType { get; set; }

        /// <summary>
        ///     売単価の明細列の表示設定のだ。
        /// </summary>
        public short BaiTankaType { get; set; }

        /// <summary>
        /// Every column setting and DefaultDenku start at 0.
        /// </summary>
        public BEInputSYKSettings()
        {
        }
    }
}
