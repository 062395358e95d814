// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BESA200 : BusinessEntityBase
    {
        public enum DataKubunType
        {
            Nyuka,
            Syuka,
            Zaiko,
        }

        public string Color { get; set; }
        public BESA200.DataKubunType DataKubun { get; set; }
        public decimal Genpinsu { get; set; }
        public decimal HachuZansu { get; set; }
        public decimal JuchuZansu { get; set; }
        public decimal KariSyukasu { get; set; }
        public string Key1Code { get; set; }
        public string Key1Mei { get; set; }
        public string Key2Code { get; set; }
        public string Key2Mei1 { get; set; }
        public string Key2Mei2 { get; set; }
        public string Key3Code { get; set; }
        public string Key3Mei { get; set; }
        public string KikakuKataban { get; set; }
        public decimal KurikoshiZaiko { get; set; }
        public string LocationNo { get; set; }
        public Digit MaxSuryoKeta { get; set; }
        public decimal Nyukasu { get; set; }
        public string Size { get; set; }
        public Digit SuryoKeta { get; set; }
        public string SyohinMei2 { get; set; }
        public decimal Syukasu { get; set; }
        public Digit TankaKeta { get; set; }
        public decimal ZaikoKingaku { get; set; }
        public decimal ZaikoTanka { get; set; }
        public decimal ZaikoTsukisu { get; set; }
        public decimal Zaikosu { get; set; }
    }
}
