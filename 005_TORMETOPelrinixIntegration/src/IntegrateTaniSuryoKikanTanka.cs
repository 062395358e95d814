/*
 * Serves read-only lookups of BEMasterSpq records, with create, modify and erase switched off.
 * CreateCondition reads KikanTankaCode and SyohinCode from the query string, and
 * CopyToPelrinixCondition copies the caller's active filters, both onto a BEMasterSpqCondition.
 * FindCore then turns off history and update-user-name retrieval and sends the condition to the
 * CPC1Q00Factory proxy. Each returned record is made of a Period, a Header and a list of Details.
 * CopyToAPEntity flattens it into the API entity's period, header and detail list.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 単位数量期間単価取得API
    /// </summary>
    internal sealed class IntegrateTaniSuryoKikanTanka : PelrinixAccessor<BEMasterSpq, BEMasterTaniSuryoKikanTanka, BEMasterSpqCondition, BEMasterTaniSuryoKikanTankaCondition>
    {
        protected override string ProgramId => "PA_C1Q";

        protected override string SymbolName => "BCC1Q";

        /// <summary>
        /// Only Find is offered; these three flags switch off create, modify and erase.
        /// </summary>
        protected override bool SupportCreate => false;

        protected override bool SupportModify => false;

        protected override bool SupportErase => false;

        public IntegrateTaniSuryoKikanTanka(string entityPath, string callerId) : base(entityPath, callerId) { }

        //-------- protected method
        protected override BusinessEntityResult<List<BEMasterSpq>> FindCore(BEMasterSpqCondition beCondition)
        {
            // When a condition is given, both flags are forced Off here, overriding any value set
            // on it earlier; a null condition is passed on to the proxy as is.
            if (beCondition != null)
            {
                beCondition.IsWithHistory = OnOffType.Off;           // 履歴情報不要
                beCondition.IsWithUpdateUserName = OnOffType.Off;    // 更新者名称不要
            }

            // A new proxy is taken from the factory on each call.
            return CPC1Q00Factory.Create().FindIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// Copies in three parts, Period then Header then Details, with BEVersion fixed at 1.
        /// be.Period and be.Header must be non-null, since their members are read directly.
        /// </summary>
        protected override BEMasterTaniSuryoKikanTanka CopyToAPEntity(BEMasterSpq be, BEMasterTaniSuryoKikanTanka ap)
        {
            var result = base.CopyToAPEntity(be, ap);

            result.BEVersion = 1;

            //マスタ変更期間単価ヘッダ（期間単価）
            result.MasterTaniSuryoKikanTankaPeriod.KikanTankaCode = be.Period.KikanTankaCode;
            result.MasterTaniSuryoKikanTankaPeriod.KikanTankaMei = be.Period.KikanTankaMei;
            // Spelling differs across the two sides: the Period's YukouKikanFrom and YukouKikanTo
            // become YukoKikanKaishiIntDate and YukoKikanSyuryoIntDate.
            result.MasterTaniSuryoKikanTankaPeriod.YukoKikanKaishiIntDate = be.Period.YukouKikanFrom;
            result.MasterTaniSuryoKikanTankaPeriod.YukoKikanSyuryoIntDate = be.Period.YukouKikanTo;

            // 登録者情報
            result.MasterTaniSuryoKikanTankaPeriod.TorokuUser = be.Period.TorokuUser;
            result.MasterTaniSuryoKikanTankaPeriod.TorokuProgram = be.Period.TorokuProgram;
            result.MasterTaniSuryoKikanTankaPeriod.Torokubi = be.Period.Torokubi;

            // 最終更新者情報
            result.MasterTaniSuryoKikanTankaPeriod.KosinUser = be.Period.KosinUser;
            result.MasterTaniSuryoKikanTankaPeriod.KosinProgram = be.Period.KosinProgram;
            result.MasterTaniSuryoKikanTankaPeriod.Kosinbi = be.Period.Kosinbi;


            //マスタ変更期間単価ヘッダ（明細情報）
            result.MasterTaniSuryoKikanTankaHeader.Id = be.Header.Id;
            result.MasterTaniSuryoKikanTankaHeader.KikanTankaCode = be.Header.KikanTankaCode;
            result.MasterTaniSuryoKikanTankaHeader.SyohinCode = be.Header.SyohinCode;
            // KakeKeisan becomes KakeritsuKeisanEnum, the one Header field renamed beyond an Enum
            // or IntDate suffix.
            result.MasterTaniSuryoKikanTankaHeader.KakeritsuKeisanEnum = be.Header.KakeKeisan;

            // 登録者情報
            result.MasterTaniSuryoKikanTankaHeader.TorokuUser = be.Header.TorokuUser;
            result.MasterTaniSuryoKikanTankaHeader.TorokuProgram = be.Header.TorokuProgram;
            result.MasterTaniSuryoKikanTankaHeader.Torokubi = be.Header.Torokubi;

            // 最終更新者情報
            result.MasterTaniSuryoKikanTankaHeader.KosinUser = be.Header.KosinUser;
            result.MasterTaniSuryoKikanTankaHeader.KosinProgram = be.Header.KosinProgram;
            result.MasterTaniSuryoKikanTankaHeader.Kosinbi = be.Header.Kosinbi;

            result.MasterTaniSuryoKikanTankaHeader.SyohinMei = be.Header.SyohinMei;
            result.MasterTaniSuryoKikanTankaHeader.Tani = be.Header.Tani;
            result.MasterTaniSuryoKikanTankaHeader.SystemKubunEnum = be.Header.SystemKubun;
            result.MasterTaniSuryoKikanTankaHeader.TankaKetaEnum = be.Header.TankaKeta;
            result.MasterTaniSuryoKikanTankaHeader.SuryoKetaEnum = be.Header.SuryoKeta;
            result.MasterTaniSuryoKikanTankaHeader.ShiyoKubunEnum = be.Header.ShiyoKubun;
            result.MasterTaniSuryoKikanTankaHeader.YukoKikanKaishiIntDate = be.Header.YukoKikanKaishi;
            result.MasterTaniSuryoKikanTankaHeader.YukoKikanSyuryoIntDate = be.Header.YukoKikanSyuryo;


            // 単位単価明細
            be.Details.ForEach(spqd =>
            {
                // Each business detail gets its own new API detail, appended in be.Details order
                // to whatever the detail list already holds. TaniKubun is the only renamed field.
                var detail = new BEMasterTaniSuryoKikanTankaDetail();
                detail.HeaderId = spqd.HeaderId;
                detail.Edaban = spqd.Edaban;
                detail.TaniKubunEnum = spqd.TaniKubun;
                detail.Suryo = spqd.Suryo;
                detail.HyojunKakaku = spqd.HyojunKakaku;
                detail.Genka = spqd.Genka;
                detail.Baika1 = spqd.Baika1;
                detail.Baika2 = spqd.Baika2;
                detail.Baika3 = spqd.Baika3;
                detail.Baika4 = spqd.Baika4;
                detail.Baika5 = spqd.Baika5;
                detail.ShireTanka = spqd.ShireTanka;

                result.MasterTaniSuryoKikanTankaDetailList.Add(detail);
            });

            return result;
        }

        /// <summary>
        /// 検索条件の生成
        /// </summary>
        /// <param name="query">クエリ</param>
        /// <returns>検索条件</returns>
        protected override BEMasterSpqCondition CreateCondition(NameValueCollection query)
        {
            // The query string can narrow only by price list code and product code; other filters
            // come through CopyToPelrinixCondition.
            var result = base.CreateCondition(query);

            // An absent or empty value leaves the base condition's KikanTankaCode in place;
            // SyohinCode below follows the same rule.
            if (query["KikanTankaCode"] != null)
            {
                var work = PelrinixAccessorCore.GetString(query, "KikanTankaCode");
                if (!string.IsNullOrEmpty(work))
                {
                    result.KikanTankaCode = work;
                }
            }

            if (query["SyohinCode"] != null)
            {
                var work = PelrinixAccessorCore.GetString(query, "SyohinCode");
                if (!string.IsNullOrEmpty(work))
                {
                    result.SyohinCode = work;
                }
            }
            return result;
        }

        /// <summary>
        /// 検索条件変換
        /// </summary>
        /// <param name="be">BE</param>
        /// <param name="ap">AP</param>
        /// <returns>BE</returns>
        protected override BEMasterSpqCondition CopyToPelrinixCondition(BEMasterSpqCondition be, BEMasterTaniSuryoKikanTankaCondition ap)
        {
            // Active filters are copied as Single, Collection and Operator triples, and a filter
            // whose operator is None keeps the base copy's value. KikanTankaMei and SyohinMei are
            // instead copied only when their text is non-empty.
            var result = base.CopyToPelrinixCondition(be, ap);

            if (ap.KikanTankaCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.KikanTankaCode = ap.KikanTankaCodeCondition.Single;
                result.KikanTankaCodeCollection = ap.KikanTankaCodeCondition.Collection;
                result.KikanTankaCodeOperator = ap.KikanTankaCodeCondition.Operator;
            }

            if (!string.IsNullOrEmpty(ap.KikanTankaMei))
            {
                result.KikanTankaMei = ap.KikanTankaMei;
                result.KikanTankaMeiOperator = ap.KikanTankaMeiOperator;
            }

            // YukoKikanKaishi and YukoKikanSyuryo map to YukoKikanFrom and YukoKikanTo as plain
            // triples. Unlike YukoKigen in IntegrateLot, there is no folding of a lone Single into
            // a From/To range, so a single date is sent with its operator as given.
            if (ap.YukoKikanKaishiCondition.Operator != WhereQueryOperator.None)
            {
                result.YukoKikanFrom = ap.YukoKikanKaishiCondition.Single;
                result.YukoKikanFromCollection = ap.YukoKikanKaishiCondition.Collection;
                result.YukoKikanFromOperator = ap.YukoKikanKaishiCondition.Operator;
            }

            if (ap.YukoKikanSyuryoCondition.Operator != WhereQueryOperator.None)
            {
                result.YukoKikanTo = ap.YukoKikanSyuryoCondition.Single;
                result.YukoKikanToCollection = ap.YukoKikanSyuryoCondition.Collection;
                result.YukoKikanToOperator = ap.YukoKikanSyuryoCondition.Operator;
            }

            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.SyohinCode = ap.SyohinCodeCondition.Single;
                result.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                result.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }

            if (!string.IsNullOrEmpty(ap.SyohinMei))
            {
                result.SyohinMei = ap.SyohinMei;
                result.SyohinMeiOperator = ap.SyohinMeiOperator;
            }

            // SyohinKubun1 to SyohinKubun5 repeat the triple pattern and act only as filters; they
            // are not mapped onto the result entity.
            if (ap.SyohinKubun1Condition.Operator != WhereQueryOperator.None)
            {
                result.SyohinKubun1 = ap.SyohinKubun1Condition.Single;
                result.SyohinKubun1Collection = ap.SyohinKubun1Condition.Collection;
                result.SyohinKubun1Operator = ap.SyohinKubun1Condition.Operator;
            }

            if (ap.SyohinKubun2Condition.Operator != WhereQueryOperator.None)
            {
                result.SyohinKubun2 = ap.SyohinKubun2Condition.Single;
                result.SyohinKubun2Collection = ap.SyohinKubun2Condition.Collection;
                result.SyohinKubun2Operator = ap.SyohinKubun2Condition.Operator;
            }

            if (ap.SyohinKubun3Condition.Operator != WhereQueryOperator.None)
            {
                result.SyohinKubun3 = ap.SyohinKubun3Condition.Single;
                result.SyohinKubun3Collection = ap.SyohinKubun3Condition.Collection;
                result.SyohinKubun3Operator = ap.SyohinKubun3Condition.Operator;
            }

            if (ap.SyohinKubun4Condition.Operator != WhereQueryOperator.None)
            {
                result.SyohinKubun4 = ap.SyohinKubun4Condition.Single;
                result.SyohinKubun4Collection = ap.SyohinKubun4Condition.Collection;
                result.SyohinKubun4Operator = ap.SyohinKubun4Condition.Operator;
            }

            if (ap.SyohinKubun5Condition.Operator != WhereQueryOperator.None)
            {
                result.SyohinKubun5 = ap.SyohinKubun5Condition.Single;
                result.SyohinKubun5Collection = ap.SyohinKubun5Condition.Collection;
                result.SyohinKubun5Operator = ap.SyohinKubun5Condition.Operator;
            }

            return result;
        }
    }
}
