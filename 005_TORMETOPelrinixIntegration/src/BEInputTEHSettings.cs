/*
 * Holds two 手書伝票 detail-column display settings, for 資材名 and 単価, both short with no range check.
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
    ///     手書伝票情報のだ。
    /// </summary>
    [Serializable()]
    public class BEInputTEHSettings : BusinessEntityBase
    {
        /// <summary>
        ///     資材名の明細列の表示設定のだ。
        /// </summary>
        public short ShizaiMeiType { get; set; }

        /// <summary>
        ///     単価の明細列の表示設定のだ。
        /// </summary>
        public short TankaType { get; set; }

        /// <summary>
        /// Assigns nothing, so both settings start at 0.
        /// </summary>
        public BEInputTEHSettings()
        {
        }
    }
}
