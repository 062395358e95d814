/*
 * Converts one master entity between its Pelrinix business-entity form and its
 * integration-interface form, and routes integration requests to a proxy from CPH1E00Factory. The
 * copy overrides extend the base copies field by field. CreateCondition builds a business
 * condition from URI query values, and CopyToPelrinixCondition copies only the interface criteria
 * whose operator is not None. Create, modify and erase pick a WholeTransaction batch call when the
 * query's transaction scope is Whole and the plain batch call otherwise, while lock returns
 * XML-serialized lock records and entities only on success. Each core method creates a fresh proxy
 * from the factory.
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
    /// The type arguments pair the business entity with the interface entity and the business
    /// condition with the interface condition, in the order the overrides below use them.
    /// </summary>
    internal sealed class IntegrateTkbn : PelrinixAccessor<BusinessEntity.BEMasterTokuisakiKubun, TORMETO.Pelrinix.Integration.BEMasterTokuisakiKubun, BusinessEntity.BEMasterTokuisakiKubunCondition, TORMETO.Pelrinix.Integration.BEMasterTokuisakiKubunCondition>
    {
        /// <summary>
        /// Both arguments go unchanged to the base, and base.CallerId, which every proxy call here
        /// passes, is read back from it.
        /// </summary>
        public IntegrateTkbn(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// The base copy runs first; this class then adds the category fields. KubunId is exposed
        /// as KubunIdEnum on the interface side, and CopyToPelrinixEntity must map it back the same way
        /// so round trips keep the value.
        /// </summary>
        protected override TORMETO.Pelrinix.Integration.BEMasterTokuisakiKubun CopyToAPEntity(BusinessEntity.BEMasterTokuisakiKubun be, TORMETO.Pelrinix.Integration.BEMasterTokuisakiKubun ap)
        {
            TORMETO.Pelrinix.Integration.BEMasterTokuisakiKubun bemasteris = base.CopyToAPEntity(be, ap);
            bemasteris.KubunIdEnum = be.KubunId;
            bemasteris.TokuisakiKubunCode = be.TokuisakiKubunCode;
            bemasteris.TokuisakiKubunMei = be.TokuisakiKubunMei;
            bemasteris.Kosinbi = be.Kosinbi;
            return bemasteris;
        }

        protected override BusinessEntity.BEMasterTokuisakiKubun CopyToPelrinixEntity(TORMETO.Pelrinix.Integration.BEMasterTokuisakiKubun ap, BusinessEntity.BEMasterTokuisakiKubun be)
        {
            // This mirrors CopyToAPEntity, so a field added to one copy method must also be added
            // to the other, or it is lost on a round trip.
            BusinessEntity.BEMasterTokuisakiKubun bemastertokuisakikubun = base.CopyToPelrinixEntity(ap, be);
            bemastertokuisakikubun.KubunId = ap.KubunIdEnum;
            bemastertokuisakikubun.TokuisakiKubunCode = ap.TokuisakiKubunCode;
            bemastertokuisakikubun.TokuisakiKubunMei = ap.TokuisakiKubunMei;
            bemastertokuisakikubun.Kosinbi = ap.Kosinbi;
            return bemastertokuisakikubun;
        }

        protected override BusinessEntity.BEMasterTokuisakiKubunCondition CopyToPelrinixCondition(BusinessEntity.BEMasterTokuisakiKubunCondition be, TORMETO.Pelrinix.Integration.BEMasterTokuisakiKubunCondition ap)
        {
            BusinessEntity.BEMasterTokuisakiKubunCondition condition = base.CopyToPelrinixCondition(be, ap);
            // An operator of None means the criterion is absent, so KubunId keeps whatever the
            // base copy set, even if KubunIdEnum holds a value.
            if (WhereQueryOperator.None != ap.KubunIdOperator)
            {
                condition.KubunId = ap.KubunIdEnum;
                condition.KubunIdOperator = ap.KubunIdOperator;
            }
            // TokuisakiKubunCodeCondition is dereferenced without a null check, so the interface
            // condition must supply it. Single and Collection are both copied along with the
            // operator.
            if (WhereQueryOperator.None != ap.TokuisakiKubunCodeCondition.Operator)
            {
                condition.TokuisakiKubunCode = ap.TokuisakiKubunCodeCondition.Single;
                condition.TokuisakiKubunCodeCollection = ap.TokuisakiKubunCodeCondition.Collection;
                condition.TokuisakiKubunCodeOperator = ap.TokuisakiKubunCodeCondition.Operator;
            }
            return condition;
        }

        /// <summary>
        /// Only the keys "Code" and "KubunId" are read here. A missing key or an empty value leaves
        /// that field as the base condition set it.
        /// </summary>
        protected override BusinessEntity.BEMasterTokuisakiKubunCondition CreateCondition(NameValueCollection query)
        {
            BusinessEntity.BEMasterTokuisakiKubunCondition condition = base.CreateCondition(query);
            if (null != query["Code"])
            {
                string s = GetString(query, "Code");
                if (!string.IsNullOrEmpty(s))
                {
                    condition.TokuisakiKubunCode = s;
                }
            }
            if (null != query["KubunId"])
            {
                string str2 = GetString(query, "KubunId");
                if (!string.IsNullOrEmpty(str2))
                {
                    // Both TryParse and IsDefined must pass. For example, "2" becomes (EmsId)2
                    // only if EmsId defines 2; otherwise kubunId stays None.
                    EmsId kubunId = EmsId.None;
                    int num;
                    if (int.TryParse(str2, out num) && Enum.IsDefined(typeof(EmsId), num))
                    {
                        kubunId = (EmsId)num;
                    }
                    // An unparsable or undefined number is checked as EmsId.None, so input like
                    // "abc" is rejected here instead of being passed through silently.
                    if (!BusinessEntity.BEMasterTokuisakiKubun.ValidateKubunId(kubunId, false, kubunId))
                    {
                        // The message quotes the raw query string str2, not the parsed value.
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", str2, "区分ID"));
                    }
                    condition.KubunId = kubunId;
                }
            }
            return condition;
        }

        protected override BEIntegrationResultList<BusinessEntity.BEMasterTokuisakiKubun> CreateCore(string entity, List<BusinessEntity.BEMasterTokuisakiKubun> targetList, NameValueCollection query)
        {
            // Individual is passed as the fallback scope, and only a result equal to Whole selects
            // the WholeTransaction variant.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPH1E00Factory.Create().BatchCreateIntegrationWholeTransaction(base.CallerId, targetList);
            }
            return CPH1E00Factory.Create().BatchCreateIntegration(base.CallerId, targetList);
        }

        protected override BEIntegrationResultList<BusinessEntity.BEMasterTokuisakiKubun> ModifyCore(string entity, List<BusinessEntity.BEMasterTokuisakiKubun> targetList, NameValueCollection query)
        {
            // This uses the same scope rule as CreateCore, applied to the modify batch calls.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPH1E00Factory.Create().BatchModifyIntegrationWholeTransaction(base.CallerId, targetList);
            }
            return CPH1E00Factory.Create().BatchModifyIntegration(base.CallerId, targetList);
        }

        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<BusinessEntity.BEMasterTokuisakiKubun> targetList, NameValueCollection query)
        {
            // This uses the same scope rule as CreateCore, applied to the erase batch calls.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPH1E00Factory.Create().BatchEraseIntegrationWholeTransaction(base.CallerId, targetList);
            }
            return CPH1E00Factory.Create().BatchEraseIntegration(base.CallerId, targetList);
        }

        protected override IntegratedResult LockCore(List<BusinessEntity.BEMasterTokuisakiKubun> targetList, NameValueCollection query)
        {
            // The existence-check flag is read from the query and forwarded unchanged to the batch
            // lock.
            bool existCheck = base.GetExistCheck(query);
            BILockResult<BusinessEntity.BEMasterTokuisakiKubun> lockResult = CPH1E00Factory.Create().BatchLockIntegration(base.CallerId, targetList, existCheck);
            BILockMasterTokuisakiKubunResult value = new BILockMasterTokuisakiKubunResult();
            // On success, the lock records are copied as they are, and the locked entities are
            // converted through the CopyToAPEntity list overload.
            if (lockResult.Status == BusinessStatus.Success)
            {
                value.ArrayOfBELock.AddRange(lockResult.BELockList);
                value.ArrayOfBEMasterTokuisakiKubun.AddRange(CopyToAPEntity(lockResult.EntityList));
            }
            IntegratedResult result = new IntegratedResult();
            if (lockResult.Status == BusinessStatus.Success)
            {
                // Only a successful result carries the XML payload. On failure, FromBusinessResult
                // copies the business status, and the partly built value is discarded.
                result.BusinessValue = IntegrationHelper.SerializeToXml(value);
                return result;
            }
            result.FromBusinessResult(lockResult);
            return result;
        }

        protected override string LockTableName
        {
            get
            {
                // This returns a fixed table name, which together with GetMultipleKey identifies a
                // lock record.
                return "H1E00";
            }
        }

        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            // The key order is TargetKubun, then TargetCode, and changing that order changes the
            // key built for every lock entity.
            return new MultipleKey(new object[] { entity.TargetKubun, entity.TargetCode });
        }

        protected override BusinessEntityResult<List<BusinessEntity.BEMasterTokuisakiKubun>> FindCore(BusinessEntity.BEMasterTokuisakiKubunCondition beCondition)
        {
            if (beCondition != null)
            {
                // Any caller-supplied OrderBy is overwritten with Code ordering. A null condition
                // skips this step and is passed to FindIntegration as null.
                beCondition.OrderBy = BEEMSCondition.OrderByType.Code;
            }
            return CPH1E00Factory.Create().FindIntegration(base.CallerId, beCondition);
        }

        protected override string ProgramId
        {
            get
            {
                return "PA_TKBN";
            }
        }

        protected override string SymbolName
        {
            get
            {
                return "BCH1E";
            }
        }

        protected override bool SupportInvoke
        {
            get
            {
                // This returns true unconditionally, as SupportInvoke_Lock below does.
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
    }
}
