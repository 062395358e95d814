// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BES5200 : BusinessEntityBase
    {
        public enum DataKubunType
        {
        }

        public BES5200.DataKubunType DataKubun { get; set; }
        public decimal DenpyoMaisu { get; set; }
        public decimal Hosei { get; set; }
        public OnOffType InsatsuFlg { get; set; }
        public string Key1Code { get; set; }
        public string Key1Mei1 { get; set; }
        public string Key2Code { get; set; }
        public string Key2Mei1 { get; set; }
        public IntDate SeisanKikanKaishi { get; set; }
        public IntDate SeisanKikanSyuryo { get; set; }
        public decimal ShiharaiChoseigaku { get; set; }
        public PaymentMethod ShiharaiHoho { get; set; }
        public short ShiharaiShimebi { get; set; }
        public PaymentType ShiharaiSyubetsu { get; set; }
        public IntDate ShiharaiYoteibi { get; set; }
        public decimal Shiharaigaku { get; set; }
        public string ShiharaisakiCode { get; set; }
        public string ShiharaisakiMei1 { get; set; }
        public string ShiharaisakiMei2 { get; set; }
        public decimal SotoZeigaku { get; set; }
        public decimal UchiZeigaku { get; set; }
        public decimal ZandakaChosei { get; set; }
        public decimal ZeikomiShiredaka { get; set; }
        public decimal ZengetsuZandaka { get; set; }
    }
}
