// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BESakuinCondition : BusinessEntityBase
    {
        public string CodeValue { get; set; }
        public IntDate DenpyoHizuke { get; set; }
        public SakuinDenpyoType DenpyoType { get; set; }
        public EmsId EmsId { get; set; }
        public IntDate FromDate { get; set; }
        public OnOffType LotJyoken1 { get; set; }
        public OnOffType LotJyoken2 { get; set; }
        public string LotNoFrom { get; set; }
        public string LotNoTo { get; set; }
        public OnOffType ProhibitionMaster { get; set; }
        public MatchType SakuinKankei { get; set; }
        public List<KomokuID_Cond> SakuinKoumokus { get; set; }
        public string SokoCode { get; set; }
        public string SyohinCode { get; set; }
        public PelrinixKanApplicationType SystemKubun { get; set; }
        public IntDate ToDate { get; set; }
        public IntDate YukoKikanDate { get; set; }
    }
}
