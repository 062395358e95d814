/*
 * Maps one master entity between its internal BusinessEntity form and the AP form, by overriding
 * hooks of the generic PelrinixAccessor base. Searches go through FindCore, which fixes the sort
 * order on the condition. Create, modify and erase pass the whole list to batch methods of a proxy
 * obtained from CPS1E00Factory.Create() on every call, and a query option picks the whole-batch or
 * per-item transaction variant. Query strings become conditions in CreateCondition, AP conditions
 * are copied over in CopyToPelrinixCondition, and a lock returns its result serialized to XML.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Reflection;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// The generic arguments are, in order, internal entity, AP entity, internal condition and AP
    /// condition. Each pair shares a class name, so the BusinessEntity. prefix is the only thing
    /// telling internal from AP types in the signatures below.
    /// </summary>
    internal sealed class IntegrateRkbn : PelrinixAccessor<BusinessEntity.BEMasterShiresakiKubun, BEMasterShiresakiKubun, BusinessEntity.BEMasterShiresakiKubunCondition, BEMasterShiresakiKubunCondition>
    {
        #region define

        protected override string ProgramId
        {
            get { return "PA_RKBN"; }
        }

        protected override string SymbolName
        {
            get { return "BCS1E"; }
        }

        protected override string LockTableName
        {
            get { return "S1E00"; }
        }

        protected override bool SupportInvoke
        {
            get { return true; }
        }

        protected override bool SupportInvoke_Lock
        {
            get { return true; }
        }

        #endregion

        #region 健診の作法

        /// <summary>
        /// The lock key holds two parts, TargetKubun then TargetCode, so a code is always keyed
        /// together with its kubun; the Yms accessor keys on TargetCode alone.
        /// </summary>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            return new MultipleKey(entity.TargetKubun, entity.TargetCode);
        }

        #endregion

        public IntegrateRkbn(string entityPath, String callerId)
            : base(entityPath, callerId)
        { }

        #region IIntegrator

        /// <summary>
        /// Sorting by kubun ID then code is forced here, replacing any OrderBy already on the
        /// object. A null condition skips this and reaches FindIntegration unchanged.
        /// </summary>
        protected override BusinessEntityResult<List<BusinessEntity.BEMasterShiresakiKubun>> FindCore(BusinessEntity.BEMasterShiresakiKubunCondition beCondition)
        {
            if (beCondition != null)
            {
                beCondition.OrderBy = BusinessEntity.BEMasterShiresakiKubunCondition.OrderByType.KubunIdShiresakiKubunCode;
            }
            return CPS1E00Factory.Create().FindIntegration(this.CallerId, beCondition);
        }

        /// <summary>
        /// Individual is passed as the fallback scope. Only Whole selects the WholeTransaction
        /// batch method, and every other result uses the plain batch call; ModifyCore and EraseCore
        /// repeat the same test.
        /// </summary>
        protected override BEIntegrationResultList<BusinessEntity.BEMasterShiresakiKubun> CreateCore(string entity, List<BusinessEntity.BEMasterShiresakiKubun> targetList, NameValueCollection query)
        {
            var scope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (scope == UriTransactionScope.Whole)
            {
                return CPS1E00Factory.Create().BatchCreateIntegrationWholeTransaction(this.CallerId, targetList);
            }
            return CPS1E00Factory.Create().BatchCreateIntegration(this.CallerId, targetList);
        }

        protected override BEIntegrationResultList<BusinessEntity.BEMasterShiresakiKubun> ModifyCore(string entity, List<BusinessEntity.BEMasterShiresakiKubun> targetList, NameValueCollection query)
        {
            var scope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (scope == UriTransactionScope.Whole)
            {
                return CPS1E00Factory.Create().BatchModifyIntegrationWholeTransaction(this.CallerId, targetList);
            }
            return CPS1E00Factory.Create().BatchModifyIntegration(this.CallerId, targetList);
        }

        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<BusinessEntity.BEMasterShiresakiKubun> targetList, NameValueCollection query)
        {
            var scope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (scope == UriTransactionScope.Whole)
            {
                return CPS1E00Factory.Create().BatchEraseIntegrationWholeTransaction(this.CallerId, targetList);
            }
            return CPS1E00Factory.Create().BatchEraseIntegration(this.CallerId, targetList);
        }

        /// <summary>
        /// The base copy runs first and the four entity fields are set on the object it returns.
        /// KubunId lands in KubunIdEnum, and CopyToPelrinixEntity reads the same four fields back,
        /// so a field added here needs its reverse there.
        /// </summary>
        protected override BEMasterShiresakiKubun CopyToAPEntity(BusinessEntity.BEMasterShiresakiKubun be, BEMasterShiresakiKubun ap)
        {
            BEMasterShiresakiKubun entity = base.CopyToAPEntity(be, ap);

            entity.KubunIdEnum = be.KubunId;
            entity.ShiresakiKubunCode = be.ShiresakiKubunCode;
            entity.ShiresakiKubunMei = be.ShiresakiKubunMei;
            entity.Kosinbi = be.Kosinbi;

            return entity;
        }

        protected override BusinessEntity.BEMasterShiresakiKubun CopyToPelrinixEntity(BEMasterShiresakiKubun ap, BusinessEntity.BEMasterShiresakiKubun be)
        {
            BusinessEntity.BEMasterShiresakiKubun entity = base.CopyToPelrinixEntity(ap, be);

            entity.KubunId = ap.KubunIdEnum;
            entity.ShiresakiKubunCode = ap.ShiresakiKubunCode;
            entity.ShiresakiKubunMei = ap.ShiresakiKubunMei;
            entity.Kosinbi = ap.Kosinbi;

            return entity;
        }

        /// <summary>
        /// A filter is set only from a non-empty value, so a key that is absent or empty leaves the
        /// base condition as it was.
        /// </summary>
        protected override BusinessEntity.BEMasterShiresakiKubunCondition CreateCondition(NameValueCollection query)
        {
            BusinessEntity.BEMasterShiresakiKubunCondition beCondition = base.CreateCondition(query);

            if (query["Code"] != null)
            {
                string value = GetString(query, "Code");
                if (!String.IsNullOrEmpty(value))
                {
                    beCondition.ShiresakiKubunCode = value;
                }
            }

            if (query["KubunId"] != null)
            {
                string value = GetString(query, "KubunId");
                if (!String.IsNullOrEmpty(value))
                {
                    // The ID starts as EmsId.ShiresakiKubun and changes only for an integer naming
                    // a defined EmsId member. Text such as "abc", or a number with no member,
                    // keeps the starting value, and that value is what gets validated and stored.
                    EmsId id = EmsId.ShiresakiKubun;
                    int id2;
                    if (int.TryParse(value, out id2) && Enum.IsDefined(typeof(EmsId), id2))
                    {
                        id = (EmsId)id2;
                    }
                    // A rejected ID throws with the raw query text in the message, so no condition
                    // is returned at all.
                    if (!BusinessEntity.BEMasterShiresakiKubun.ValidateKubunId(id, false, id))
                    {
                        throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "区分ID"));
                    }
                    beCondition.KubunId = id;
                }
            }

            return beCondition;
        }

        /// <summary>
        /// Each filter is copied only when its AP operator is not None; otherwise the base copy's
        /// value stays. For the code, the single value, the collection and the operator move
        /// together.
        /// </summary>
        protected override BusinessEntity.BEMasterShiresakiKubunCondition CopyToPelrinixCondition(BusinessEntity.BEMasterShiresakiKubunCondition be, BEMasterShiresakiKubunCondition ap)
        {
            BusinessEntity.BEMasterShiresakiKubunCondition beCondition = base.CopyToPelrinixCondition(be, ap);

            if (ap.KubunIdOperator != WhereQueryOperator.None)
            {
                beCondition.KubunId = ap.KubunIdEnum;
                beCondition.KubunIdOperator = ap.KubunIdOperator;
            }
            if (ap.ShiresakiKubunCodeCondition.Operator != WhereQueryOperator.None)
            {
                beCondition.ShiresakiKubunCode = ap.ShiresakiKubunCodeCondition.Single;
                beCondition.ShiresakiKubunCodeCollection = ap.ShiresakiKubunCodeCondition.Collection;
                beCondition.ShiresakiKubunCodeOperator = ap.ShiresakiKubunCodeCondition.Operator;
            }

            return beCondition;
        }

        #endregion

        /// <summary>
        /// The entire list is locked in one batch call, with the existence-check switch taken from
        /// the query.
        /// </summary>
        protected override IntegratedResult LockCore(List<BusinessEntity.BEMasterShiresakiKubun> targetList, NameValueCollection query)
        {
            //存在チェック
            bool isExistCheckMode = GetExistCheck(query);

            BILockResult<BusinessEntity.BEMasterShiresakiKubun> be = CPS1E00Factory.Create().BatchLockIntegration(this.CallerId, targetList, isExistCheckMode);

            //サブクラスのインスタンスを作成
            BILockMasterShiresakiKubunResult apDerived = new BILockMasterShiresakiKubunResult();

            // On success, lock rows and the entities converted to AP form fill the derived result,
            // which becomes BusinessValue as XML. On failure apDerived is left unused and the
            // business result goes to FromBusinessResult instead.
            if (be.Status == BusinessStatus.Success)
            {
                apDerived.ArrayOfBELock.AddRange(be.BELockList);
                apDerived.ArrayOfBEMasterShiresakiKubun.AddRange(CopyToAPEntity(be.EntityList));
            }

            IntegratedResult ap = new IntegratedResult();

            if (be.Status == BusinessStatus.Success)
            {
                ap.BusinessValue = IntegrationHelper.SerializeToXml(apDerived);
            }
            else
            {
                ap.FromBusinessResult(be);
            }

            return ap;
        }

    }

}
