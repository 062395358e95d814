/*
 * Exposes BEMasterSsq records from Pelrinix as application-side BEMasterSuryoTanka entities for
 * reading only, with create, modify and erase reported as unsupported. CreateCondition and
 * CopyToPelrinixCondition turn the query into a BEMasterSsqCondition. FindCore switches two
 * optional result parts Off and queries the CPC1K00Factory proxy. CopyToAPEntity copies the header
 * and the detail list of each returned record. Unlike IntegrateSuryoKikanTanka it has no Period
 * block, and its filters centre on SyohinCode.
 */
namespace TORMETO.Pelrinix.Integration
{
    using TORMETO.ApplicationIntegration;
    using TORMETO.ApplicationIntegration.Remoting;
    using TORMETO.BaseFramework;
    using TORMETO.Pelrinix.BusinessEntity;
    using TORMETO.Pelrinix.ClientProxy;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    /// <summary>
    /// Type arguments run in this order: Pelrinix entity, application entity, Pelrinix condition,
    /// application condition.
    /// </summary>
    internal sealed class IntegrateSuryoTanka : PelrinixAccessor<BEMasterSsq, BEMasterSuryoTanka, BEMasterSsqCondition, BEMasterSuryoTankaCondition>
    {
        protected override string ProgramId
        {
            get { return "PA_SSQ"; }
        }

        protected override string SymbolName
        {
            get { return "BCC1K"; }
        }

        /// <summary>
        /// With all three write flags false, the base is told this accessor only reads.
        /// </summary>
        protected override bool SupportCreate
        {
            get
            {
                return false;
            }
        }

        protected override bool SupportModify
        {
            get
            {
                return false;
            }
        }

        protected override bool SupportErase
        {
            get
            {
                return false;
            }
        }

