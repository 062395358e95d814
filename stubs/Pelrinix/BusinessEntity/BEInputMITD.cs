// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputMITD : BusinessEntityBase
    {
        public decimal Ararieki { get; set; }
        public decimal BaiTanka { get; set; }
        public decimal BaikaKingaku { get; set; }
        public decimal BaraSuryo { get; set; }
        public string Biko { get; set; }
        public string Color { get; set; }
        public short Edaban { get; set; }
        public decimal GenTanka { get; set; }
        public decimal Genka { get; set; }
        public decimal Hakosu { get; set; }
        public Digit HakosuKeta { get; set; }
        public int HeaderId { get; set; }
        public decimal HyojunKakaku { get; set; }
        public decimal HyojunKakaku2 { get; set; }
        public decimal Irisu { get; set; }
        public Digit IrisuKeta { get; set; }
        public string KikakuKataban { get; set; }
        public decimal Kingaku { get; set; }
        public MasterType MasterKubun { get; set; }
        public decimal RiekiRitsu { get; set; }
        public int Sequence { get; set; }
        public string Size { get; set; }
        public string SokoCode { get; set; }
        public decimal SotoZeigaku { get; set; }
        public decimal Suryo { get; set; }
        public FractionRoundType SuryoHasu { get; set; }
        public Digit SuryoKeta { get; set; }
        public string SyohinCode { get; set; }
        public decimal SyohinKomoku1 { get; set; }
        public decimal SyohinKomoku2 { get; set; }
        public decimal SyohinKomoku3 { get; set; }
        public string SyohinMei { get; set; }
        public string SyohinMei2 { get; set; }
        public SubMark SyokeiMark { get; set; }
        public short SyokonKeisan { get; set; }
        public string Tani { get; set; }
        public PkbnType TaniKubun { get; set; }
        public decimal Tanka { get; set; }
        public Digit TankaKeta { get; set; }
        public decimal UchiZeigaku { get; set; }
        public decimal UriageKomoku1 { get; set; }
        public decimal UriageKomoku2 { get; set; }
        public decimal UriageKomoku3 { get; set; }
        public decimal YobiDecimal1 { get; set; }
        public decimal YobiDecimal2 { get; set; }
        public decimal YobiDecimal3 { get; set; }
        public int YobiInt1 { get; set; }
        public int YobiInt2 { get; set; }
        public int YobiInt3 { get; set; }
        public short YobiShort1 { get; set; }
        public short YobiShort2 { get; set; }
        public short YobiShort3 { get; set; }
        public string YobiString1 { get; set; }
        public string YobiString2 { get; set; }
        public string YobiString3 { get; set; }
        public TaxKbn ZeiKubun { get; set; }
        public decimal ZeiRitsu { get; set; }
        public TaxType ZeikomiKubun { get; set; }
    }
}
