// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BES7400Condition : BusinessEntityBase
    {
        public AmountDisplayType AmountDisplayType { get; set; }
        public IntDate CalcDateFrom { get; set; }
        public IntDate CalcDateTo { get; set; }
        public KomokuID Hani1 { get; set; }
        public string Hani1From { get; set; }
        public string Hani1To { get; set; }
        public KomokuID Hani2 { get; set; }
        public string Hani2From { get; set; }
        public string Hani2To { get; set; }
        public KomokuID Hani3 { get; set; }
        public string Hani3From { get; set; }
        public string Hani3To { get; set; }
        public bool IsMibarai { get; set; }
        public bool IsMibaraiSaimu { get; set; }
        public bool IsShiharaiUchiwake { get; set; }
        public bool IsTegata { get; set; }
        public bool IsZandakaShiharaisaki { get; set; }
        public FlId Kamoku { get; set; }
        public KomokuID Key1 { get; set; }
        public KomokuID Key2 { get; set; }
        public KomokuID OutputOrder { get; set; }
    }
}
