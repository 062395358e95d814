/*
 * Holds four short-valued display settings for 発注書 detail columns (担当者, 部門, 商品名, 単価); the values
 * are kept exactly as written, with no range check, and BEInputSettings keeps one instance in
 * InputHACSettings.
 */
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
    ///     発注書情報のだ。
    /// </summary>
    [Serializable()]
    public class BEInputHACSettings : BusinessEntityBase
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
        /// Assigns nothing, so every setting starts at 0 until a caller or deserialized data writes
        /// it.
        /// </summary>
        public BEInputHACSettings()
        {
        }
    }
}
