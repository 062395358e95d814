/*
 * Supplies the BEMasterShimebi overrides for the generic PelrinixAccessor. The overrides copy
 * fields between the Pelrinix entity and its integration counterpart, and turn Code and
 * SystemKubun query values into a search condition. Find, create, modify, erase and lock requests
 * are sent to a proxy from CPC1E00Factory. Records are identified by a system kubun plus a short
 * code, a pairing used by both GetMultipleKey and the find order.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Reflection;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;

namespace TORMETO.Pelrinix.Integration
{
	internal sealed class IntegrateSmb : PelrinixAccessor<TORMETO.Pelrinix.BusinessEntity.BEMasterShimebi, BEMasterShimebi, TORMETO.Pelrinix.BusinessEntity.BEMasterShimebiCondition, BEMasterShimebiCondition>
	{
		protected override string ProgramId
		{
			get { return "PA_SMB"; }
		}

		protected override string SymbolName
		{
			get { return "BCC1E"; }
		}

		protected override string LockTableName
		{
			get { return "C1E00"; }
		}


		protected override bool SupportInvoke
		{
			get { return true; }
		}

		protected override bool SupportInvoke_Lock
		{
			get { return true; }
		}

		/// <summary>
		/// TargetKubun is paired with TargetCode parsed as short. A code outside -32768..32767,
		/// such as "40000", throws OverflowException, and non-numeric text throws FormatException.
		/// </summary>
		protected override MultipleKey GetMultipleKey(BELock entity)
		{
			return new MultipleKey(entity.TargetKubun, short.Parse(entity.TargetCode));
		}

		public IntegrateSmb(string entityPath, string callerId)
			: base(entityPath, callerId)
		{
		}


		/// <summary>
		/// The order is forced to ORDERBY_SYSTEMKUBUN_SHIMEBICODE, the same two parts as the lock
		/// key. A null condition reaches the proxy unchanged.
		/// </summary>
		protected override BusinessEntityResult<List<TORMETO.Pelrinix.BusinessEntity.BEMasterShimebi>> FindCore(TORMETO.Pelrinix.BusinessEntity.BEMasterShimebiCondition beCondition)
		{
			if (beCondition != null)
			{
				beCondition.OrderBy = BESMBCondition.OrderByType.ORDERBY_SYSTEMKUBUN_SHIMEBICODE;
			}
			return CPC1E00Factory.Create().FindIntegration(this.CallerId, beCondition);
		}

		/// <summary>
		/// Whole scope selects the single-transaction call. Anything else, including a missing
		/// parameter (which defaults to Individual), selects the plain batch call. ModifyCore and
		/// EraseCore follow the same rule.
		/// </summary>
		protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterShimebi> CreateCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterShimebi> targetList, NameValueCollection query)
		{
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPC1E00Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList);
			}
			else
			{
				return CPC1E00Factory.Create().BatchCreateIntegration(CallerId, targetList);
			}
		}

		protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterShimebi> ModifyCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterShimebi> targetList, NameValueCollection query)
		{
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPC1E00Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList);
			}
			else
			{
				return CPC1E00Factory.Create().BatchModifyIntegration(CallerId, targetList);
			}
		}

		protected override BEResultListForIntegrationErasure EraseCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterShimebi> targetList, NameValueCollection query)
		{
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPC1E00Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
			}
			else
			{
				return CPC1E00Factory.Create().BatchEraseIntegration(CallerId, targetList);
			}
		}

		/// <summary>
		/// Eight flat fields are copied after the base copy, with SystemKubun becoming
		/// SystemKubunEnum. CopyToPelrinixEntity maps the same eight back.
		/// </summary>
		protected override BEMasterShimebi CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEMasterShimebi be, BEMasterShimebi ap)
		{
			var header = base.CopyToAPEntity(be, ap);

			header.SystemKubunEnum = be.SystemKubun;
			header.ShimebiCode = be.ShimebiCode;
			header.ShimebiMei = be.ShimebiMei;
			header.Kosinbi = be.Kosinbi;
			header.YobiShort1 = be.YobiShort1;
			header.YobiInt1 = be.YobiInt1;
			header.YobiDecimal1 = be.YobiDecimal1;
			header.YobiString1 = be.YobiString1;

			return header;
		}

		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterShimebi CopyToPelrinixEntity(BEMasterShimebi ap, TORMETO.Pelrinix.BusinessEntity.BEMasterShimebi be)
		{
			var header = base.CopyToPelrinixEntity(ap, be);

			header.SystemKubun = ap.SystemKubunEnum;
			header.ShimebiCode = ap.ShimebiCode;
			header.ShimebiMei = ap.ShimebiMei;
			header.Kosinbi = ap.Kosinbi;
			header.YobiShort1 = ap.YobiShort1;
			header.YobiInt1 = ap.YobiInt1;
			header.YobiDecimal1 = ap.YobiDecimal1;
			header.YobiString1 = ap.YobiString1;

			return header;
		}

		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterShimebiCondition CreateCondition(NameValueCollection query)
		{
			var condition = base.CreateCondition(query);

			if (query["Code"] != null)
			{
				short code = PelrinixAccessorCore.GetShort(query, "Code", "締日コード");
				// A Code of 0 or below adds no ShimebiCode filter.
				if (0 < code)
				{
					condition.ShimebiCode = code;
				}
			}

			// An empty SystemKubun is ignored. Otherwise it must parse as an int that is a defined
			// PelrinixKanApplicationType value. Values such as "abc" or an undefined number throw
			// TormetoIntegratedException quoting the value, so the request fails instead of
			// searching unfiltered.
			if (query["SystemKubun"] != null)
			{
				string val = PelrinixAccessorCore.GetString(query, "SystemKubun");
				if (!string.IsNullOrEmpty(val))
				{
					int iVal;
					if (int.TryParse(val, out iVal) && Enum.IsDefined(typeof(PelrinixKanApplicationType), iVal))
					{
						condition.SystemKubun = (PelrinixKanApplicationType)iVal;
					}
					else
					{
						throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。",val, "システム区分"));
					}
				}
			}

			return condition;
		}

		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterShimebiCondition CopyToPelrinixCondition(TORMETO.Pelrinix.BusinessEntity.BEMasterShimebiCondition be, BEMasterShimebiCondition ap)
		{
			var condition = base.CopyToPelrinixCondition(be, ap);

			// SystemKubun carries only an enum value and its own operator, with no collection.
			// ShimebiCode copies Single, Collection and Operator together. Each block is skipped
			// when its operator is None.
			if (ap.SystemKubunOperator != WhereQueryOperator.None)
			{
				condition.SystemKubun = ap.SystemKubunEnum;
				condition.SystemKubunOperator = ap.SystemKubunOperator;
			}
			if (ap.ShimebiCodeCondition.Operator != WhereQueryOperator.None)
			{
				condition.ShimebiCode = ap.ShimebiCodeCondition.Single;
				condition.ShimebiCodeCollection = ap.ShimebiCodeCondition.Collection;
				condition.ShimebiCodeOperator = ap.ShimebiCodeCondition.Operator;
			}

			return condition;
		}

		/// <summary>
		/// On success, the lock records and converted entities are serialized to XML in
		/// BusinessValue. On failure, the status is handed to FromBusinessResult and the empty
		/// BILockMasterShimebiResult is dropped.
		/// </summary>
		protected override IntegratedResult LockCore(List<TORMETO.Pelrinix.BusinessEntity.BEMasterShimebi> targetList, NameValueCollection query)
		{
			bool existCheck = GetExistCheck(query);
			var baseResult = CPC1E00Factory.Create().BatchLockIntegration(CallerId, targetList, existCheck);

			var lockResult = new BILockMasterShimebiResult();
			if (baseResult.Status == BusinessStatus.Success)
			{
				lockResult.ArrayOfBELock.AddRange(((BILockResult)baseResult).BELockList);
				lockResult.ArrayOfBEMasterShimebi.AddRange(CopyToAPEntity(baseResult.EntityList));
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
