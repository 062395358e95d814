// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BES5200Condition : BusinessEntityBase
    {
        public int BEVersion { get; set; }
        public KomokuID Hani1 { get; set; }
        public string Hani1From { get; set; }
        public string Hani1To { get; set; }
        public KomokuID Hani2 { get; set; }
        public string Hani2From { get; set; }
        public string Hani2To { get; set; }
        public KomokuID Hani3 { get; set; }
        public string Hani3From { get; set; }
        public string Hani3To { get; set; }
        public bool IsZandakaAriShiharaisaki { get; set; }
        public bool IsZandakaNashiShiharaisaki { get; set; }
        public KomokuID Key1 { get; set; }
        public KomokuID Key2 { get; set; }
        public OutputTargetRMSJ OutputTarget { get; set; }
        public int SeisanShimebi { get; set; }
        public IntDate SeisanbiFrom { get; set; }
        public IntDate SeisanbiTo { get; set; }
    }
}
