// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BESalesPriceRefResult : BusinessEntityBase
    {
        public decimal BaiTanka { get; set; }
        public string Biko { get; set; }
        public string Color { get; set; }
        public decimal Genka { get; set; }
        public decimal HyojunKakaku { get; set; }
        public string KikakuKataban { get; set; }
        public MasterType MasterKubun { get; set; }
        public string Size { get; set; }
        public decimal Suryo { get; set; }
        public Digit SuryoKeta { get; set; }
        public string SyohinMei { get; set; }
        public string SyohinMei2 { get; set; }
        public decimal Tanka { get; set; }
        public Digit TankaKeta { get; set; }
        public IntDate Uriagebi { get; set; }
        public decimal ZeiRitsu { get; set; }
        public TaxType ZeikomiKubun { get; set; }
    }
}
