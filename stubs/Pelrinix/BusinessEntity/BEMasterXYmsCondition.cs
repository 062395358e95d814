// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterXYmsCondition : BusinessEntityBase
    {
        public enum OrderByType
        {
            TorihikisakiCode = 0,
        }

        public string AitesakiFaxNo { get; set; }
        public WhereQueryOperator AitesakiFaxNoOperator { get; set; }
        public string AitesakiTelNo { get; set; }
        public WhereQueryOperator AitesakiTelNoOperator { get; set; }
        public int BEVersion { get; set; }
        public string Comment { get; set; }
        public WhereQueryOperator CommentOperator { get; set; }
        public string HojinBango { get; set; }
        public WhereQueryOperator HojinBangoOperator { get; set; }
        public OnOffType IsWithHistory { get; set; }
        public OnOffType IsWithMeisyoOther { get; set; }
        public OnOffType IsWithSenpoTantosya { get; set; }
        public OnOffType IsWithYobiKomoku { get; set; }
        public string Jyusyo1 { get; set; }
        public WhereQueryOperator Jyusyo1Operator { get; set; }
        public string Jyusyo2 { get; set; }
        public WhereQueryOperator Jyusyo2Operator { get; set; }
        public string KanaSakuin { get; set; }
        public WhereQueryOperator KanaSakuinOperator { get; set; }
        public DateTime Kosinbi { get; set; }
        public List<DateTime> KosinbiCollection { get; set; }
        public WhereQueryOperator KosinbiOperator { get; set; }
        public BEMasterXYmsCondition.OrderByType OrderBy { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public WhereQueryOperator ShiyoKubunOperator { get; set; }
        public string SyuBumon { get; set; }
        public List<string> SyuBumonCollection { get; set; }
        public WhereQueryOperator SyuBumonOperator { get; set; }
        public string Syutantosya { get; set; }
        public List<string> SyutantosyaCollection { get; set; }
        public WhereQueryOperator SyutantosyaOperator { get; set; }
        public string TokuisakiCode { get; set; }
        public List<string> TokuisakiCodeCollection { get; set; }
        public WhereQueryOperator TokuisakiCodeOperator { get; set; }
        public string TorihikisakiCode { get; set; }
        public List<string> TorihikisakiCodeCollection { get; set; }
        public WhereQueryOperator TorihikisakiCodeOperator { get; set; }
        public string TorihikisakiMei1 { get; set; }
        public WhereQueryOperator TorihikisakiMei1Operator { get; set; }
        public string TorihikisakiMei2 { get; set; }
        public WhereQueryOperator TorihikisakiMei2Operator { get; set; }
        public string YubinBango { get; set; }
        public WhereQueryOperator YubinBangoOperator { get; set; }
    }
}
