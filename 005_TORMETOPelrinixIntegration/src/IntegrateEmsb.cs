/*
 * Gives integration callers full access to department master records through the CPC1600Factory
 * proxy. Search, batch create, modify and erase, and locking with a serialized lock result are all
 * routed to it. Create, modify and erase read the transaction scope from the query, defaulting to
 * Individual, and switch to the WholeTransaction proxy methods only for Whole. Conversion between
 * the internal and external BEMasterBumon is symmetric, except that KaikeiBumon is renamed
 * KaikeiBumonCode. ProgramId, SymbolName, LockTableName and GetMultipleKey identify this table to
 * the base accessor's lock handling. SupportInvoke and SupportInvoke_Lock return true here.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 部門アクセサクラスです。
	/// </summary>
	internal sealed class IntegrateEmsb : PelrinixAccessor<BusinessEntity.BEMasterBumon, BEMasterBumon, BusinessEntity.BEMasterBumonCondition, BEMasterBumonCondition>
	{
		/// <summary>
		/// プログラムIDを取得する
		/// </summary>
		protected override string ProgramId { get { return "PA_EMSB"; } }

		/// <summary>
		/// シンボル名を取得する
		/// </summary>
		protected override string SymbolName { get { return "BCC16"; } }

		/// <summary>
		/// テーブル名を取得する
		/// </summary>
		protected override string LockTableName { get { return "EMSB"; } }

		/// <summary>
		/// 呼出し処理（読取専用エンティティ処理）をサポートするか
		/// </summary>
		protected override bool SupportInvoke { get { return true; } }

		/// <summary>
		/// 呼出し処理（更新準備エンティティ処理）をサポートするか
		/// </summary>
		protected override bool SupportInvoke_Lock { get { return true; } }

		/// <summary>
		/// 複数キーを取得する
		/// </summary>
		/// <param name="entity">ロックのエンティティ</param>
		/// <returns>複数キー</returns>
		protected override MultipleKey GetMultipleKey(BELock entity)
		{
			// Lock keys are built from TargetCode alone.
			return new MultipleKey(entity.TargetCode);
		}

		/// <summary>
		/// PelrinixAccessorクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="entityPath">対象アセンブリのパス</param>
		/// <param name="callerId">呼出し元情報</param>
		public IntegrateEmsb(string entityPath,string callerId)
			:base(entityPath,callerId)
		{
		}
		#region BodyProc

		#region CoreMethod

		/// <summary>
		/// 部門マスタを検索します。
		/// </summary>
		/// <param name="beCondition">部門マスタの検索条件</param>
		/// <returns>部門マスタの検索結果</returns>
		protected override BusinessEntityResult<System.Collections.Generic.List<BusinessEntity.BEMasterBumon>> FindCore(BusinessEntity.BEMasterBumonCondition beCondition)
		{
			// Only the sort key is set, overwriting the caller's choice on a non-null condition.
			// No direction flag or code padding is applied, and a null condition goes to the proxy
			// as is.
			if(beCondition != null)
			{
				beCondition.OrderBy = BEEMSBCondition.OrderByType.BumonCode;
			}
			return CPC1600Factory.Create().FindIntegration(this.CallerId, beCondition);
		}

		/// <summary>
		/// 内部部門マスタエンティティを部門エンティティに登録します。
		/// </summary>
		/// <param name="entity">エンティティ（部門）</param>
		/// <param name="targetList">内部部門マスタエンティティリスト</param>
		/// <param name="query">インテグレーション条件</param>
		/// <returns>インテグレーション結果</returns>
		protected override BEIntegrationResultList<BusinessEntity.BEMasterBumon> CreateCore(string entity, List<BusinessEntity.BEMasterBumon> targetList, NameValueCollection query)
		{
			// The scope defaults to Individual when the query does not specify one. Only Whole
			// selects the single-transaction batch, and any other value uses the per-entity batch
			// call.
			UriTransactionScope transScopeMode = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
			if (transScopeMode == UriTransactionScope.Whole)
			{
				return CPC1600Factory.Create().BatchCreateIntegrationWholeTransaction(this.CallerId, targetList);
			}
			else
			{
				return CPC1600Factory.Create().BatchCreateIntegration(this.CallerId, targetList);
			}
		}

		/// <summary>
		/// 内部部門マスタエンティティを部門エンティティに変更します。
		/// </summary>
		/// <param name="entity">エンティティ（部門）</param>
		/// <param name="targetList">内部部門マスタエンティティリスト</param>
		/// <param name="query">インテグレーション条件</param>
		/// <returns>インテグレーション結果</returns>
		protected override BEIntegrationResultList<BusinessEntity.BEMasterBumon> ModifyCore(string entity, List<BusinessEntity.BEMasterBumon> targetList, NameValueCollection query)
		{
			// The same scope rule as CreateCore applies: Whole runs all modifications in one
			// transaction, and anything else runs them through BatchModifyIntegration.
			UriTransactionScope transScopeMode = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
			if (transScopeMode == UriTransactionScope.Whole)
			{
				return CPC1600Factory.Create().BatchModifyIntegrationWholeTransaction(this.CallerId, targetList);
			}
			else
			{
				return CPC1600Factory.Create().BatchModifyIntegration(this.CallerId, targetList);
			}
		}

		/// <summary>
		/// 内部部門マスタエンティティを部門エンティティから削除します。
		/// </summary>
		/// <param name="entity">エンティティ（部門）</param>
		/// <param name="targetList">内部部門マスタエンティティリスト</param>
		/// <param name="query">インテグレーション条件</param>
		/// <returns>インテグレーション削除結果</returns>
		protected override BEResultListForIntegrationErasure EraseCore(string entity, List<BusinessEntity.BEMasterBumon> targetList, NameValueCollection query)
		{
			// Erase follows the same Individual-by-default scope rule and returns the
			// erasure-specific result type rather than BEIntegrationResultList.
			UriTransactionScope transScopeMode = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
			if (transScopeMode == UriTransactionScope.Whole)
			{
				return CPC1600Factory.Create().BatchEraseIntegrationWholeTransaction(this.CallerId, targetList);
			}
			else
			{
				return CPC1600Factory.Create().BatchEraseIntegration(this.CallerId, targetList);
			}
		}
		#endregion

		#region Convert
		/// <summary>
		/// 内部部門マスタエンティティを部門エンティティにコピーします。
		/// </summary>
		/// <param name="be">内部部門マスタエンティティ</param>
		/// <param name="ap">部門エンティティ</param>
		/// <returns>コピー後の部門エンティティ</returns>
		protected override BEMasterBumon CopyToAPEntity(BusinessEntity.BEMasterBumon be, BEMasterBumon ap)
		{
			BEMasterBumon retBeMasterBumon = base.CopyToAPEntity(be, ap);
			retBeMasterBumon.BumonCode = be.BumonCode;
			retBeMasterBumon.BumonMei = be.BumonMei;
			retBeMasterBumon.SokoCode = be.SokoCode;
			// The internal KaikeiBumon becomes KaikeiBumonCode on the external entity.
			// CopyToPelrinixEntity reverses this rename, so a round trip keeps the value.
			retBeMasterBumon.KaikeiBumonCode = be.KaikeiBumon;
			retBeMasterBumon.Kosinbi = be.Kosinbi;
			return retBeMasterBumon;
		}

		/// <summary>
		/// 部門エンティティを内部部門マスタエンティティにコピーします。
		/// </summary>
		/// <param name="ap">部門エンティティ</param>
		/// <param name="be">内部部門マスタエンティティ</param>
		/// <returns>コピー後の内部部門マスタエンティティ</returns>
		protected override BusinessEntity.BEMasterBumon CopyToPelrinixEntity(BEMasterBumon ap, BusinessEntity.BEMasterBumon be)
		{
			// Every field copied in CopyToAPEntity is copied back here, including Kosinbi, which
			// comes from ap.
			BusinessEntity.BEMasterBumon retBeMasterBumon = base.CopyToPelrinixEntity(ap, be);
			retBeMasterBumon.BumonCode = ap.BumonCode;
			retBeMasterBumon.BumonMei = ap.BumonMei;
			retBeMasterBumon.SokoCode = ap.SokoCode;
			retBeMasterBumon.KaikeiBumon = ap.KaikeiBumonCode;
			retBeMasterBumon.Kosinbi = ap.Kosinbi;
			return retBeMasterBumon;
		}

		/// <summary>
		/// インテグレーション条件エンティティを内部部門条件エンティティに変換します。
		/// </summary>
		/// <param name="query">インテグレーション条件</param>
		/// <returns>内部部門条件エンティティ</returns>
		protected override BusinessEntity.BEMasterBumonCondition CreateCondition(NameValueCollection query)
		{
			BusinessEntity.BEMasterBumonCondition retCondition = base.CreateCondition(query);

			// This accessor reads its code from the generic "Code" key, not a named field like the
			// bank accessors. An absent or empty value leaves BumonCode as the base set it.
			if (query["Code"] != null)
			{
				string code = PelrinixAccessorCore.GetString(query, "Code");
				if (!string.IsNullOrEmpty(code))
				{
					retCondition.BumonCode = code;
				}
			}
			return retCondition;
		}

		/// <summary>
		/// 部門条件エンティティを内部部門条件エンティティに変換します。
		/// </summary>
		/// <param name="be">内部部門条件エンティティ</param>
		/// <param name="ap">部門条件エンティティ</param>
		/// <returns>変換後の内部部門条件エンティティ</returns>
		protected override BusinessEntity.BEMasterBumonCondition CopyToPelrinixCondition(BusinessEntity.BEMasterBumonCondition be, BEMasterBumonCondition ap)
		{
			BusinessEntity.BEMasterBumonCondition retBEMasterBumonCondition = base.CopyToPelrinixCondition(be, ap);
			// BumonCode, its collection and its operator are copied only when the external
			// operator is not None, and always all three together.
			if (ap.BumonCodeCondition.Operator != WhereQueryOperator.None)
			{
				retBEMasterBumonCondition.BumonCode = ap.BumonCodeCondition.Single;
				retBEMasterBumonCondition.BumonCodeCollection = ap.BumonCodeCondition.Collection;
				retBEMasterBumonCondition.BumonCodeOperator = ap.BumonCodeCondition.Operator;
			}
			return retBEMasterBumonCondition;
		}
		#endregion
		#endregion

		#region LockProc
		/// <summary>
		/// ロックをビジネスゲートウェイの呼出から取得する。
		/// </summary>
		/// <param name="targetList">ロック対象部門エンティティリスト</param>
		/// <param name="query">インテグレーション条件</param>
		/// <returns>結果エンティティ</returns>
		protected override IntegratedResult LockCore(List<BusinessEntity.BEMasterBumon> targetList, NameValueCollection query)
		{
			// ロック時の存在チェックを行うかどうか
			bool existCheck = base.GetExistCheck(query);

			// ロックをかける
			BILockResult<BusinessEntity.BEMasterBumon> obj = CPC1600Factory.Create().BatchLockIntegration(this.CallerId,targetList,existCheck);
			// The result object is always created. It is filled with the locks and converted
			// entities only when the proxy reports Success.
			BILockMasterBumonResult result = new BILockMasterBumonResult();
			if(obj.Status == BusinessStatus.Success)
			{
				result.ArrayOfBELock.AddRange(obj.BELockList);
				// The list overload of CopyToAPEntity converts each locked internal department
				// into the external form, using the same field mapping as above.
				result.ArrayOfBEMasterBumon.AddRange(CopyToAPEntity(obj.EntityList));
			}
			// 結果の退避
			IntegratedResult retResult = new IntegratedResult();
			// On success, the filled result is serialized to XML into BusinessValue. On any other
			// status, FromBusinessResult carries over the proxy result instead, and the partly
			// filled result object is discarded.
			if (obj.Status == BusinessStatus.Success)
			{
				retResult.BusinessValue = IntegrationHelper.SerializeToXml(result);
			}
			else
			{
				retResult.FromBusinessResult(obj);
			}

			return retResult;
		}
		#endregion
	}
}
