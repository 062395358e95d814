// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BES6700Condition : BusinessEntityBase
    {
        public IntDate Furikomibi { get; set; }
        public bool IsFurikomiTesuryo { get; set; }
        public bool IsMasterSansyo { get; set; }
        public string KaisyaKozaCodeFrom { get; set; }
        public string KaisyaKozaCodeTo { get; set; }
        public OutputSortType OutputSort { get; set; }
        public BES6700.OutputYoshikiType OutputYoshiki { get; set; }
        public BES6700.OutputYotoType OutputYoto { get; set; }
    }
}
