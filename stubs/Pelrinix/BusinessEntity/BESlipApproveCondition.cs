// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BESlipApproveCondition : BusinessEntityBase
    {
        public OnOffType ApproveFlg { get; set; }
        public DateTime GetDataTime { get; set; }
        public BECK400Condition.InquiryDenpyoType InquiryDenpyo { get; set; }
        public List<int> SlipApproveIdList { get; set; }
        public BECK400Condition.SearchAppType SyoninFlag { get; set; }
    }
}
