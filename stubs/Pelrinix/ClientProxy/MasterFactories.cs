// Stand-in for the Pelrinix client proxy factories of the masters (TORMETO.Pelrinix.ClientProxy
// CPC1300 ... CPS1H00): each Create() returns a proxy that keeps the master in the Pelrinix
// business server stand-in, keyed by the master's code.
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.ClientProxy
{
    /// <summary>MasterSms のマスタ</summary>
    public class CPC1300 : CPMasterProxy<BEMasterSms, BEMasterSmsCondition> { public CPC1300() : base("SyohinCode") { } }
    public static class CPC1300Factory { public static CPC1300 Create() { return new CPC1300(); } }

    /// <summary>MasterYms のマスタ（MasterXms と同じ型のため、このプロキシの型で別に保存します）</summary>
    public class CPC1500 : CPMasterProxy<BEMasterXYms, BEMasterXYmsCondition> { public CPC1500() : base("TorihikisakiCode") { Table = typeof(CPC1500); } }
    public static class CPC1500Factory { public static CPC1500 Create() { return new CPC1500(); } }

    /// <summary>MasterBumon のマスタ</summary>
    public class CPC1600 : CPMasterProxy<BEMasterBumon, BEMasterBumonCondition> { public CPC1600() : base("BumonCode") { } }
    public static class CPC1600Factory { public static CPC1600 Create() { return new CPC1600(); } }

    /// <summary>MasterSet のマスタ</summary>
    public class CPC1700 : CPMasterProxy<BEMasterSet, BEMasterSetCondition> { public CPC1700() : base("SetSyohinCode") { } }
    public static class CPC1700Factory { public static CPC1700 Create() { return new CPC1700(); } }

    /// <summary>MasterTantosya のマスタ</summary>
    public class CPC1C00 : CPMasterProxy<BEMasterTantosya, BEMasterTantosyaCondition> { public CPC1C00() : base("TantosyaCode") { } }
    public static class CPC1C00Factory { public static CPC1C00 Create() { return new CPC1C00(); } }

    /// <summary>MasterTekiyo のマスタ</summary>
    public class CPC1D00 : CPMasterProxy<BEMasterTekiyo, BEMasterTekiyoCondition> { public CPC1D00() : base("KubunId", "TekiyoCode") { } }
    public static class CPC1D00Factory { public static CPC1D00 Create() { return new CPC1D00(); } }

    /// <summary>MasterShimebi のマスタ</summary>
    public class CPC1E00 : CPMasterProxy<BEMasterShimebi, BEMasterShimebiCondition> { public CPC1E00() : base("ShimebiCode") { } }
    public static class CPC1E00Factory { public static CPC1E00 Create() { return new CPC1E00(); } }

    /// <summary>MasterSyohinKubun のマスタ</summary>
    public class CPC1F00 : CPMasterProxy<BEMasterSyohinKubun, BEMasterSyohinKubunCondition> { public CPC1F00() : base("KubunId", "SyohinKubunCode") { } }
    public static class CPC1F00Factory { public static CPC1F00 Create() { return new CPC1F00(); } }

    /// <summary>MasterProject のマスタ</summary>
    public class CPC1G00 : CPMasterProxy<BEMasterProject, BEMasterProjectCondition> { public CPC1G00() : base("ProCode") { } }
    public static class CPC1G00Factory { public static CPC1G00 Create() { return new CPC1G00(); } }

    /// <summary>MasterTms のマスタ</summary>
    public class CPH1500 : CPMasterProxy<BEMasterTms, BEMasterTmsCondition> { public CPH1500() : base("TorihikisakiCode") { } }
    public static class CPH1500Factory { public static CPH1500 Create() { return new CPH1500(); } }

    /// <summary>MasterTokuisakiKubun のマスタ</summary>
    public class CPH1E00 : CPMasterProxy<BEMasterTokuisakiKubun, BEMasterTokuisakiKubunCondition> { public CPH1E00() : base("KubunId", "TokuisakiKubunCode") { } }
    public static class CPH1E00Factory { public static CPH1E00 Create() { return new CPH1E00(); } }

    /// <summary>MasterRms のマスタ</summary>
    public class CPS1500 : CPMasterProxy<BEMasterRms, BEMasterRmsCondition> { public CPS1500() : base("TorihikisakiCode") { } }
    public static class CPS1500Factory { public static CPS1500 Create() { return new CPS1500(); } }

    /// <summary>MasterXms のマスタ</summary>
    public class CPS1600 : CPMasterProxy<BEMasterXYms, BEMasterXYmsCondition> { public CPS1600() : base("TorihikisakiCode") { } }
    public static class CPS1600Factory { public static CPS1600 Create() { return new CPS1600(); } }

    /// <summary>MasterPart のマスタ</summary>
    public class CPS1800 : CPMasterProxy<BEMasterPart, BEMasterPartCondition> { public CPS1800() : base("SeihinCode") { } }
    public static class CPS1800Factory { public static CPS1800 Create() { return new CPS1800(); } }

    /// <summary>MasterSoko のマスタ</summary>
    public class CPS1D00 : CPMasterProxy<BEMasterSoko, BEMasterSokoCondition> { public CPS1D00() : base("SokoCode") { } }
    public static class CPS1D00Factory { public static CPS1D00 Create() { return new CPS1D00(); } }

    /// <summary>MasterShiresakiKubun のマスタ</summary>
    public class CPS1E00 : CPMasterProxy<BEMasterShiresakiKubun, BEMasterShiresakiKubunCondition> { public CPS1E00() : base("KubunId", "ShiresakiKubunCode") { } }
    public static class CPS1E00Factory { public static CPS1E00 Create() { return new CPS1E00(); } }

    /// <summary>MasterLot のマスタ</summary>
    public class CPS1H00 : CPMasterProxy<BEMasterLot, BEMasterLotCondition> { public CPS1H00() : base("SyohinCode", "LotNo") { } }
    public static class CPS1H00Factory { public static CPS1H00 Create() { return new CPS1H00(); } }
}
