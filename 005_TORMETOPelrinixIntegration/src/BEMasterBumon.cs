/*
 * Represents one 部門マスタ row: code, name, 倉庫 code, 会計部門 code and update date. Only the constructor's
 * starting values carry logic; SokoCode starts as "0" instead of empty, and Kosinbi starts at the
 * construction time.
 */
using System;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Integration;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///     部門マスタのだ。
    /// </summary>
    [Serializable()]
    public class BEMasterBumon : BusinessEntityBase
    {
        /// <summary>
        ///     部門コードのだ。
        /// </summary>
        public string BumonCode { get; set; }

        /// <summary>
        ///     部門名のだ。
        /// </summary>
        public string BumonMei { get; set; }

        /// <summary>
        ///     倉庫のだ。
        /// </summary>
        public string SokoCode { get; set; }

        /// <summary>
        ///     会計部門のだ。
        /// </summary>
        public string KaikeiBumonCode { get; set; }

        /// <summary>
        ///     更新日のだ。
        /// </summary>
        public DateTime Kosinbi { get; set; }

        /// <summary>
        /// Sets starting values only; none of the properties check what is assigned later.
        /// </summary>
        public BEMasterBumon()
        {
            BumonCode = System.String.Empty; 
            BumonMei = System.String.Empty; 
            // SokoCode starts as the string "0", unlike the other code fields, which start empty.
            SokoCode = "0";
            KaikeiBumonCode = System.String.Empty; 
            // DateTime.Now gives local time at construction, so two new objects can carry
            // different Kosinbi values.
            Kosinbi = DateTime.Now; 
        }
    }
}
