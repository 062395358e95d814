// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BESA200Condition : BusinessEntityBase
    {
        public IntDate CalcDateFrom { get; set; }
        public IntDate CalcDateTo { get; set; }
        public SokoCalcType CalcType { get; set; }
        public KomokuID Hani1 { get; set; }
        public string Hani1From { get; set; }
        public string Hani1To { get; set; }
        public KomokuID Hani2 { get; set; }
        public string Hani2From { get; set; }
        public string Hani2To { get; set; }
        public KomokuID Hani3 { get; set; }
        public string Hani3From { get; set; }
        public string Hani3To { get; set; }
        public bool IsColor { get; set; }
        public bool IsHachuZansu { get; set; }
        public bool IsJuchuZansu { get; set; }
        public bool IsKariSyukaZansu { get; set; }
        public bool IsKikaku { get; set; }
        public bool IsLocationNo { get; set; }
        public bool IsSize { get; set; }
        public bool IsZaikoKingaku { get; set; }
        public bool IsZaikoTanka { get; set; }
        public bool IsZaikoTsukisu { get; set; }
        public KomokuID Key1 { get; set; }
        public KomokuID Key2 { get; set; }
        public KomokuID Key3 { get; set; }
        public ZaikoLotOutputType LotOutput { get; set; }
        public KomokuID Order { get; set; }
        public int RowMargin { get; set; }
        public ZaikoSyohinOutputType SyohinOutput { get; set; }
    }
}
