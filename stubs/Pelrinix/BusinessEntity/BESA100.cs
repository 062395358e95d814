// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BESA100 : BusinessEntityBase
    {
        public int Chumonten { get; set; }
        public string Color { get; set; }
        public decimal GenZaikoUchiHikiatesu { get; set; }
        public decimal GenZaikosu { get; set; }
        public decimal Genka { get; set; }
        public decimal Gokei { get; set; }
        public short HachuKubun { get; set; }
        public int HachuTanisu { get; set; }
        public decimal HachuZanUchiHikiatesu { get; set; }
        public decimal HachuZansu { get; set; }
        public decimal HyojunKakaku { get; set; }
        public decimal Irisu { get; set; }
        public decimal JuchuZansu { get; set; }
        public decimal KariSyukaZansu { get; set; }
        public string KikakuKataban { get; set; }
        public decimal KurikoshiZaikosu { get; set; }
        public string LocationNo { get; set; }
        public int LotId { get; set; }
        public string LotNo { get; set; }
        public Digit MaxSuryoKeta { get; set; }
        public int Saikoten { get; set; }
        public string Size { get; set; }
        public string SokoCode { get; set; }
        public string SokoMei { get; set; }
        public Digit SuryoKeta { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinMei { get; set; }
        public string SyohinMei2 { get; set; }
        public string SyuShiresaki { get; set; }
        public decimal SyukaKanousu { get; set; }
        public decimal SyukaYoteisu { get; set; }
        public string Tani { get; set; }
        public Digit TankaKeta { get; set; }
        public decimal YukoZaikosu { get; set; }
        public decimal ZaikoTanka { get; set; }
        public short ZeiKubun { get; set; }
        public TaxType ZeikomiKubun { get; set; }
    }
}
