// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEInputSyukasakiInfo : BusinessEntityBase
    {
        public string AitesakiComment { get; set; }
        public int AitesakiId { get; set; }
        public string BumonCode { get; set; }
        public string BumonMei { get; set; }
        public string BumonSoko { get; set; }
        public string FAXNo { get; set; }
        public string Jyusyo1 { get; set; }
        public string Jyusyo2 { get; set; }
        public string Keisyo { get; set; }
        public string Keisyo2 { get; set; }
        public string MailAddress { get; set; }
        public string MailAddress2 { get; set; }
        public int SenpoTantosyaId { get; set; }
        public string SenpoTantosyaMei { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public string SyukasakiCode { get; set; }
        public string SyukasakiMei1 { get; set; }
        public string SyukasakiMei2 { get; set; }
        public string TantosyaCode { get; set; }
        public string TantosyaMei { get; set; }
        public string TelNo { get; set; }
        public string YubinBango { get; set; }
    }
}