        public IntegrateSuryoTanka(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        protected override BusinessEntityResult<List<BEMasterSsq>> FindCore(BEMasterSsqCondition beCondition)
        {
            // Both flags are set Off just before the call, overriding whatever the condition
            // carried. A null condition is passed on unchanged.
            if (beCondition != null)
            {
                //履歴情報は使用しないため無効とする
                beCondition.IsWithHistory = OnOffType.Off;
                //作成者・更新者名称は使用しないため無効とする
                beCondition.IsWithUpdateUserName = OnOffType.Off;
            }
            return CPC1K00Factory.Create().FindIntegration(this.CallerId, beCondition);
        }

        /// <summary>
        /// After the base copy, BEVersion is fixed at 1. be.Header, be.Details and the target's
        /// header and detail list are used without null checks, so all of them must be non-null.
        /// </summary>
        protected override BEMasterSuryoTanka CopyToAPEntity(BEMasterSsq be, BEMasterSuryoTanka ap)
        {
            var copied = base.CopyToAPEntity(be, ap);

            copied.BEVersion = 1;


            // Header fields copy one to one apart from renames. KakeKeisan goes to
            // KakeritsuKeisanEnum, and SystemKubun, MasterKubun, TankaKeta, SuryoKeta and
            // ShiyoKubun go to Enum-suffixed properties. The validity range goes to the
            // IntDate-suffixed pair.
            copied.MasterSuryoTankaHeader.Id = be.Header.Id;
            copied.MasterSuryoTankaHeader.SyohinCode = be.Header.SyohinCode;
            copied.MasterSuryoTankaHeader.KakeritsuKeisanEnum = be.Header.KakeKeisan;
            copied.MasterSuryoTankaHeader.TorokuUser = be.Header.TorokuUser;
            copied.MasterSuryoTankaHeader.TorokuProgram = be.Header.TorokuProgram;
            copied.MasterSuryoTankaHeader.Torokubi = be.Header.Torokubi;
            copied.MasterSuryoTankaHeader.KosinUser = be.Header.KosinUser;
            copied.MasterSuryoTankaHeader.KosinProgram = be.Header.KosinProgram;
            copied.MasterSuryoTankaHeader.Kosinbi = be.Header.Kosinbi;
            copied.MasterSuryoTankaHeader.SyohinMei = be.Header.SyohinMei;
            copied.MasterSuryoTankaHeader.Tani = be.Header.Tani;
            copied.MasterSuryoTankaHeader.SystemKubunEnum = be.Header.SystemKubun;
            copied.MasterSuryoTankaHeader.MasterKubunEnum = be.Header.MasterKubun;
            copied.MasterSuryoTankaHeader.TankaKetaEnum = be.Header.TankaKeta;
            copied.MasterSuryoTankaHeader.SuryoKetaEnum = be.Header.SuryoKeta;
            copied.MasterSuryoTankaHeader.ShiyoKubunEnum = be.Header.ShiyoKubun;
            copied.MasterSuryoTankaHeader.YukoKikanKaishiIntDate = be.Header.YukoKikanKaishi;
            copied.MasterSuryoTankaHeader.YukoKikanSyuryoIntDate = be.Header.YukoKikanSyuryo;

            // For each source detail, one new detail with eleven fields is appended in order. The
            // target list is not cleared, so any details it already held come first.
            be.Details.ForEach(spmd =>
            {
                var copiedDetail = new BEMasterSuryoTankaDetail()
                {
                    HeaderId = spmd.HeaderId,
                    Edaban = spmd.Edaban,
                    Suryo = spmd.Suryo,
                    HyojunKakaku = spmd.HyojunKakaku,
                    Genka = spmd.Genka,
                    Baika1 = spmd.Baika1,
                    Baika2 = spmd.Baika2,
                    Baika3 = spmd.Baika3,
                    Baika4 = spmd.Baika4,
                    Baika5 = spmd.Baika5,
                    ShireTanka = spmd.ShireTanka,
                };

                copied.MasterSuryoTankaDetailList.Add(copiedDetail);
            });

            return copied;
        }

        /// <summary>
        /// The query key Code fills SyohinCode. A missing key or an empty value leaves SyohinCode
        /// as the base condition set it; for example, Code=S100 sets SyohinCode to what GetString
        /// returns for S100.
        /// </summary>
        protected override BEMasterSsqCondition CreateCondition(NameValueCollection query)
        {
            var copied = base.CreateCondition(query);

            if (query["Code"] != null)
            {
                var code = PelrinixAccessorCore.GetString(query, "Code");

                if (!string.IsNullOrEmpty(code))
                {
                    copied.SyohinCode = code;
                }
            }

            return copied;
        }

        /// <summary>
        /// Each operator-based filter, SyohinCode and SyohinKubun1 to 5, is copied as Single,
        /// Collection and Operator together, and only when its operator is not None.
        /// </summary>
        protected override BEMasterSsqCondition CopyToPelrinixCondition(BEMasterSsqCondition be, BEMasterSuryoTankaCondition ap)
        {
            var copied = base.CopyToPelrinixCondition(be, ap);

            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinCode = ap.SyohinCodeCondition.Single;
                copied.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                copied.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }

            // SyohinMei is gated on a non-empty value instead of an operator, so SyohinMeiOperator
            // is ignored whenever the name is empty.
            if (!string.IsNullOrEmpty(ap.SyohinMei))
            {
                copied.SyohinMei = ap.SyohinMei;
                copied.SyohinMeiOperator = ap.SyohinMeiOperator;
            }
            // The five kubun blocks share one pattern, and block n writes only the Pelrinix fields
            // numbered n.
            if (ap.SyohinKubun1Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKubun1 = ap.SyohinKubun1Condition.Single;
                copied.SyohinKubun1Collection = ap.SyohinKubun1Condition.Collection;
                copied.SyohinKubun1Operator = ap.SyohinKubun1Condition.Operator;
            }

            if (ap.SyohinKubun2Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKubun2 = ap.SyohinKubun2Condition.Single;
                copied.SyohinKubun2Collection = ap.SyohinKubun2Condition.Collection;
                copied.SyohinKubun2Operator = ap.SyohinKubun2Condition.Operator;
            }

            if (ap.SyohinKubun3Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKubun3 = ap.SyohinKubun3Condition.Single;
                copied.SyohinKubun3Collection = ap.SyohinKubun3Condition.Collection;
                copied.SyohinKubun3Operator = ap.SyohinKubun3Condition.Operator;
            }

            if (ap.SyohinKubun4Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKubun4 = ap.SyohinKubun4Condition.Single;
                copied.SyohinKubun4Collection = ap.SyohinKubun4Condition.Collection;
                copied.SyohinKubun4Operator = ap.SyohinKubun4Condition.Operator;
            }

            if (ap.SyohinKubun5Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKubun5 = ap.SyohinKubun5Condition.Single;
                copied.SyohinKubun5Collection = ap.SyohinKubun5Condition.Collection;
                copied.SyohinKubun5Operator = ap.SyohinKubun5Condition.Operator;
            }

            return copied;
        }



    }
}
