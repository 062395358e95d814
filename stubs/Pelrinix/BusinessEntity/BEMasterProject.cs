// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterProject : BusinessEntityBase
    {
        public string KosinProgram { get; set; }
        public int KosinUser { get; set; }
        public DateTime Kosinbi { get; set; }
        public string ProCode { get; set; }
        public string ProMei { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public string TorokuProgram { get; set; }
        public int TorokuUser { get; set; }
        public DateTime Torokubi { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public decimal YobiDecimal2 { get; set; }
        public decimal YobiDecimal3 { get; set; }
        public int YobiInt1 { get; set; }
        public int YobiInt2 { get; set; }
        public int YobiInt3 { get; set; }
        public short YobiShort1 { get; set; }
        public short YobiShort2 { get; set; }
        public short YobiShort3 { get; set; }
        public string YobiString1 { get; set; }
        public string YobiString2 { get; set; }
        public string YobiString3 { get; set; }
    }
}
