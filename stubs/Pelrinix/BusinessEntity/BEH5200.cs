// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEH5200 : BusinessEntityBase
    {
        public enum DataKubunType
        {
        }

        public BEH5200.DataKubunType DataKubun { get; set; }
        public int DenpyoMaisu { get; set; }
        public decimal Hosei { get; set; }
        public OnOffType InsatsuFlg { get; set; }
        public PaymentMethod KaisyuHoho { get; set; }
        public PaymentType KaisyuSyubetsu { get; set; }
        public IntDate KaisyuYoteibi { get; set; }
        public string Key1Code { get; set; }
        public string Key1Mei1 { get; set; }
        public string Key2Code { get; set; }
        public string Key2Mei1 { get; set; }
        public decimal NyukinChoseigaku { get; set; }
        public decimal Nyukingaku { get; set; }
        public IntDate SeikyuKikanKaishi { get; set; }
        public IntDate SeikyuKikanSyuryo { get; set; }
        public short SeikyuShimebi { get; set; }
        public decimal SotoZeigaku { get; set; }
        public string TokuisakiCode { get; set; }
        public string TokuisakiMei1 { get; set; }
        public string TokuisakiMei2 { get; set; }
        public decimal UchiZeigaku { get; set; }
        public decimal ZandakaChosei { get; set; }
        public decimal ZeikomiUriagedaka { get; set; }
        public decimal ZenkaiSeikyugaku { get; set; }
    }
}
