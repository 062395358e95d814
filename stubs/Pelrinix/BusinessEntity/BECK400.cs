// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BECK400 : BusinessEntityBase
    {
        public decimal Arari { get; set; }
        public string Bumon { get; set; }
        public string BumonMei { get; set; }
        public Denku Denku { get; set; }
        public IntDate DenpyoHizuke { get; set; }
        public int DenpyoNo { get; set; }
        public decimal Densai { get; set; }
        public decimal Furikomi { get; set; }
        public decimal Genkin { get; set; }
        public int HeaderId { get; set; }
        public IntDate Hizuke2 { get; set; }
        public string Kikaku { get; set; }
        public decimal Kingaku { get; set; }
        public string KirokuNo { get; set; }
        public decimal Kogite { get; set; }
        public short MJKubun { get; set; }
        public int MJNo { get; set; }
        public decimal ModoriSuryo { get; set; }
        public decimal Nebiki { get; set; }
        public string NyukaSoko { get; set; }
        public string NyukaSokoMei { get; set; }
        public decimal Riekiritsu { get; set; }
        public PledgeType Seiyaku { get; set; }
        public int ShiharaiKijitsu { get; set; }
        public FlId ShireKamoku { get; set; }
        public decimal Sonota { get; set; }
        public decimal Sosai { get; set; }
        public Digit SuryoKeta { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinMei { get; set; }
        public ApprovalType SyoninFlag { get; set; }
        public int SyoninUser { get; set; }
        public IntDate Syoninbi { get; set; }
        public string SyukaSoko { get; set; }
        public string SyukaSokoMei { get; set; }
        public decimal SyukkaSuryo { get; set; }
        public string Tantosya { get; set; }
        public string TantosyaMei { get; set; }
        public decimal Tegata { get; set; }
        public int TegataKijitsu { get; set; }
        public string TegataNo { get; set; }
        public string TorihikisakiCode { get; set; }
        public string TorihikisakiMei1 { get; set; }
        public string TorihikisakiMei2 { get; set; }
        public decimal ZanSuryo { get; set; }
    }
}
