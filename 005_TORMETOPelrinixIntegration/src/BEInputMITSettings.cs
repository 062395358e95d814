/*
 * Holds 見積書 settings: four default texts for 納入期日, 納入場所, 支払方法 and 有効期限, and seven short
 * detail-column display settings. Nothing checks the values; the constructor only makes sure the
 * four strings are not null, and BEInputSettings keeps one instance in InputMITSettings.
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
    ///     見積書情報のだ。
    /// </summary>
    [Serializable()]
    public class BEInputMITSettings : BusinessEntityBase
    {
        /// <summary>
        ///     納入期日明細の表示設定のだ。
        /// </summary>
        public string DefaultNonyuKijitsu { get; set; }

        /// <summary>
        ///     納入場所明細の表示設定のだ。
        /// </summary>
        public string DefaultNonyuBasyo { get; set; }

        /// <summary>
        ///     支払方法明細の表示設定のだ。
        /// </summary>
        public string DefaultShiharaiHoho { get; set; }

        /// <summary>
        ///     有効期限明細の表示設定のだ。
        /// </summary>
        public string DefaultYukoKigen { get; set; }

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
        ///     売単価の明細列の表示設定のだ。
        /// </summary>
        public short BaiTankaType { get; set; }

        /// <summary>
        /// Only the string defaults need setting here; the seven short properties already start at
        /// 0 as value types.
        /// </summary>
        public BEInputMITSettings()
        {
            // Empty strings rather than null, so a caller can show or compare these defaults
            // without null checks.
            DefaultNonyuKijitsu = System.String.Empty; 
            DefaultNonyuBasyo = System.String.Empty; 
            DefaultShiharaiHoho = System.String.Empty; 
            DefaultYukoKigen = System.String.Empty; 
        }
    }
}
