// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSmsCondition : BusinessEntityBase
    {
        public int BEVersion { get; set; }
        public string Color { get; set; }
        public WhereQueryOperator ColorOperator { get; set; }
        public string Comment { get; set; }
        public WhereQueryOperator CommentOperator { get; set; }
        public Digit HakosuKeta { get; set; }
        public WhereQueryOperator HakosuKetaOperator { get; set; }
        public Digit IrisuKeta { get; set; }
        public WhereQueryOperator IrisuKetaOperator { get; set; }
        public OnOffType IsWithHistory { get; set; }
        public OnOffType IsWithSokoMei { get; set; }
        public OnOffType IsWithSyohinKubunMei { get; set; }
        public OnOffType IsWithSyuShiresakiMei { get; set; }
        public OnOffType IsWithYobiKomoku { get; set; }
        public RevOnOffType JissekiKanri { get; set; }
        public WhereQueryOperator JissekiKanriOperator { get; set; }
        public string KikakuKataban { get; set; }
        public WhereQueryOperator KikakuKatabanOperator { get; set; }
        public DateTime Kosinbi { get; set; }
        public List<DateTime> KosinbiCollection { get; set; }
        public WhereQueryOperator KosinbiOperator { get; set; }
        public RevOnOffType LotKanri { get; set; }
        public WhereQueryOperator LotKanriOperator { get; set; }
        public MasterType MasterKubun { get; set; }
        public WhereQueryOperator MasterKubunOperator { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public WhereQueryOperator ShiyoKubunOperator { get; set; }
        public string Size { get; set; }
        public WhereQueryOperator SizeOperator { get; set; }
        public FractionRoundType SuryoHasu { get; set; }
        public WhereQueryOperator SuryoHasuOperator { get; set; }
        public Digit SuryoKeta { get; set; }
        public WhereQueryOperator SuryoKetaOperator { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinCode2 { get; set; }
        public List<string> SyohinCode2Collection { get; set; }
        public WhereQueryOperator SyohinCode2Operator { get; set; }
        public string SyohinCode3 { get; set; }
        public List<string> SyohinCode3Collection { get; set; }
        public WhereQueryOperator SyohinCode3Operator { get; set; }
        public List<string> SyohinCodeCollection { get; set; }
        public WhereQueryOperator SyohinCodeOperator { get; set; }
        public string SyohinKubun1 { get; set; }
        public List<string> SyohinKubun1Collection { get; set; }
        public WhereQueryOperator SyohinKubun1Operator { get; set; }
        public string SyohinKubun2 { get; set; }
        public List<string> SyohinKubun2Collection { get; set; }
        public WhereQueryOperator SyohinKubun2Operator { get; set; }
        public string SyohinKubun3 { get; set; }
        public List<string> SyohinKubun3Collection { get; set; }
        public WhereQueryOperator SyohinKubun3Operator { get; set; }
        public string SyohinKubun4 { get; set; }
        public List<string> SyohinKubun4Collection { get; set; }
        public WhereQueryOperator SyohinKubun4Operator { get; set; }
        public string SyohinKubun5 { get; set; }
        public List<string> SyohinKubun5Collection { get; set; }
        public WhereQueryOperator SyohinKubun5Operator { get; set; }
        public string SyohinMei { get; set; }
        public string SyohinMei2 { get; set; }
        public WhereQueryOperator SyohinMei2Operator { get; set; }
        public WhereQueryOperator SyohinMeiOperator { get; set; }
        public SystemType SystemKubun { get; set; }
        public WhereQueryOperator SystemKubunOperator { get; set; }
        public string SyuShiresaki { get; set; }
        public List<string> SyuShiresakiCollection { get; set; }
        public WhereQueryOperator SyuShiresakiOperator { get; set; }
        public Digit TankaKeta { get; set; }
        public WhereQueryOperator TankaKetaOperator { get; set; }
        public IntDate YukoKikanKaishi { get; set; }
        public List<IntDate> YukoKikanKaishiCollection { get; set; }
        public WhereQueryOperator YukoKikanKaishiOperator { get; set; }
        public IntDate YukoKikanSyuryo { get; set; }
        public List<IntDate> YukoKikanSyuryoCollection { get; set; }
        public WhereQueryOperator YukoKikanSyuryoOperator { get; set; }
        public RevOnOffType ZaikoKanri { get; set; }
        public WhereQueryOperator ZaikoKanriOperator { get; set; }
        public TaxKbn ZeiKubun { get; set; }
        public WhereQueryOperator ZeiKubunOperator { get; set; }
        public TaxType ZeikomiKubun { get; set; }
        public WhereQueryOperator ZeikomiKubunOperator { get; set; }
    }
}
