// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEAitesaki : BusinessEntityBase
    {
        public int AitesakiId { get; set; }
        public string AitesakiMei1 { get; set; }
        public string AitesakiMei2 { get; set; }
        public string Comment { get; set; }
        public string FaxNo { get; set; }
        public string HojinBango { get; set; }
        public OnOffType IsRmsflg { get; set; }
        public OnOffType IsTmsflg { get; set; }
        public OnOffType IsXmsflg { get; set; }
        public OnOffType IsYmsflg { get; set; }
        public OnOffType IsZeroflg { get; set; }
        public string Jyusyo1 { get; set; }
        public string Jyusyo2 { get; set; }
        public string KanaSakuin { get; set; }
        public string Keisyo { get; set; }
        public string KigyoCode1 { get; set; }
        public string KigyoCode2 { get; set; }
        public string KosinProgram { get; set; }
        public int KosinUser { get; set; }
        public DateTime Kosinbi { get; set; }
        public string MailAddress { get; set; }
        public string TelNo { get; set; }
        public string TorokuProgram { get; set; }
        public int TorokuUser { get; set; }
        public DateTime Torokubi { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public int YobiInt1 { get; set; }
        public short YobiShort1 { get; set; }
        public string YobiString1 { get; set; }
        public string YobiString2 { get; set; }
        public string YobiString3 { get; set; }
        public string YubinBango { get; set; }
    }
}
