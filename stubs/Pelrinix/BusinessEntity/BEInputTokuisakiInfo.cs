// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputTokuisakiInfo : BusinessEntityBase
    {
        public enum InputTokuisakiResult
        {
        }

        public string AitesakiComment { get; set; }
        public int AitesakiId { get; set; }
        public ConversionSale BaiTankaKansan { get; set; }
        public string BumonCode { get; set; }
        public string BumonMei { get; set; }
        public string BumonSoko { get; set; }
        public string BunruiCode { get; set; }
        public string DenpyoKubun { get; set; }
        public string FAXNo { get; set; }
        public string Jyusyo1 { get; set; }
        public string Jyusyo2 { get; set; }
        public int Kakeritsu { get; set; }
        public string Keisyo { get; set; }
        public string Keisyo2 { get; set; }
        public string KigyoCode1 { get; set; }
        public string KigyoCode2 { get; set; }
        public FractionRoundType KingakuHasu { get; set; }
        public string MailAddress { get; set; }
        public string MailAddress2 { get; set; }
        public decimal MisyuZandaka { get; set; }
        public CompNameType NohinsyoSyamei { get; set; }
        public int NohinsyoYoshi { get; set; }
        public int OkurijyoYoshi { get; set; }
        public InputTokuisakiResult ResultInfo { get; set; }
        public IntDate SeikyuKikanTo { get; set; }
        public int SeikyuShimebi { get; set; }
        public string SeikyusakiCode { get; set; }
        public int SenpoTantosyaId { get; set; }
        public string SenpoTantosyaMei { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public string StoreTorihikisakiCode { get; set; }
        public string SyatenCode { get; set; }
        public string SyogoKozaNo { get; set; }
        public TaxRoundType SyohizeiHasu { get; set; }
        public CalcTaxPelrinix SyohizeiTsuchi { get; set; }
        public string TantosyaCode { get; set; }
        public string TantosyaMei { get; set; }
        public RetailNo TekiyoBaikaNo { get; set; }
        public string TelNo { get; set; }
        public string TokuisakiCode { get; set; }
        public string TokuisakiMei1 { get; set; }
        public string TokuisakiMei2 { get; set; }
        public RevOnOffType UriagebiInji { get; set; }
        public decimal YoshinGendogaku { get; set; }
        public string YubinBango { get; set; }
        public ConversionTax ZeiKansan { get; set; }
    }
}
