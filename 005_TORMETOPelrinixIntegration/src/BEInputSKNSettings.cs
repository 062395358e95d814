/*
 * Holds the single 支払伝票 setting, a short default for 仕入科目, with no range check.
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
    ///     支払伝票情報のだ。
    /// </summary>
    [Serializable()]
    public class BEInputSKNSettings : BusinessEntityBase
    {
        /// <summary>
        ///     仕入科目さんの表示設定のだ。
        /// </summary>
        public short DefaultShireKamoku { get; set; }

        /// <summary>
        /// Assigns nothing, so DefaultShireKamoku starts at 0.
        /// </summary>
        public BEInputSKNSettings()
        {
        }
    }
}
