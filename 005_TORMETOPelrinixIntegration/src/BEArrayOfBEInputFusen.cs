/*
 * Wraps a list of BEInputFusen items so XML serialization writes them as repeated BEInputFusen
 * elements under ArrayOfBEInputFusen.
 */
using System;
using TORMETO.BaseFramework;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// フセンクラス
    /// </summary>
    [Serializable()]
    [XmlType("ArrayOfBEInputFusen")]
    public class BEArrayOfBEInputFusen : BusinessEntityBase
    {
        public BEArrayOfBEInputFusen()
        {
            // Starts empty, never null, so callers can add to it directly.
            BEInputFusenList = new List<BEInputFusen>();
        }

        [XmlElement("BEInputFusen")]
        public List<BEInputFusen> BEInputFusenList { get; set; }

    }
}
