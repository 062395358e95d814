/*
 * Holds 調達伝票 display settings: a default 伝区 and four detail-column settings (担当者, 部門, 商品名, 単価).
 * All are short auto-properties with no range check, and BEInputSettings keeps one instance in
 * InputKNSSettings.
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
    ///     調達伝票情報のだ。
    /// </summary>
    [Serializable()]
    public class BEInputKNSSettings : BusinessEntityBase
    {
        /// <summary>
        ///     伝区さんの表示設定のだ。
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
        /// Assigns nothing, so every setting starts at 0.
        /// </summary>
        public BEInputKNSSettings()
        {
        }
    }
}
