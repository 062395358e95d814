// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEH7400 : BusinessEntityBase
    {
        public enum DataKubunType
        {
            Kaikei = 10,
        }

        public BEH7400.DataKubunType DataKubun { get; set; }
        public decimal Densai { get; set; }
        public decimal Furikomi { get; set; }
        public decimal Genkin { get; set; }
        public string Key1Code { get; set; }
        public string Key1Mei1 { get; set; }
        public string Key2Code { get; set; }
        public string Key2Mei1 { get; set; }
        public decimal Kogitte { get; set; }
        public decimal KurikoshiZandaka { get; set; }
        public decimal MikaisyuZandaka { get; set; }
        public decimal Nebiki { get; set; }
        public decimal NyukinGokei { get; set; }
        public decimal SashihikiZandaka { get; set; }
        public decimal Sonota { get; set; }
        public decimal Sosai { get; set; }
        public decimal SyohizeiTo { get; set; }
        public decimal Tegata { get; set; }
        public decimal TegataZandaka { get; set; }
        public string TokuisakiCode { get; set; }
        public string TokuisakiMei1 { get; set; }
        public string TokuisakiMei2 { get; set; }
        public decimal UriageSaiken { get; set; }
        public decimal Uriagedaka { get; set; }
        public decimal ZeikomiUriage { get; set; }
    }
}
