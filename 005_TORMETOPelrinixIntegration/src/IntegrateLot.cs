/*
 * Exposes lot records to integration callers by translating between two same-named lot types and
 * the proxy from CPS1H00Factory. CreateCondition reads the query string, and
 * CopyToPelrinixCondition copies the caller's active filters onto the business condition type that
 * FindCore sends to the proxy. CopyToAPEntity then maps each returned lot back. Create, modify and
 * erase hand their list to the proxy's batch calls, and they choose a WholeTransaction variant
 * only when the query's scope resolves to Whole. LockCore locks a list and, on success, returns
 * the lock records and mapped lots as XML.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// Type arguments run business lot, API lot, business condition, API condition. The unqualified
    /// BEMasterLot and BEMasterLotCondition are different types from the fully qualified ones. The
    /// API lot has YukoKigenIntDate and ShiyoKubunEnum where the business lot has YukoKigen and
    /// ShiyoKubun, so the namespace qualifier decides which type each signature means.
    /// </summary>
    internal sealed class IntegrateLot : PelrinixAccessor<TORMETO.Pelrinix.BusinessEntity.BEMasterLot, BEMasterLot, TORMETO.Pelrinix.BusinessEntity.BEMasterLotCondition, BEMasterLotCondition>
    {
        //-------- protected member
        protected override string ProgramId => "PA_LMS";

        protected override string SymbolName => "BCS1H";

        protected override string LockTableName => "LMS";

        //-------- Invoke
        protected override bool SupportInvoke => true;

        protected override bool SupportInvoke_Lock => true;

        /// <summary>
        /// The lock key comes from TargetId alone; no other field of the lock record takes part.
        /// </summary>
        protected override MultipleKey GetMultipleKey(BELock entity) => new MultipleKey(entity.TargetId);

        /// <summary>
        /// The class holds no fields of its own: both arguments go to the base, and every proxy
        /// call below sends CallerId.
        /// </summary>
        public IntegrateLot(string entityPath, string callerId) : base(entityPath, callerId) { }

        //-------- protected method
        protected override BusinessEntityResult<List<TORMETO.Pelrinix.BusinessEntity.BEMasterLot>> FindCore(TORMETO.Pelrinix.BusinessEntity.BEMasterLotCondition beCondition)
        {
            // A fresh proxy is taken from the factory on each call, and the condition is passed on
            // unchanged.
            return CPS1H00Factory.Create().FindIntegration(CallerId, beCondition);
        }

        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterLot> CreateCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterLot> targetList, NameValueCollection query)
        {
            // ParseTransactionScope falls back to Individual, so only a query resolving to Whole
            // reaches the WholeTransaction call, and every other scope takes the plain batch call.
            // ModifyCore and EraseCore repeat this switch, so a change to the scope rule belongs
            // in all three.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPS1H00Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                return CPS1H00Factory.Create().BatchCreateIntegration(CallerId, targetList);
            }
        }

        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterLot> ModifyCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterLot> targetList, NameValueCollection query)
        {
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPS1H00Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                return CPS1H00Factory.Create().BatchModifyIntegration(CallerId, targetList);
            }
        }

        /// <summary>
        /// Same switch as CreateCore, but the erase calls return BEResultListForIntegrationErasure.
        /// </summary>
        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterLot> targetList, NameValueCollection query)
        {
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPS1H00Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                return CPS1H00Factory.Create().BatchEraseIntegration(CallerId, targetList);
            }
        }

        /// <summary>
        /// After the base copy, the twelve lot and audit fields are set by hand, with YukoKigen and
        /// ShiyoKubun renamed to YukoKigenIntDate and ShiyoKubunEnum. CopyToPelrinixEntity copies
        /// the same fields back, so the two methods should change together.
        /// </summary>
        protected override BEMasterLot CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEMasterLot be, BEMasterLot ap)
        {
            var result = base.CopyToAPEntity(be, ap);

            // Output always reports version 1, while CopyToPelrinixEntity passes through whatever
            // version the caller sent.
            result.BEVersion = 1;

            result.LotId = be.LotId;
            result.SyohinCode = be.SyohinCode;
            result.SyohinMei = be.SyohinMei;
            result.LotNo = be.LotNo;
            result.YukoKigenIntDate = be.YukoKigen;
            result.ShiyoKubunEnum = be.ShiyoKubun;

            // 登録者情報
            result.TorokuUser = be.TorokuUser;
            result.TorokuProgram = be.TorokuProgram;
            result.Torokubi = be.Torokubi;

            // 最終更新者情報
            result.KosinUser = be.KosinUser;
            result.KosinProgram = be.KosinProgram;
            result.Kosinbi = be.Kosinbi;

            return result;
        }

        /// <summary>
        /// Mirror of CopyToAPEntity over the same twelve fields, applied on top of the base copy.
        /// </summary>
        protected override TORMETO.Pelrinix.BusinessEntity.BEMasterLot CopyToPelrinixEntity(BEMasterLot ap, TORMETO.Pelrinix.BusinessEntity.BEMasterLot be)
        {
            TORMETO.Pelrinix.BusinessEntity.BEMasterLot result = base.CopyToPelrinixEntity(ap, be);

            result.BEVersion = ap.BEVersion;

            result.LotId = ap.LotId;
            result.SyohinCode = ap.SyohinCode;
            result.SyohinMei = ap.SyohinMei;
            result.LotNo = ap.LotNo;
            result.YukoKigen = ap.YukoKigenIntDate;
            result.ShiyoKubun = ap.ShiyoKubunEnum;

            // 登録者情報
            result.TorokuUser = ap.TorokuUser;
            result.TorokuProgram = ap.TorokuProgram;
            result.Torokubi = ap.Torokubi;

            // 最終更新者情報
            result.KosinUser = ap.KosinUser;
            result.KosinProgram = ap.KosinProgram;
            result.Kosinbi = ap.Kosinbi;

            return result;
        }

        /// <summary>
        /// Only the Id key is read. Example: Id=15 sets LotId to 15, while Id=0 or Id=-3 leaves
        /// LotId as the base condition had it. With no Id key, GetInt is never called.
        /// </summary>
        protected override TORMETO.Pelrinix.BusinessEntity.BEMasterLotCondition CreateCondition(NameValueCollection query)
        {
            var result = base.CreateCondition(query);

            if (query["Id"] != null)
            {
                var id = PelrinixAccessorCore.GetInt(query, "Id", "ロットID");
                if (id > 0)
                {
                    result.LotId = id;
                }
            }

            return result;
        }

        /// <summary>
        /// Each filter is copied only when active, meaning its Operator is not None, so an inactive
        /// filter keeps whatever the base copy set. Most filters move as a triple of Single,
        /// Collection and Operator.
        /// </summary>
        protected override TORMETO.Pelrinix.BusinessEntity.BEMasterLotCondition CopyToPelrinixCondition(TORMETO.Pelrinix.BusinessEntity.BEMasterLotCondition be, BEMasterLotCondition ap)
        {
            var result = base.CopyToPelrinixCondition(be, ap);

            if (ap.LotIdCondition.Operator != WhereQueryOperator.None)
            {
                result.LotId = ap.LotIdCondition.Single;
                result.LotIdCollection = ap.LotIdCondition.Collection;
                result.LotIdOperator = ap.LotIdCondition.Operator;
            }

            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.SyohinCode = ap.SyohinCodeCondition.Single;
                result.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                result.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }

            // SyohinMei is keyed on its text, not its operator. Empty text drops the filter even
            // when SyohinMeiOperator is set, and no collection is carried.
            if (!string.IsNullOrEmpty(ap.SyohinMei))
            {
                result.SyohinMei = ap.SyohinMei;
                result.SyohinMeiOperator = ap.SyohinMeiOperator;
            }

            if (ap.LotNoCondition.Operator != WhereQueryOperator.None)
            {
                result.LotNo = ap.LotNoCondition.Single;
                result.LotNoCollection = ap.LotNoCondition.Collection;
                result.LotNoOperator = ap.LotNoCondition.Operator;
            }

            // YukoKigen becomes a From/To pair. A lone Single turns into an exact match, with From
            // and To both equal to it; any bound that is given wins, and Single is then ignored.
            // Example: Single S with To T sets only YukoKigenTo = T and leaves YukoKigenFrom as
            // the base set it.
            if (ap.YukoKigenCondition.Operator != WhereQueryOperator.None)
            {
                if (ap.YukoKigenCondition.Single != IntDate.Empty && ap.YukoKigenCondition.From == IntDate.Empty && ap.YukoKigenCondition.To == IntDate.Empty)
                {
                    result.YukoKigenFrom = ap.YukoKigenCondition.Single;
                    result.YukoKigenTo = ap.YukoKigenCondition.Single;
                }

                if (ap.YukoKigenCondition.From != IntDate.Empty)
                {
                    result.YukoKigenFrom = ap.YukoKigenCondition.From;
                }

                if (ap.YukoKigenCondition.To != IntDate.Empty)
                {
                    result.YukoKigenTo = ap.YukoKigenCondition.To;
                }
            }

            // ShiyoKubun has a flat enum and operator on the API condition, with no collection to
            // copy.
            if (ap.ShiyoKubunOperator != WhereQueryOperator.None)
            {
                result.ShiyoKubun = ap.ShiyoKubunEnum;
                result.ShiyoKubunOperator = ap.ShiyoKubunOperator;
            }

            // SyohinKubun1 to SyohinKubun5 use the triple pattern. They act only as filters and
            // are not among the fields mapped onto a lot.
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

        /// <summary>
        /// Locks the list in one batch proxy call, with existCheck taken from the query through
        /// GetExistCheck.
        /// </summary>
        protected override IntegratedResult LockCore(List<TORMETO.Pelrinix.BusinessEntity.BEMasterLot> targetList, NameValueCollection query)
        {
            bool existCheck = GetExistCheck(query);
            BILockResult<TORMETO.Pelrinix.BusinessEntity.BEMasterLot> businessResult = CPS1H00Factory.Create().BatchLockIntegration(CallerId, targetList, existCheck);

            BILockMasterLotResult apEntity = new BILockMasterLotResult();
            // On success, the reply gathers the lock records plus the locked lots, which are
            // mapped through the list overload of CopyToAPEntity.
            if (businessResult.Status == BusinessStatus.Success)
            {
                apEntity.ArrayOfBELock.AddRange(businessResult.BELockList);
                apEntity.ArrayOfBEMasterLot.AddRange(CopyToAPEntity(businessResult.EntityList));
            }

            IntegratedResult result = new IntegratedResult();
            // Only success yields a payload, serialized to XML in BusinessValue. Any other status
            // is carried over through FromBusinessResult, and BusinessValue is not set here.
            if (businessResult.Status == BusinessStatus.Success)
            {
                result.BusinessValue = IntegrationHelper.SerializeToXml(apEntity);
            }
            else
            {
                result.FromBusinessResult(businessResult);
            }

            return result;
        }
    }
}
