// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputSyohinInfo : BusinessEntityBase
    {
        public enum InputSyohinResult
        {
        }

        public decimal BaiTanka { get; set; }
        public string Color { get; set; }
        public decimal GenTanka { get; set; }
        public FractionRoundType GenkaHasu { get; set; }
        public TaxRoundType GenkaSyohizeiHasu { get; set; }
        public Digit HakosuKeta { get; set; }
        public decimal HyojunKakaku { get; set; }
        public decimal Irisu { get; set; }
        public Digit IrisuKeta { get; set; }
        public short KeisanShiki { get; set; }
        public string KikakuKataban { get; set; }
        public RevOnOffType LotKanri { get; set; }
        public MasterType MasterKubun { get; set; }
        public BEInputSyohinInfo.InputSyohinResult ResultInfo { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public string Size { get; set; }
        public string SokoCode { get; set; }
        public decimal Suryo { get; set; }
        public FractionRoundType SuryoHasu { get; set; }
        public Digit SuryoKeta { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinComment { get; set; }
        public decimal SyohinKomoku1 { get; set; }
        public decimal SyohinKomoku2 { get; set; }
        public decimal SyohinKomoku3 { get; set; }
        public string SyohinMei { get; set; }
        public string SyohinMei2 { get; set; }
        public SystemType SystemKubun { get; set; }
        public string Tani { get; set; }
        public PkbnType TaniKubun { get; set; }
        public decimal Tanka { get; set; }
        public Digit TankaKeta { get; set; }
        public IntDate YukoKikanKaishibi { get; set; }
        public IntDate YukoKikanSyuryobi { get; set; }
        public RevOnOffType ZaikoKanri { get; set; }
        public TaxKbn ZeiKubun { get; set; }
        public decimal ZeiRitsu { get; set; }
        public TaxType ZeikomiKubun { get; set; }
    }
}
