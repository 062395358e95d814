// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEKihonJohoTax : BusinessEntityBase
    {
        public IntDate tax_ymd { get; set; }
        public decimal tax_rate1 { get; set; }
        public decimal tax_rate2 { get; set; }
        public decimal tax_rate3 { get; set; }
        public decimal tax_rate4 { get; set; }
        public decimal tax_rate5 { get; set; }
        public decimal tax_rate6 { get; set; }
        public decimal tax_rate7 { get; set; }
        public decimal tax_rate8 { get; set; }
        public decimal tax_rate9 { get; set; }
        public DateTime tax_upddate { get; set; }
    }
}
