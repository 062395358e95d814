/*
 * Supplies the set master overrides that the base PelrinixAccessor calls. Entities are converted
 * field by field between the Pelrinix BEMasterSet and the integration BEMasterSet, including their
 * header and detail lists. Code query values become search conditions. Find, create, modify, erase
 * and lock requests go to a proxy obtained from CPC1700Factory.Create(). Each operation calls
 * Create() again, so the only inputs shared across operations are CallerId and the query
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;

namespace TORMETO.Pelrinix.Integration
{
	internal sealed class IntegrateSet : PelrinixAccessor<TORMETO.Pelrinix.BusinessEntity.BEMasterSet, BEMasterSet, TORMETO.Pelrinix.BusinessEntity.BEMasterSetCondition, BEMasterSetCondition>
	{
		protected override string ProgramId
		{
			get { return "PA_SET"; }
		}

		protected override string SymbolName
		{
			get { return "BCC17"; }
		}

		protected override string LockTableName
		{
			get { return "SETH"; }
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
		/// The lock key is built from TargetCode alone, parsed as int. int.Parse throws
		/// FormatException for text such as "A1", ArgumentNullException for null and
		/// OverflowException outside the int range. For example, "17" gives MultipleKey(17).
		/// </summary>
		protected override MultipleKey GetMultipleKey(BELock entity)
		{
			return new MultipleKey(int.Parse(entity.TargetCode));
		}

		public IntegrateSet(string entityPath, string callerId)
			: base(entityPath, callerId)
		{
		}

		/// <summary>
		/// The sort order is forced to ORDERBY_SYOHINCODE_INDEX whatever the caller set. A null
		/// condition skips this and is passed to the proxy unchanged.
		/// </summary>
		protected override BusinessEntityResult<List<TORMETO.Pelrinix.BusinessEntity.BEMasterSet>> FindCore(TORMETO.Pelrinix.BusinessEntity.BEMasterSetCondition beCondition)
		{
			if (beCondition != null)
			{
				beCondition.OrderBy = BESETHCondition.OrderByType.ORDERBY_SYOHINCODE_INDEX;
			}
			return CPC1700Factory.Create().FindIntegration(this.CallerId, beCondition);
		}

		/// <summary>
		/// The scope comes from the query and defaults to Individual when absent. Whole selects the
		/// single-transaction batch call, and any other scope uses the plain batch call. ModifyCore
		/// and EraseCore choose in the same way.
		/// </summary>
		protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterSet> CreateCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterSet> targetList, NameValueCollection query)
		{
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPC1700Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList);
			}
			else
			{
				return CPC1700Factory.Create().BatchCreateIntegration(CallerId, targetList);
			}
		}

		protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterSet> ModifyCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterSet> targetList, NameValueCollection query)
		{
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPC1700Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList);
			}
			else
			{
				return CPC1700Factory.Create().BatchModifyIntegration(CallerId, targetList);
			}
		}

		protected override BEResultListForIntegrationErasure EraseCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterSet> targetList, NameValueCollection query)
		{
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPC1700Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
			}
			else
			{
				return CPC1700Factory.Create().BatchEraseIntegration(CallerId, targetList);
			}
		}

		/// <summary>
		/// The base copy runs first, then MasterSeth is filled and one BEMasterSetd per detail is
		/// appended to MasterSetdList. Items are added, not replaced, so entries already in ap's
		/// list stay in front. BEVersion is always stamped as 3 here, while CopyToPelrinixEntity
		/// carries the integration value back unchanged.
		/// </summary>
		protected override BEMasterSet CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEMasterSet be, BEMasterSet ap)
		{
			var header = base.CopyToAPEntity(be, ap);

			header.BEVersion = 3;
			header.MasterSeth.SetSyohinCode = be.Header.SetSyohinCode;
			header.MasterSeth.SetSyohinMei = be.Header.SetSyohinMei;
			header.MasterSeth.Meisaisu = be.Header.Meisaisu;
			header.MasterSeth.TorokuUser = be.Header.TorokuUser;
			header.MasterSeth.TorokuProgram = be.Header.TorokuProgram;
			header.MasterSeth.Torokubi = be.Header.Torokubi;
			header.MasterSeth.KosinUser = be.Header.KosinUser;
			header.MasterSeth.KosinProgram = be.Header.KosinProgram;
			header.MasterSeth.Kosinbi = be.Header.Kosinbi;
			// Some names differ between the two detail types: Ku maps to MasterKubunEnum, and
			// YukoKikanKaishi maps to YukoKikanKaishiIntDate. The loop in CopyToPelrinixEntity
			// reverses these same 22 fields, so a field added here needs its mirror there.
			be.Details.ForEach(delegate(BEMasterSETD detail)
			{
				var item = new BEMasterSetd();
				item.SetSyohinCode = detail.SetSyohinCode;
				item.Edaban = detail.Edaban;
				item.SyohinId = detail.SyohinId;
				item.SyohinCode = detail.SyohinCode;
				item.SyohinMei = detail.SyohinMei;
				item.MasterKubunEnum = detail.Ku;
				item.TaniKubunEnum = detail.TaniKubun;
				item.Irisu = detail.Irisu;
				item.ShiyoKubunEnum = detail.ShiyoKubun;
				item.Hakosu = detail.Hakosu;
				item.KoseiSuryo = detail.KoseiSuryo;
				item.JissekiKanriEnum = detail.JisekiKanri;
				item.SuryoKetaEnum = detail.SuryoKeta;
				item.YobiShort1 = detail.YobiShort1;
				item.YobiInt1 = detail.YobiInt1;
				item.YobiDecimal1 = detail.YobiDecimal1;
				item.YobiString1 = detail.YobiString1;
				item.HakosuKetaEnum = detail.HakosuKeta;
				item.IrisuKetaEnum = detail.IrisuKeta;
				item.SuryoHasuEnum = detail.SuryoHasu;
				item.YukoKikanKaishiIntDate = detail.YukoKikanKaishi;
				item.YukoKikanSyuryoIntDate = detail.YukoKikanSyuryo;
				header.MasterSetdList.Add(item);
			});

			return header;
		}

		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterSet CopyToPelrinixEntity(BEMasterSet ap, TORMETO.Pelrinix.BusinessEntity.BEMasterSet be)
		{
			var header = base.CopyToPelrinixEntity(ap, be);

			header.BEVersion = ap.BEVersion;
			header.Header.SetSyohinCode = ap.MasterSeth.SetSyohinCode;
			header.Header.SetSyohinMei = ap.MasterSeth.SetSyohinMei;
			header.Header.Meisaisu = ap.MasterSeth.Meisaisu;
			header.Header.TorokuUser = ap.MasterSeth.TorokuUser;
			header.Header.TorokuProgram = ap.MasterSeth.TorokuProgram;
			header.Header.Torokubi = ap.MasterSeth.Torokubi;
			header.Header.KosinUser = ap.MasterSeth.KosinUser;
			header.Header.KosinProgram = ap.MasterSeth.KosinProgram;
			header.Header.Kosinbi = ap.MasterSeth.Kosinbi;
			ap.MasterSetdList.ForEach(delegate(BEMasterSetd detail)
			{
				var item = new BEMasterSETD();
				item.SetSyohinCode = detail.SetSyohinCode;
				item.Edaban = detail.Edaban;
				item.SyohinId = detail.SyohinId;
				item.SyohinCode = detail.SyohinCode;
				item.SyohinMei = detail.SyohinMei;
				item.Ku = detail.MasterKubunEnum;
				item.TaniKubun = detail.TaniKubunEnum;
				item.Irisu = detail.Irisu;
				item.ShiyoKubun = detail.ShiyoKubunEnum;
				item.Hakosu = detail.Hakosu;
				item.KoseiSuryo = detail.KoseiSuryo;
				item.JisekiKanri = detail.JissekiKanriEnum;
				item.SuryoKeta = detail.SuryoKetaEnum;
				item.YobiShort1 = detail.YobiShort1;
				item.YobiInt1 = detail.YobiInt1;
				item.YobiDecimal1 = detail.YobiDecimal1;
				item.YobiString1 = detail.YobiString1;
				item.HakosuKeta = detail.HakosuKetaEnum;
				item.IrisuKeta = detail.IrisuKetaEnum;
				item.SuryoHasu = detail.SuryoHasuEnum;
				item.YukoKikanKaishi = detail.YukoKikanKaishiIntDate;
				item.YukoKikanSyuryo = detail.YukoKikanSyuryoIntDate;
				header.Details.Add(item);
			});

			return header;
		}

		/// <summary>
		/// A SetSyohinCode filter is added only for a positive Code. Code=12 filters on 12, while
		/// Code=0 or a negative value leaves the base condition as it is.
		/// </summary>
		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterSetCondition CreateCondition(NameValueCollection query)
		{
			var condition = base.CreateCondition(query);

			if (query["Code"] != null)
			{
				short code = PelrinixAccessorCore.GetShort(query, "Code", "セット商品コード");
				if (0 < code)
				{
					condition.SetSyohinCode = code;
				}
			}

			return condition;
		}

		/// <summary>
		/// Single, Collection and Operator are copied as a group, so the three stay consistent.
		/// When the operator is WhereQueryOperator.None, the base condition is returned untouched.
		/// </summary>
		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterSetCondition CopyToPelrinixCondition(TORMETO.Pelrinix.BusinessEntity.BEMasterSetCondition be, BEMasterSetCondition ap)
		{
			var condition = base.CopyToPelrinixCondition(be, ap);

			if (ap.SetSyohinCodeCondition.Operator != WhereQueryOperator.None)
			{
				condition.SetSyohinCode = ap.SetSyohinCodeCondition.Single;
				condition.SetSyohinCodeCollection = ap.SetSyohinCodeCondition.Collection;
				condition.SetSyohinCodeOperator = ap.SetSyohinCodeCondition.Operator;
			}

			return condition;
		}

		/// <summary>
		/// The query's existence-check flag is passed to the batch lock call. On success, the lock
		/// records and the locked entities (converted through CopyToAPEntity) are packed into
		/// BILockMasterSetResult and serialized to XML as BusinessValue. On failure, the object
		/// built here is unused and the business result is transferred through FromBusinessResult.
		/// </summary>
		protected override IntegratedResult LockCore(List<TORMETO.Pelrinix.BusinessEntity.BEMasterSet> targetList, NameValueCollection query)
		{
			bool existCheck = GetExistCheck(query);
			var baseResult = CPC1700Factory.Create().BatchLockIntegration(CallerId, targetList, existCheck);

			var lockResult = new BILockMasterSetResult();
			if (baseResult.Status == BusinessStatus.Success)
			{
				// The cast assumes a successful lock result is a BILockResult; any other runtime
				// type throws InvalidCastException.
				lockResult.ArrayOfBELock.AddRange(((BILockResult)baseResult).BELockList);
				lockResult.ArrayOfBEMasterSet.AddRange(CopyToAPEntity(baseResult.EntityList));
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
