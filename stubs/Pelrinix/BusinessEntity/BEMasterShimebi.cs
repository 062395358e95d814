// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterShimebi : BusinessEntityBase
    {
        public DateTime Kosinbi { get; set; }
        public short ShimebiCode { get; set; }
        public string ShimebiMei { get; set; }
        public PelrinixKanApplicationType SystemKubun { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public int YobiInt1 { get; set; }
        public short YobiShort1 { get; set; }
        public string YobiString1 { get; set; }
    }
}
