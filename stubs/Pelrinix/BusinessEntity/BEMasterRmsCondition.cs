// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterRmsCondition : BusinessEntityBase
    {
        public enum LedgeOrderByType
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
        public OnOffType IsWithKinyuKikan { get; set; }
        public OnOffType IsWithSeikyusakiMei { get; set; }
        public OnOffType IsWithSenpoTantosya { get; set; }
        public OnOffType IsWithShimebiMei { get; set; }
        public OnOffType IsWithShiresakiZandaka { get; set; }
        public OnOffType IsWithSyuTantosyaMei { get; set; }
        public OnOffType IsWithTorihikisakiKubunMei { get; set; }
        public OnOffType IsWithYobiKomoku { get; set; }
        public RevOnOffType JissekiKanri { get; set; }
        public WhereQueryOperator JissekiKanriOperator { get; set; }
        public string Jyusyo1 { get; set; }
        public WhereQueryOperator Jyusyo1Operator { get; set; }
        public string Jyusyo2 { get; set; }
        public WhereQueryOperator Jyusyo2Operator { get; set; }
        public string KanaSakuin { get; set; }
        public WhereQueryOperator KanaSakuinOperator { get; set; }
        public FractionRoundType KingakuHasu { get; set; }
        public WhereQueryOperator KingakuHasuOperator { get; set; }
        public string KinyuKikanCode { get; set; }
        public WhereQueryOperator KinyuKikanCodeOperator { get; set; }
        public DateTime Kosinbi { get; set; }
        public List<DateTime> KosinbiCollection { get; set; }
        public WhereQueryOperator KosinbiOperator { get; set; }
        public BEMasterRmsCondition.LedgeOrderByType LedgeOrderBy { get; set; }
        public string MiseBango { get; set; }
        public WhereQueryOperator MiseBangoOperator { get; set; }
        public OnOffType ParentFlg { get; set; }
        public PaymentMethod ShiharaiHoho { get; set; }
        public WhereQueryOperator ShiharaiHohoOperator { get; set; }
        public short ShiharaiShimebi { get; set; }
        public List<short> ShiharaiShimebiCollection { get; set; }
        public WhereQueryOperator ShiharaiShimebiOperator { get; set; }
        public PaymentType ShiharaiSyubetsu1 { get; set; }
        public WhereQueryOperator ShiharaiSyubetsu1Operator { get; set; }
        public short Shiharaibi { get; set; }
        public WhereQueryOperator ShiharaibiOperator { get; set; }
        public string ShiharaisakiCode { get; set; }
        public List<string> ShiharaisakiCodeCollection { get; set; }
        public WhereQueryOperator ShiharaisakiCodeOperator { get; set; }
        public PermissionType ShiyoKubun { get; set; }
        public WhereQueryOperator ShiyoKubunOperator { get; set; }
        public TaxRoundType SyohizeiHasu { get; set; }
        public WhereQueryOperator SyohizeiHasuOperator { get; set; }
        public CalcTaxKan SyohizeiKeisan { get; set; }
        public WhereQueryOperator SyohizeiKeisanOperator { get; set; }
        public string SyuBumon { get; set; }
        public List<string> SyuBumonCollection { get; set; }
        public WhereQueryOperator SyuBumonOperator { get; set; }
        public string Syutantosya { get; set; }
        public List<string> SyutantosyaCollection { get; set; }
        public WhereQueryOperator SyutantosyaOperator { get; set; }
        public FeePaidType TesuryoFutan { get; set; }
        public List<FeePaidType> TesuryoFutanCollection { get; set; } = new List<FeePaidType>();
        public WhereQueryOperator TesuryoFutanOperator { get; set; }
        public ClassificationFees TesuryoKubun { get; set; }
        public WhereQueryOperator TesuryoKubunOperator { get; set; }
        public string TorihikisakiCode { get; set; }
        public List<string> TorihikisakiCodeCollection { get; set; }
        public WhereQueryOperator TorihikisakiCodeOperator { get; set; }
        public string TorihikisakiKubun1 { get; set; }
        public List<string> TorihikisakiKubun1Collection { get; set; }
        public WhereQueryOperator TorihikisakiKubun1Operator { get; set; }
        public string TorihikisakiKubun2 { get; set; }
        public List<string> TorihikisakiKubun2Collection { get; set; }
        public WhereQueryOperator TorihikisakiKubun2Operator { get; set; }
        public string TorihikisakiKubun3 { get; set; }
        public List<string> TorihikisakiKubun3Collection { get; set; }
        public WhereQueryOperator TorihikisakiKubun3Operator { get; set; }
        public string TorihikisakiKubun4 { get; set; }
        public List<string> TorihikisakiKubun4Collection { get; set; }
        public WhereQueryOperator TorihikisakiKubun4Operator { get; set; }
        public string TorihikisakiKubun5 { get; set; }
        public List<string> TorihikisakiKubun5Collection { get; set; }
        public WhereQueryOperator TorihikisakiKubun5Operator { get; set; }
        public string TorihikisakiMei1 { get; set; }
        public WhereQueryOperator TorihikisakiMei1Operator { get; set; }
        public string TorihikisakiMei2 { get; set; }
        public WhereQueryOperator TorihikisakiMei2Operator { get; set; }
        public string YubinBango { get; set; }
        public WhereQueryOperator YubinBangoOperator { get; set; }
        public ConversionTax ZeiKansan { get; set; }
        public WhereQueryOperator ZeiKansanOperator { get; set; }
    }
}
