// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BECK400Condition : BusinessEntityBase
    {
        public enum InquiryDenpyoType
        {
            仕入,
            入荷,
            入金,
            出荷,
            売上,
            売掛,
            支払,
            棚卸,
            現金売上,
            請求,
            買掛,
        }

        public enum SearchAppType
        {
            全件 = 0,
            承認済 = 1,
            未承認 = 2,
        }

        public string Bumon { get; set; }
        public List<string> BumonCollection { get; set; }
        public WhereQueryOperator BumonOperator { get; set; }
        public IntDate DenbiFrom { get; set; }
        public IntDate DenbiTo { get; set; }
        public int DennoFrom { get; set; }
        public int DennoTo { get; set; }
        public OnOffType FusenCommentFlag { get; set; }
        public DateTime GetDataTime { get; set; }
        public int HeaderId { get; set; }
        public List<int> HeaderIdCollection { get; set; }
        public WhereQueryOperator HeaderIdOperator { get; set; }
        public IntDate InputFrom { get; set; }
        public IntDate InputTo { get; set; }
        public BECK400Condition.InquiryDenpyoType InquiryDenpyo { get; set; }
        public int NyuryokuUser { get; set; }
        public List<int> NyuryokuUserCollection { get; set; }
        public WhereQueryOperator NyuryokuUserOperator { get; set; }
        public BECK400Condition.SearchAppType SyoninFlag { get; set; }
        public string Tantosya { get; set; }
        public List<string> TantosyaCollection { get; set; }
        public WhereQueryOperator TantosyaOperator { get; set; }
    }
}
