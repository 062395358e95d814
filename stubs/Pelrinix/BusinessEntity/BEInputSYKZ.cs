// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.BusinessEntity
{
    /// <summary>
    /// 売上伝票（出荷）税率別消費税
    /// </summary>
    [Serializable]
    public class BEInputSYKZ : BusinessEntityBase
    {
        public int HeaderId { get; set; }
        public decimal ZeiRitsu { get; set; }
        public decimal UriageGokei { get; set; }
        public decimal SotoZeiGokei { get; set; }
        public decimal UchiZeiGokei { get; set; }
        public decimal Hasu { get; set; }
        public decimal Hosei { get; set; }
        public IntDate HoseiHizuke { get; set; }
    }
}
