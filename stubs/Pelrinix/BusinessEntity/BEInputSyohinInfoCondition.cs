// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputSyohinInfoCondition : BusinessEntityBase
    {
        public PelrinixKanApplicationType ApplicationType { get; set; }
        public ConversionSale BaiTankaKansan { get; set; }
        public string BumonSoko { get; set; }
        public IntDate DenpyoHizuke { get; set; }
        public InputDefaultBaiTanka InputDefaultBaiTanka { get; set; }
        public InputDefaultGenka InputDefaultGenka { get; set; }
        public InputDefaultShireTanka InputDefaultShireTanka { get; set; }
        public InputDefaultSyohinMei InputDefaultSyohinMei { get; set; }
        public InputDefaultTanka InputDefaultTanka { get; set; }
        public GenkaHasuType InputGenkaHasu { get; set; }
        public InputPkbnType InputTaniKubun { get; set; }
        public bool IsLotShireTanka { get; set; }
        public int Kakeritsu { get; set; }
        public FractionRoundType KingakuHasu { get; set; }
        public decimal Suryo { get; set; }
        public string SyohinCode { get; set; }
        public List<string> SyohinCodeCollection { get; set; }
        public WhereQueryOperator SyohinCodeOperator { get; set; }
        public TaxRoundType SyohizeiHasu { get; set; }
        public RetailNo TekiyoBaikaNo { get; set; }
        public string TorihikisakiCode { get; set; }
        public ConversionTax ZeiKansan { get; set; }
    }
}
