// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSms : BusinessEntityBase
    {
        public int BEVersion { get; set; }
        public decimal Baika1 { get; set; }
        public decimal Baika2 { get; set; }
        public decimal Baika3 { get; set; }
        public decimal Baika4 { get; set; }
        public decimal Baika5 { get; set; }
        public string Color { get; set; }
        public string Comment { get; set; }
        public decimal Genka { get; set; }
        public Digit HakosuKeta { get; set; }
        public decimal HyojunKakaku { get; set; }
        public decimal Irisu { get; set; }
        public Digit IrisuKeta { get; set; }
        public RevOnOffType JissekiKanri { get; set; }
        public string KikakuKataban { get; set; }
        public string KosinProgram { get; set; }
        public int KosinUser { get; set; }
        public DateTime Kosinbi { get; set; }
        public RevOnOffType LotKanri { get; set; }
        public MasterType MasterKubun { get; set; }
        public short ShireKeisan { get; set; }
        public PkbnType ShireTaniKubun { get; set; }
        public decimal ShireTanka { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public string Size { get; set; }
        public string SokoCode { get; set; }
        public FractionRoundType SuryoHasu { get; set; }
        public Digit SuryoKeta { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinCode2 { get; set; }
        public string SyohinCode3 { get; set; }
        public decimal SyohinKomoku1 { get; set; }
        public decimal SyohinKomoku2 { get; set; }
        public decimal SyohinKomoku3 { get; set; }
        public string SyohinKubun1 { get; set; }
        public string SyohinKubun2 { get; set; }
        public string SyohinKubun3 { get; set; }
        public string SyohinKubun4 { get; set; }
        public string SyohinKubun5 { get; set; }
        public string SyohinMei { get; set; }
        public string SyohinMei2 { get; set; }
        public decimal SyohinYobiDecimal1 { get; set; }
        public decimal SyohinYobiDecimal2 { get; set; }
        public decimal SyohinYobiDecimal3 { get; set; }
        public int SyohinYobiInt1 { get; set; }
        public int SyohinYobiInt2 { get; set; }
        public int SyohinYobiInt3 { get; set; }
        public short SyohinYobiShort1 { get; set; }
        public short SyohinYobiShort2 { get; set; }
        public short SyohinYobiShort3 { get; set; }
        public string SyohinYobiString1 { get; set; }
        public string SyohinYobiString2 { get; set; }
        public string SyohinYobiString3 { get; set; }
        public SystemType SystemKubun { get; set; }
        public string SyuShiresaki { get; set; }
        public string Tani { get; set; }
        public List<BEMasterSMST> TaniKubunList { get; set; } = new List<BEMasterSMST>();
        public Digit TankaKeta { get; set; }
        public string TankaKosinProgram { get; set; }
        public int TankaKosinUser { get; set; }
        public DateTime TankaKosinbi { get; set; }
        public string TankaTorokuProgram { get; set; }
        public int TankaTorokuUser { get; set; }
        public DateTime TankaTorokubi { get; set; }
        public decimal TankaYobiDecimal1 { get; set; }
        public int TankaYobiInt1 { get; set; }
        public short TankaYobiShort1 { get; set; }
        public string TorokuProgram { get; set; }
        public int TorokuUser { get; set; }
        public DateTime Torokubi { get; set; }
        public short UriageKeisan { get; set; }
        public PkbnType UriageTaniKubun { get; set; }
        public IntDate YukoKikanKaishibi { get; set; }
        public IntDate YukoKikanSyuryobi { get; set; }
        public RevOnOffType ZaikoKanri { get; set; }
        public decimal ZaikoTanka { get; set; }
        public TaxKbn ZeiKubun { get; set; }
        public TaxType ZeikomiKubun { get; set; }
    }
}
