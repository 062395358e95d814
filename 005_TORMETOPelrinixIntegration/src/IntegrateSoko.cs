/*
 * Supplies the BEMasterSoko overrides for PelrinixAccessor. The overrides convert entities and
 * conditions and forward each operation to a proxy from CPS1D00Factory. Find conditions, entities
 * written back and lock keys all carry the EmsId.Soko kubun, so every path targets that kubun.
 * Codes here are strings rather than numbers.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;

namespace TORMETO.Pelrinix.Integration
{
	internal sealed class IntegrateSoko : PelrinixAccessor<TORMETO.Pelrinix.BusinessEntity.BEMasterSoko,BEMasterSoko, TORMETO.Pelrinix.BusinessEntity.BEMasterSokoCondition,BEMasterSokoCondition>
	{
		protected override string ProgramId
		{
			get { return "PA_SOKO"; }
		}

		protected override string SymbolName
		{
			get { return "BCS1D"; }
		}

		protected override string LockTableName
		{
			get { return "S1D00"; }
		}


		protected override bool SupportInvoke
		{
			get { return true; }
		}

		protected override bool SupportInvoke_Lock
		{
			get { return true; }
		}

		protected override MultipleKey GetMultipleKey(BELock entity)
		{
			// TargetCode is used as a string without parsing, so non-numeric codes do not throw
			// here. The first key part is EmsId.Soko cast to int.
			return new MultipleKey((int)EmsId.Soko, entity.TargetCode);
		}

		public IntegrateSoko(string entityPath, string callerId)
			: base(entityPath, callerId)
		{
		}


		/// <summary>
		/// Both KubunId and the sort order override any caller values. A null condition skips both
		/// and is sent without the kubun restriction.
		/// </summary>
		protected override BusinessEntityResult<List<TORMETO.Pelrinix.BusinessEntity.BEMasterSoko>> FindCore(TORMETO.Pelrinix.BusinessEntity.BEMasterSokoCondition beCondition)
		{
			if (beCondition != null)
			{
				beCondition.KubunId = EmsId.Soko;
				beCondition.OrderBy = BEEMSCondition.OrderByType.ORDERBY_SOKOCODE_INDEX;
			}
			return CPS1D00Factory.Create().FindIntegration(this.CallerId, beCondition);
		}

		/// <summary>
		/// Whole scope uses the single-transaction batch call, otherwise the plain one; a missing
		/// scope counts as Individual. ModifyCore and EraseCore decide the same way.
		/// </summary>
		protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterSoko> CreateCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterSoko> targetList, NameValueCollection query)
		{
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPS1D00Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList);
			}
			else
			{
				return CPS1D00Factory.Create().BatchCreateIntegration(CallerId, targetList);
			}
		}

		protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterSoko> ModifyCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterSoko> targetList, NameValueCollection query)
		{
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPS1D00Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList);
			}
			else
			{
				return CPS1D00Factory.Create().BatchModifyIntegration(CallerId, targetList);
			}
		}

		protected override BEResultListForIntegrationErasure EraseCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterSoko> targetList, NameValueCollection query)
		{
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPS1D00Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
			}
			else
			{
				return CPS1D00Factory.Create().BatchEraseIntegration(CallerId, targetList);
			}
		}

		/// <summary>
		/// Only SokoCode, SokoMei and Kosinbi are copied outward. KubunId is not carried, and the
		/// reverse copy sets it to EmsId.Soko regardless of input.
		/// </summary>
		protected override BEMasterSoko CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEMasterSoko be, BEMasterSoko ap)
		{
			var header = base.CopyToAPEntity(be, ap);

			header.SokoCode = be.SokoCode;
			header.SokoMei = be.SokoMei;
			header.Kosinbi = be.Kosinbi;

			return header;
		}

		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterSoko CopyToPelrinixEntity(BEMasterSoko ap, TORMETO.Pelrinix.BusinessEntity.BEMasterSoko be)
		{
			var header = base.CopyToPelrinixEntity(ap, be);

			header.KubunId = EmsId.Soko;
			header.SokoCode = ap.SokoCode;
			header.SokoMei = ap.SokoMei;
			header.Kosinbi = ap.Kosinbi;

			return header;
		}

		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterSokoCondition CreateCondition(NameValueCollection query)
		{
			var condition = base.CreateCondition(query);

			if (query["Code"] != null)
			{
				// Code is read as a string, so any non-empty value becomes a SokoCode filter and
				// an empty one is ignored. No range check applies.
				string code = PelrinixAccessorCore.GetString(query, "Code");
				if (!string.IsNullOrEmpty(code))
				{
					condition.SokoCode = code;
				}
			}

			return condition;
		}

		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterSokoCondition CopyToPelrinixCondition(TORMETO.Pelrinix.BusinessEntity.BEMasterSokoCondition be, BEMasterSokoCondition ap)
		{
			var condition = base.CopyToPelrinixCondition(be, ap);

			// Single, Collection and Operator are copied together only when an operator is set;
			// otherwise the base condition is returned unchanged.
			if (ap.SokoCodeCondition.Operator != WhereQueryOperator.None)
			{
				condition.SokoCode = ap.SokoCodeCondition.Single;
				condition.SokoCodeCollection = ap.SokoCodeCondition.Collection;
				condition.SokoCodeOperator = ap.SokoCodeCondition.Operator;
			}

			return condition;
		}

		/// <summary>
		/// The existence-check flag from the query goes to the batch lock. On success, the lock
		/// records and entities converted by CopyToAPEntity are serialized to XML as BusinessValue.
		/// On failure, FromBusinessResult carries the outcome and the BILockMasterSokoResult built
		/// here stays unused.
		/// </summary>
		protected override IntegratedResult LockCore(List<TORMETO.Pelrinix.BusinessEntity.BEMasterSoko> targetList, NameValueCollection query)
		{
			bool existCheck = GetExistCheck(query);
			var baseResult = CPS1D00Factory.Create().BatchLockIntegration(CallerId, targetList, existCheck);

			var lockResult = new BILockMasterSokoResult();
			if (baseResult.Status == BusinessStatus.Success)
			{
				lockResult.ArrayOfBELock.AddRange(((BILockResult)baseResult).BELockList);
				lockResult.ArrayOfBEMasterSoko.AddRange(CopyToAPEntity(baseResult.EntityList));
			}

			var result = new IntegratedResult();
			if (baseResult.Status == BusinessStatus.Success)
			{
				result.BusinessValue = TORMETO.BaseFramework.IntegrationHelper.SerializeToXml(lockResult);
			}
			else
			{
				result.FromBusinessResult(baseResult);
			}

			return result;
		}
	}
}
