// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputFRIH : BusinessEntityBase
    {
        public int DenpyoNo { get; set; }
        public IntDate Furikaebi { get; set; }
        public int Id { get; set; }
        public string KosinProgram { get; set; }
        public int KosinUser { get; set; }
        public DateTime Kosinbi { get; set; }
        public string NyukaSokoCode { get; set; }
        public string NyukaSokoMei { get; set; }
        public ApprovalType SyoninFlag { get; set; }
        public int SyoninUser { get; set; }
        public IntDate Syoninbi { get; set; }
        public string SyukaSokoCode { get; set; }
        public string SyukaSokoMei { get; set; }
        public string TorokuProgram { get; set; }
        public int TorokuUser { get; set; }
        public DateTime Torokubi { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public short YobiShort1 { get; set; }
        public string YobiString1 { get; set; }
        public string YobiString2 { get; set; }
        public string YobiString3 { get; set; }
    }
}
