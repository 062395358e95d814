// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BESenpoTantosya : BusinessEntityBase
    {
        public int AitesakiId { get; set; }
        public string FaxNo { get; set; }
        public string Keisyo { get; set; }
        public string KeitaiTelNo { get; set; }
        public string KosinProgram { get; set; }
        public int KosinUser { get; set; }
        public DateTime Kosinbi { get; set; }
        public string MailAddress { get; set; }
        public string TantoBusyo { get; set; }
        public int TantosyaId { get; set; }
        public string TantosyaMei { get; set; }
        public string TelNo { get; set; }
        public string TorokuProgram { get; set; }
        public int TorokuUser { get; set; }
        public DateTime Torokubi { get; set; }
        public string Yakusyoku { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public int YobiInt1 { get; set; }
        public short YobiShort1 { get; set; }
        public string YobiString1 { get; set; }
        public string YobiString2 { get; set; }
        public string YobiString3 { get; set; }
    }
}
