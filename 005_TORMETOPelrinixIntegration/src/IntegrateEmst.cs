/*
 * Bridges one master record type between its Pelrinix business entity and the application-side
 * entity of the same short name by overriding hooks of the generic PelrinixAccessor base. Find,
 * create, modify, erase and lock each end in a call on a proxy from CPC1C00Factory.Create(),
 * passing CallerId. The three batch writes pick a whole-transaction call or a per-item call from
 * the query's transaction scope. The copy overrides let the base copy first and then move four
 * fields each way. The condition overrides fill the Pelrinix condition from raw query keys and
 * from the application-side condition. Lock results are serialized to XML on success; on failure
 * the business result's status is carried over instead.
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
    /// The fully qualified type arguments are the Pelrinix entity and condition, and the
    /// unqualified ones are the application-side types, as the parameter order of the copy
    /// overrides shows.
    /// </summary>
    internal sealed class IntegrateEmst : PelrinixAccessor<TORMETO.Pelrinix.BusinessEntity.BEMasterTantosya, BEMasterTantosya, TORMETO.Pelrinix.BusinessEntity.BEMasterTantosyaCondition, BEMasterTantosyaCondition>
    {
        protected override string ProgramId
        {
            get { return "PA_EMST"; }
        }

        protected override string SymbolName
        {
            get { return "BCC1C"; }
        }

        protected override string LockTableName
        {
            get { return "EMST"; }
        }

        protected override bool SupportInvoke
        {
            get
            {
                return true;
            }
        }

        protected override bool SupportInvoke_Lock
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Each lock key has a single part, the lock entity's TargetCode.
        /// </summary>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            return new MultipleKey(entity.TargetCode);
        }

        public IntegrateEmst(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// When a condition object exists, any OrderBy the caller set is overwritten with
        /// Order_By2. A null condition is handed to FindIntegration as is.
        /// </summary>
        protected override BusinessEntityResult<List<TORMETO.Pelrinix.BusinessEntity.BEMasterTantosya>> FindCore(TORMETO.Pelrinix.BusinessEntity.BEMasterTantosyaCondition beCondition)
        {
            if (beCondition != null)
            {
                beCondition.OrderBy = BEEMSTCondition.OrderByType.Order_By2;
            }

            return CPC1C00Factory.Create().FindIntegration(this.CallerId, beCondition);
        }

        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterTantosya> CreateCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterTantosya> targetList, NameValueCollection query)
        {
            // Individual is passed as the fallback scope. Only a parsed value of Whole selects the
            // WholeTransaction batch call, and every other value takes the per-item call. Modify
            // and erase below branch the same way.
            var scope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (scope == UriTransactionScope.Whole)
            {
                return CPC1C00Factory.Create().BatchCreateIntegrationWholeTransaction(this.CallerId, targetList);
            }
            else
            {
                return CPC1C00Factory.Create().BatchCreateIntegration(this.CallerId, targetList);
            }
        }

        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterTantosya> ModifyCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterTantosya> targetList, NameValueCollection query)
        {
            var scope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (scope == UriTransactionScope.Whole)
            {
                return CPC1C00Factory.Create().BatchModifyIntegrationWholeTransaction(this.CallerId, targetList);
            }
            else
            {
                return CPC1C00Factory.Create().BatchModifyIntegration(this.CallerId, targetList);
            }
        }

        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterTantosya> targetList, NameValueCollection query)
        {
            var scope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (scope == UriTransactionScope.Whole)
            {
                return CPC1C00Factory.Create().BatchEraseIntegrationWholeTransaction(this.CallerId, targetList);
            }
            else
            {
                return CPC1C00Factory.Create().BatchEraseIntegration(this.CallerId, targetList);
            }
        }

        /// <summary>
        /// The base copy runs first, so these four assignments override whatever it set for the
        /// same properties. CopyToPelrinixEntity below mirrors this in the other direction.
        /// </summary>
        protected override BEMasterTantosya CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEMasterTantosya be, BEMasterTantosya ap)
        {
            var copied = base.CopyToAPEntity(be, ap);

            copied.TantosyaCode = be.TantosyaCode;
            copied.TantosyaMei = be.TantosyaMei;
            copied.BumonCode = be.BumonCode;
            copied.Kosinbi = be.Kosinbi;

            return copied;
        }

        protected override TORMETO.Pelrinix.BusinessEntity.BEMasterTantosya CopyToPelrinixEntity(BEMasterTantosya ap, TORMETO.Pelrinix.BusinessEntity.BEMasterTantosya be)
        {
            var copied = base.CopyToPelrinixEntity(ap, be);

            copied.TantosyaCode = ap.TantosyaCode;
            copied.TantosyaMei = ap.TantosyaMei;
            copied.BumonCode = ap.BumonCode;
            copied.Kosinbi = ap.Kosinbi;

            return copied;
        }

        /// <summary>
        /// The query key is Code, not the property name. A missing key or a present but empty value
        /// leaves TantosyaCode as the base condition set it. For example, a query with Code=A01
        /// sets TantosyaCode to whatever GetString returns for A01.
        /// </summary>
        protected override TORMETO.Pelrinix.BusinessEntity.BEMasterTantosyaCondition CreateCondition(NameValueCollection query)
        {
            var copied = base.CreateCondition(query);

            if (query["Code"] != null)
            {
                var code = PelrinixAccessorCore.GetString(query, "Code");

                if (!string.IsNullOrEmpty(code))
                {
                    copied.TantosyaCode = code;
                }
            }

            return copied;
        }

        protected override TORMETO.Pelrinix.BusinessEntity.BEMasterTantosyaCondition CopyToPelrinixCondition(TORMETO.Pelrinix.BusinessEntity.BEMasterTantosyaCondition be, BEMasterTantosyaCondition ap)
        {
            var copied = base.CopyToPelrinixCondition(be, ap);

            // Single, Collection and Operator are copied as a group, and only when the operator is
            // not None, so an inactive condition leaves the base values untouched.
            if (ap.TantosyaCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.TantosyaCode = ap.TantosyaCodeCondition.Single;
                copied.TantosyaCodeCollection = ap.TantosyaCodeCondition.Collection;
                copied.TantosyaCodeOperator = ap.TantosyaCodeCondition.Operator;
            }

            return copied;
        }

        protected override IntegratedResult LockCore(List<TORMETO.Pelrinix.BusinessEntity.BEMasterTantosya> targetList, NameValueCollection query)
        {
            // The exist-check flag read from the query is passed straight to the batch lock call.
            bool existCheck = GetExistCheck(query);

            var lockResult = CPC1C00Factory.Create().BatchLockIntegration(this.CallerId, targetList, existCheck);

            BILockMasterTantosyaResult arrayOfBILockBankMasterResult = new BILockMasterTantosyaResult();

            // Locks and their entities are gathered only on success, and the entities are
            // converted through the list form of CopyToAPEntity.
            if (lockResult.Status == BusinessStatus.Success)
            {
                arrayOfBILockBankMasterResult.ArrayOfBELock.AddRange(lockResult.BELockList);
                arrayOfBILockBankMasterResult.ArrayOfBEMasterTantosya.AddRange(CopyToAPEntity(lockResult.EntityList));
            }

            var result = new IntegratedResult();
            // On success the caller receives the serialized container as BusinessValue. Otherwise
            // FromBusinessResult copies the failed lock result into the returned object.
            if (lockResult.Status == BusinessStatus.Success)
            {
                result.BusinessValue = IntegrationHelper.SerializeToXml(arrayOfBILockBankMasterResult);
            }
            else
            {
                result.FromBusinessResult(lockResult);
            }

            return result;
        }


    }
}
