/*
 * Holds three 売上伝票 display settings, for 消費税計算, 担当者 and 部門, all short with no range check;
 * BEInputSettings keeps one in InputURISettings.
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
    ///     売上伝票情報のだ。
    /// </summary>
    [Serializable()]
    public class BEInputURISettings : BusinessEntityBase
    {
        /// <summary>
        ///     納品書情報の消費税計算さんの表示設定のだ。
        /// </summary>
        public short ZeiKeisanType { get; set; }

        /// <summary>
        ///     担当者さんふりがなの明細列の表示設定のだ。
        /// </summary>
        public short TantosyaType { get; set; }

        /// <summary>
        ///     部門さんふりがなの明細列の表示設定のだ。
        /// </summary>
        public short BumonType { get; set; }

        /// <summary>
        /// Assigns nothing, so every setting starts at 0.
        /// </summary>
        public BEInputURISettings()
        {
        }
    }
}
