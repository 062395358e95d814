// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEAMC : BusinessEntityBase
    {
        public short amc_intg21 { get; set; }
        public short amc_intg22 { get; set; }
        public short amc_intg23 { get; set; }
        public short amc_intg30 { get; set; }
        public short amc_intg31 { get; set; }
        public short amc_intg32 { get; set; }
        public short amc_intg33 { get; set; }
        public short amc_intg34 { get; set; }
        public short amc_intg35 { get; set; }
        public short amc_intg36 { get; set; }
        public short amc_intg37 { get; set; }
        public short amc_intg38 { get; set; }
        public short amc_intg39 { get; set; }
        public short amc_intg40 { get; set; }
        public string amc_pgkey { get; set; }
        public string amc_str { get; set; }
    }
}
