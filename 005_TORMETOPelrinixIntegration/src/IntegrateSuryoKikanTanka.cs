/*
 * Exposes BEMasterSpq records from Pelrinix as application-side BEMasterSuryoKikanTanka entities,
 * for reading only, through the PelrinixAccessor base. CreateCondition turns a request's query
 * into a BEMasterSpqCondition, and CopyToPelrinixCondition adds the application-side filters.
 * FindCore then switches off two optional parts of the result and queries the CPC1L00Factory proxy
 * with CallerId. CopyToAPEntity flattens each returned entity into a period block, a header block
 * and a list of details. Create, modify and erase are reported as unsupported.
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
    internal sealed class IntegrateSuryoKikanTanka : PelrinixAccessor<BEMasterSpq, BEMasterSuryoKikanTanka, BEMasterSpqCondition, BEMasterSuryoKikanTankaCondition>
    {
        protected override string ProgramId
        {
            get { return "PA_SPQ"; }
        }

        protected override string SymbolName
        {
            get { return "BCC1L"; }
        }

        /// <summary>
        /// Create, modify and erase all return false, so the base is told this accessor does not
        /// write.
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

        public IntegrateSuryoKikanTanka(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        protected override BusinessEntityResult<List<BEMasterSpq>> FindCore(BEMasterSpqCondition beCondition)
        {
            // The two flags are forced Off here, overriding whatever values the condition carried
            // on arrival. A null condition goes to FindIntegration unchanged.
            if (beCondition != null)
            {
                //履歴情報は使用しないため無効とする
                beCondition.IsWithHistory = OnOffType.Off;
                //作成者・更新者名称は使用しないため無効とする
                beCondition.IsWithUpdateUserName = OnOffType.Off;
            }
            return CPC1L00Factory.Create().FindIntegration(this.CallerId, beCondition);
        }

        /// <summary>
        /// The base copy runs first, and then BEVersion is fixed at 1 whatever the source holds.
        /// be.Period, be.Header, be.Details and the target's period, header and detail list are
        /// dereferenced without checks, so each must already be non-null or a
        /// NullReferenceException is thrown.
        /// </summary>
        protected override BEMasterSuryoKikanTanka CopyToAPEntity(BEMasterSpq be, BEMasterSuryoKikanTanka ap)
        {
            var copied = base.CopyToAPEntity(be, ap);

            copied.BEVersion = 1;

            // Period fields copy one to one except the validity range, where YukouKikanFrom and
            // YukouKikanTo land in YukoKikanKaishiIntDate and YukoKikanSyuryoIntDate.
            copied.MasterSuryoKikanTankaPeriod.KikanTankaCode = be.Period.KikanTankaCode;
            copied.MasterSuryoKikanTankaPeriod.KikanTankaMei = be.Period.KikanTankaMei;
            copied.MasterSuryoKikanTankaPeriod.YukoKikanKaishiIntDate = be.Period.YukouKikanFrom;
            copied.MasterSuryoKikanTankaPeriod.YukoKikanSyuryoIntDate = be.Period.YukouKikanTo;
            copied.MasterSuryoKikanTankaPeriod.TorokuUser = be.Period.TorokuUser;
            copied.MasterSuryoKikanTankaPeriod.TorokuProgram = be.Period.TorokuProgram;
            copied.MasterSuryoKikanTankaPeriod.Torokubi = be.Period.Torokubi;
            copied.MasterSuryoKikanTankaPeriod.KosinUser = be.Period.KosinUser;
            copied.MasterSuryoKikanTankaPeriod.KosinProgram = be.Period.KosinProgram;
            copied.MasterSuryoKikanTankaPeriod.Kosinbi = be.Period.Kosinbi;

            // Header fields copy one to one apart from renames. KakeKeisan, SystemKubun,
            // MasterKubun, TankaKeta, SuryoKeta and ShiyoKubun go to Enum-suffixed properties, and
            // YukoKikanKaishi and YukoKikanSyuryo go to IntDate-suffixed ones.
            copied.MasterSuryoKikanTankaHeader.Id = be.Header.Id;
            copied.MasterSuryoKikanTankaHeader.KikanTankaCode = be.Header.KikanTankaCode;
            copied.MasterSuryoKikanTankaHeader.SyohinCode = be.Header.SyohinCode;
            copied.MasterSuryoKikanTankaHeader.KakeritsuKeisanEnum = be.Header.KakeKeisan;
            copied.MasterSuryoKikanTankaHeader.TorokuUser = be.Header.TorokuUser;
            copied.MasterSuryoKikanTankaHeader.TorokuProgram = be.Header.TorokuProgram;
            copied.MasterSuryoKikanTankaHeader.Torokubi = be.Header.Torokubi;
            copied.MasterSuryoKikanTankaHeader.KosinUser = be.Header.KosinUser;
            copied.MasterSuryoKikanTankaHeader.KosinProgram = be.Header.KosinProgram;
            copied.MasterSuryoKikanTankaHeader.Kosinbi = be.Header.Kosinbi;
            copied.MasterSuryoKikanTankaHeader.SyohinMei = be.Header.SyohinMei;
            copied.MasterSuryoKikanTankaHeader.Tani = be.Header.Tani;
            copied.MasterSuryoKikanTankaHeader.SystemKubunEnum = be.Header.SystemKubun;
            copied.MasterSuryoKikanTankaHeader.MasterKubunEnum = be.Header.MasterKubun;
            copied.MasterSuryoKikanTankaHeader.TankaKetaEnum = be.Header.TankaKeta;
            copied.MasterSuryoKikanTankaHeader.SuryoKetaEnum = be.Header.SuryoKeta;
            copied.MasterSuryoKikanTankaHeader.ShiyoKubunEnum = be.Header.ShiyoKubun;
            copied.MasterSuryoKikanTankaHeader.YukoKikanKaishiIntDate = be.Header.YukoKikanKaishi;
            copied.MasterSuryoKikanTankaHeader.YukoKikanSyuryoIntDate = be.Header.YukoKikanSyuryo;

            // For each source detail, a fresh detail with eleven fields is appended in source
            // order. The target list is not cleared first, so details already on it stay in front.
            // For example, three source details copied onto an empty list yield exactly three
            // entries.
            be.Details.ForEach(spmd =>
            {
                var copiedDetail = new BEMasterSuryoKikanTankaDetail()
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

                copied.MasterSuryoKikanTankaDetailList.Add(copiedDetail);
            });

            return copied;
        }


        /// <summary>
        /// The two query keys, KikanTankaCode and SyohinCode, are read independently. For each one,
        /// a missing key or a present but empty value keeps the property as the base condition set
        /// it, so KikanTankaCode=K1 alone sets only KikanTankaCode.
        /// </summary>
        protected override BEMasterSpqCondition CreateCondition(NameValueCollection query)
        {
            var copied = base.CreateCondition(query);

            if (query["KikanTankaCode"] != null)
            {
                var code = PelrinixAccessorCore.GetString(query, "KikanTankaCode");

                if (!string.IsNullOrEmpty(code))
                {
                    copied.KikanTankaCode = code;
                }
            }

            if (query["SyohinCode"] != null)
            {
                var code = PelrinixAccessorCore.GetString(query, "SyohinCode");

                if (!string.IsNullOrEmpty(code))
                {
                    copied.SyohinCode = code;
                }
            }

            return copied;
        }

        /// <summary>
        /// Every operator-based filter copies its Single, Collection and Operator as one group, and
        /// only when its operator is not None. A filter whose operator is None leaves the
        /// base-produced values alone.
        /// </summary>
        protected override BEMasterSpqCondition CopyToPelrinixCondition(BEMasterSpqCondition be, BEMasterSuryoKikanTankaCondition ap)
        {
            var copied = base.CopyToPelrinixCondition(be, ap);

            if (ap.KikanTankaCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.KikanTankaCode = ap.KikanTankaCodeCondition.Single;
                copied.KikanTankaCodeCollection = ap.KikanTankaCodeCondition.Collection;
                copied.KikanTankaCodeOperator = ap.KikanTankaCodeCondition.Operator;
            }

            // Name filters are gated on a non-empty value rather than on the operator, so an
            // operator sent with an empty KikanTankaMei is dropped. SyohinMei below follows the
            // same rule.
            if (!string.IsNullOrEmpty(ap.KikanTankaMei))
            {
                copied.KikanTankaMei = ap.KikanTankaMei;
                copied.KikanTankaMeiOperator = ap.KikanTankaMeiOperator;
            }

            // The application's YukoKikanKaishi and YukoKikanSyuryo conditions map to the Pelrinix
            // YukoKikanFrom and YukoKikanTo fields.
            if (ap.YukoKikanKaishiCondition.Operator != WhereQueryOperator.None)
            {
                copied.YukoKikanFrom = ap.YukoKikanKaishiCondition.Single;
                copied.YukoKikanFromCollection = ap.YukoKikanKaishiCondition.Collection;
                copied.YukoKikanFromOperator = ap.YukoKikanKaishiCondition.Operator;
            }

            if (ap.YukoKikanSyuryoCondition.Operator != WhereQueryOperator.None)
            {
                copied.YukoKikanTo = ap.YukoKikanSyuryoCondition.Single;
                copied.YukoKikanToCollection = ap.YukoKikanSyuryoCondition.Collection;
                copied.YukoKikanToOperator = ap.YukoKikanSyuryoCondition.Operator;
            }

            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinCode = ap.SyohinCodeCondition.Single;
                copied.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                copied.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }

            if (!string.IsNullOrEmpty(ap.SyohinMei))
            {
                copied.SyohinMei = ap.SyohinMei;
                copied.SyohinMeiOperator = ap.SyohinMeiOperator;
            }

            // The five SyohinKubun filters repeat one pattern, and each number copies only to the
            // Pelrinix fields carrying the same number.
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
