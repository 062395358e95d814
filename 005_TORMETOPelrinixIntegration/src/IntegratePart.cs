/*
 * Exposes the BEMasterPart master with its header and detail rows to application integration,
 * supporting search, batch create, modify and erase, plus Invoke and lock calls. The fully
 * qualified TORMETO.Pelrinix.BusinessEntity.BEMasterPart is the internal entity, and the
 * unqualified BEMasterPart is the AP entity; the qualification keeps the two same-named types
 * apart. CreateCondition reads the Code parameter, CopyToPelrinixCondition merges the AP
 * condition, and FindCore sorts by SeihinCode before calling the CPS1800 proxy. The write methods
 * choose a whole-transaction or per-entity proxy call from the query's transaction scope. LockCore
 * locks a batch and returns the lock records with the entities converted back through
 * CopyToAPEntity, serialized as XML.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration {
	/// <summary>
	/// 【PaA級連携】部品(IntegratePart)のコントローラです。
	/// </summary>
	internal sealed class IntegratePart
		: PelrinixAccessor<TORMETO.Pelrinix.BusinessEntity.BEMasterPart,
							BEMasterPart,
							TORMETO.Pelrinix.BusinessEntity.BEMasterPartCondition,
							BEMasterPartCondition> {
		#region define

		/// <summary>
		/// プログラムId を取得します。
		/// </summary>
		protected override string ProgramId {
			get {
				return "PA_PART";
			}
		}
		/// <summary>
		/// シンボル名を取得します。
		/// </summary>
		protected override string SymbolName {
			get {
				return "BCS18";
			}
		}
		/// <summary>
		/// ロックを行うテーブルを取得します。
		/// </summary>
		protected override string LockTableName{
			// This is the table on which locks are taken. Individual entities within it are told
			// apart by the key from GetMultipleKey.
			get{
				return "PARH";
			}
		}
		/// <summary>
		/// Invoke系 API呼び出しをサポートしているかどうか取得します。
		/// </summary>
		protected override bool SupportInvoke {
			get {
				return true;
			}
		}
		/// <summary>
		/// ロック系 API呼び出しをサポートしているかどうか取得します。
		/// </summary>
		protected override bool SupportInvoke_Lock {
			// Both Invoke flags return true, so the base may route Invoke and lock requests to
			// this accessor. The lock itself is carried out in LockCore.
			get {
				return true;
			}
		}
		/// <summary>
		/// キー項目を指定して下さい。(同時アクセスチェックのため)
		/// </summary>
		protected override MultipleKey GetMultipleKey(TORMETO.Pelrinix.BusinessEntity.BELock entity) {
			// The concurrency key is built from TargetCode alone. Two lock records with the same
			// TargetCode therefore yield equal keys.
			return new MultipleKey(entity.TargetCode);
		}
		#endregion

		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="entityPath">連携対象エンティティのパス</param>
		/// <param name="callerId">呼び出し元ID</param>
		public IntegratePart(string entityPath,string callerId) : base(entityPath,callerId) {
		}
		/// <summary>
		/// 検索条件を設定します。
		/// </summary>
		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterPartCondition CreateCondition(NameValueCollection query) {
			// The Code parameter maps onto SeihinCode. A missing or empty value leaves the base
			// condition unchanged.
			var beCondition = base.CreateCondition(query);

			if(query["Code"] != null) {
				string code = GetString(query,"Code");
				if(!string.IsNullOrEmpty(code)) {
					beCondition.SeihinCode = code;
				}
			}
			return beCondition;
		}
		/// <summary>
		/// 条件を実体に変換します。
		/// </summary>
		/// <returns>変換された実体</returns>
		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterPartCondition CopyToPelrinixCondition(TORMETO.Pelrinix.BusinessEntity.BEMasterPartCondition be,BEMasterPartCondition ap) {
			// Base fields are merged first. Each block below then overwrites only the BE fields
			// whose AP condition is set; Operator None or an empty string leaves be as it was.
			be = base.CopyToPelrinixCondition(be,ap);

			if(ap.SeihinCodeCondition.Operator != WhereQueryOperator.None) {
				be.SeihinCode = ap.SeihinCodeCondition.Single;
				be.SeihinCodeCollection = ap.SeihinCodeCondition.Collection;
				be.SeihinCodeOperator = ap.SeihinCodeCondition.Operator;
			}

			// The AP SeihinMei filter is written into the BE SyohinMei and SyohinMeiOperator
			// fields. A null or empty name skips both.
			if(string.IsNullOrEmpty(ap.SeihinMei) == false) {
				be.SyohinMei = ap.SeihinMei;
				be.SyohinMeiOperator = ap.SeihinMeiOperator;
			}

			if(ap.SyohinCode2Condition.Operator != WhereQueryOperator.None) {
				be.SyohinCode2 = ap.SyohinCode2Condition.Single;
				be.SyohinCode2Collection = ap.SyohinCode2Condition.Collection;
				be.SyohinCode2Operator = ap.SyohinCode2Condition.Operator;
			}

			if(ap.SyohinCode3Condition.Operator != WhereQueryOperator.None) {
				be.SyohinCode3 = ap.SyohinCode3Condition.Single;
				be.SyohinCode3Collection = ap.SyohinCode3Condition.Collection;
				be.SyohinCode3Operator = ap.SyohinCode3Condition.Operator;
			}

			// KikakuKataban, Color and Size are plain string filters. Each is copied together with
			// its operator only when the value is not empty.
			if(string.IsNullOrEmpty(ap.KikakuKataban) == false) {
				be.KikakuKataban = ap.KikakuKataban;
				be.KikakuKatabanOperator = ap.KikakuKatabanOperator;
			}

			if(string.IsNullOrEmpty(ap.Color) == false) {
				be.Color = ap.Color;
				be.ColorOperator = ap.ColorOperator;
			}

			if(string.IsNullOrEmpty(ap.Size) == false) {
				be.Size = ap.Size;
				be.SizeOperator = ap.SizeOperator;
			}

			// The five SyohinKubun filters copy Single, Collection and Operator together, numbered
			// 1 to 5 on both sides.
			if(ap.SyohinKubun1Condition.Operator != WhereQueryOperator.None) {
				be.SyohinKubun1 = ap.SyohinKubun1Condition.Single;
				be.SyohinKubun1Collection = ap.SyohinKubun1Condition.Collection;
				be.SyohinKubun1Operator = ap.SyohinKubun1Condition.Operator;
			}

			if(ap.SyohinKubun2Condition.Operator != WhereQueryOperator.None) {
				be.SyohinKubun2 = ap.SyohinKubun2Condition.Single;
				be.SyohinKubun2Collection = ap.SyohinKubun2Condition.Collection;
				be.SyohinKubun2Operator = ap.SyohinKubun2Condition.Operator;
			}

			if(ap.SyohinKubun3Condition.Operator != WhereQueryOperator.None) {
				be.SyohinKubun3 = ap.SyohinKubun3Condition.Single;
				be.SyohinKubun3Collection = ap.SyohinKubun3Condition.Collection;
				be.SyohinKubun3Operator = ap.SyohinKubun3Condition.Operator;
			}

			if(ap.SyohinKubun4Condition.Operator != WhereQueryOperator.None) {
				be.SyohinKubun4 = ap.SyohinKubun4Condition.Single;
				be.SyohinKubun4Collection = ap.SyohinKubun4Condition.Collection;
				be.SyohinKubun4Operator = ap.SyohinKubun4Condition.Operator;
			}

			if(ap.SyohinKubun5Condition.Operator != WhereQueryOperator.None) {
				be.SyohinKubun5 = ap.SyohinKubun5Condition.Single;
				be.SyohinKubun5Collection = ap.SyohinKubun5Condition.Collection;
				be.SyohinKubun5Operator = ap.SyohinKubun5Condition.Operator;
			}

			// SyuShiresaki follows the same rule. Its value, list and operator are copied only
			// when an operator is given.
			if(ap.SyuShiresakiCondition.Operator != WhereQueryOperator.None) {
				be.SyuShiresaki = ap.SyuShiresakiCondition.Single;
				be.SyuShiresakiCollection = ap.SyuShiresakiCondition.Collection;
				be.SyuShiresakiOperator = ap.SyuShiresakiCondition.Operator;
			}
			return be;
		}
		#endregion

		#region Bridge Method

		/// <summary>
		/// 一括検索検索処理を行います。
		/// </summary>
		/// <param name="beCondition">検索条件</param>
		/// <returns>検索したエンティティ</returns>
		protected override BusinessEntityResult<List<TORMETO.Pelrinix.BusinessEntity.BEMasterPart>>
			FindCore(TORMETO.Pelrinix.BusinessEntity.BEMasterPartCondition beCondition) {
			// Only the sort order is forced here, always to SeihinCode. A null condition reaches
			// FindIntegration unchanged.
			if (beCondition != null) {
				beCondition.OrderBy = BEPARHCondition.OrderByType.SeihinCode;
			}
			var be = CPS1800Factory.Create().FindIntegration(CallerId,beCondition);
			return be;
		}

		/// <summary>
		/// 実体を一括作成します。
		/// </summary>
		/// <param name="entity">実体名</param>
		/// <param name="targetList">変換したエンティティリスト</param>
		/// <param name="query">パラメータの配列</param>
		/// <returns>実体リスト</returns>
		protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterPart> CreateCore(
			string entity,List<TORMETO.Pelrinix.BusinessEntity.BEMasterPart> targetList,NameValueCollection query) {
			// The scope defaults to Individual when the query gives none. Only Whole selects the
			// whole-transaction call; a query with no scope, or any other value, goes to
			// BatchCreateIntegration.
			UriTransactionScope option = ApiTool.ParseTransactionScope(query,UriTransactionScope.Individual);
			if(option == UriTransactionScope.Whole){
				return CPS1800Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId,targetList);
			}else{
				return CPS1800Factory.Create().BatchCreateIntegration(CallerId,targetList);
			}
		}

		/// <summary>
		/// 実体を一括変更します。
		/// </summary>
		/// <param name="entity">実体名</param>
		/// <param name="targetList">変換したエンティティリスト</param>
		/// <param name="query">パラメータの配列</param>
		/// <returns>実体リスト</returns>
		protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterPart> ModifyCore(
			string entity,List<TORMETO.Pelrinix.BusinessEntity.BEMasterPart> targetList,NameValueCollection query) {
			// The same scope rule as CreateCore applies, routed to the two modify calls.
			UriTransactionScope option = ApiTool.ParseTransactionScope(query,UriTransactionScope.Individual);
			if(option == UriTransactionScope.Whole){
				return CPS1800Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId,targetList);
			}else{
				return CPS1800Factory.Create().BatchModifyIntegration(CallerId,targetList);
			}
		}

		/// <summary>
		/// データの削除を行います。
		/// </summary>
		/// <param name="entity">実体名</param>
		/// <param name="targetList">変換したエンティティリスト</param>
		/// <param name="query">パラメータの配列</param>
		/// <returns>実体リスト</returns>
		protected override BEResultListForIntegrationErasure EraseCore(
			string entity,List<TORMETO.Pelrinix.BusinessEntity.BEMasterPart> targetList,NameValueCollection query) {
			// The same scope rule applies again for erasure, which returns the erasure-specific
			// result list instead of an integration result list.
			UriTransactionScope option = ApiTool.ParseTransactionScope(query,UriTransactionScope.Individual);
			if(option == UriTransactionScope.Whole){
				return CPS1800Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId,targetList);
			}else{
				return CPS1800Factory.Create().BatchEraseIntegration(CallerId,targetList);
			}
		}

		/// <summary>
		/// エンティティを変換します。
		/// </summary>
		/// <param name="be">変換元</param>
		/// <param name="ap">変換先</param>
		/// <returns>変換された実体</returns>
		protected override BEMasterPart CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEMasterPart be,BEMasterPart ap) {
			// The base copy runs first. BEVersion is then fixed at 2 whatever the BE entity held.
			var copied = base.CopyToAPEntity(be,ap);

			// 連携情報
			copied.BEVersion = 2;

			// Header fields map one to one, with the BE ShiyoKubun value stored in ShiyoKubunEnum.
			copied.MasterParh.SeihinCode = be.Header.SeihinCode;
			copied.MasterParh.SeihinMei = be.Header.SeihinMei;
			copied.MasterParh.ShiyoKubunEnum = be.Header.ShiyoKubun;
			copied.MasterParh.TorokuUser = be.Header.TorokuUser;
			copied.MasterParh.TorokuProgram = be.Header.TorokuProgram;
			copied.MasterParh.Torokubi = be.Header.Torokubi;
			copied.MasterParh.KosinUser = be.Header.KosinUser;
			copied.MasterParh.KosinProgram = be.Header.KosinProgram;
			copied.MasterParh.Kosinbi = be.Header.Kosinbi;

			// Each BE detail becomes a new BEMasterPard appended to MasterPardList in the same
			// order. The validity dates are stored in the IntDate properties, and the enum values
			// in the Enum-suffixed ones.
			be.Details.ForEach((detail) => {
				BEMasterPard s = new BEMasterPard();
				s.SeihinCode = detail.SeihinCode;
				s.Edaban = detail.Edaban;
				s.SyohinId = detail.SyohinId;
				s.BuhinCode = detail.BuhinCode;
				s.BuhinMei = detail.BuhinMei;
				s.Irisu = detail.Irisu;
				s.ShiyoKubunEnum = detail.ShiyoKubun;
				s.Hakosu = detail.Hakosu;
				s.SuryoKetaEnum = detail.SuryoKeta;
				s.KoseiSuryo = detail.KoseiSuryo;
				s.TankaKetaEnum = detail.TankaKeta;
				s.ZaikoTanka = detail.ZaikoTanka;
				s.Kingaku = detail.Kingaku;
				s.YobiShort1 = detail.YobiShort1;
				s.YobiInt1 = detail.YobiInt1;
				s.YobiDecimal1 = detail.YobiDecimal1;
				s.YobiString1 = detail.YobiString1;
				s.HakosuKetaEnum = detail.HakosuKeta;
				s.IrisuKetaEnum = detail.IrisuKeta;
				s.SuryoHasuEnum = detail.SuryoHasu;
				s.YukoKikanKaishiIntDate = detail.YukoKikanKaishi;
				s.YukoKikanSyuryoIntDate = detail.YukoKikanSyuryo;

				copied.MasterPardList.Add(s);
			});

			return copied;
		}

		/// <summary>
		/// アプリ連携用実体を変換します。
		/// </summary>
		/// <param name="ap">変換元</param>
		/// <param name="be">変換先</param>
		/// <returns>Kon用のエンティティ</returns>
		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterPart CopyToPelrinixEntity(BEMasterPart ap,TORMETO.Pelrinix.BusinessEntity.BEMasterPart be) {
			// This is the reverse of CopyToAPEntity. BEVersion comes from the AP entity instead of
			// being fixed.
			var copied = base.CopyToPelrinixEntity(ap,be);

			copied.BEVersion = ap.BEVersion;
			copied.Header.SeihinCode = ap.MasterParh.SeihinCode;
			copied.Header.SeihinMei = ap.MasterParh.SeihinMei;
			copied.Header.ShiyoKubun = ap.MasterParh.ShiyoKubunEnum;
			copied.Header.TorokuUser = ap.MasterParh.TorokuUser;
			copied.Header.TorokuProgram = ap.MasterParh.TorokuProgram;
			copied.Header.Torokubi = ap.MasterParh.Torokubi;
			copied.Header.KosinUser = ap.MasterParh.KosinUser;
			copied.Header.KosinProgram = ap.MasterParh.KosinProgram;
			copied.Header.Kosinbi = ap.MasterParh.Kosinbi;
			
			// Each AP detail becomes a new BEMasterPARD appended to copied.Details, keeping order.
			// Enum-suffixed properties and the IntDate validity dates map back to their plain BE
			// names.
			ap.MasterPardList.ForEach(detail => {
				BEMasterPARD s = new BEMasterPARD();
				s.SeihinCode = detail.SeihinCode;
				s.Edaban = detail.Edaban;
				s.SyohinId = detail.SyohinId;
				s.BuhinCode = detail.BuhinCode;
				s.BuhinMei = detail.BuhinMei;
				s.Irisu = detail.Irisu;
				s.ShiyoKubun = detail.ShiyoKubunEnum;
				s.Hakosu = detail.Hakosu;
				s.SuryoKeta = detail.SuryoKetaEnum;
				s.KoseiSuryo = detail.KoseiSuryo;
				s.TankaKeta = detail.TankaKetaEnum;
				s.ZaikoTanka = detail.ZaikoTanka;
				s.YobiShort1 = detail.YobiShort1;
				s.YobiInt1 = detail.YobiInt1;
				s.YobiDecimal1 = detail.YobiDecimal1;
				s.YobiString1 = detail.YobiString1;
				s.HakosuKeta = detail.HakosuKetaEnum;
				s.IrisuKeta = detail.IrisuKetaEnum;
				s.SuryoHasu = detail.SuryoHasuEnum;
				s.YukoKikanKaishi = detail.YukoKikanKaishiIntDate;
				s.YukoKikanSyuryo = detail.YukoKikanSyuryoIntDate;

				copied.Details.Add(s);
			});

			return copied;
		}
		/// <summary>
		/// 実体を一括ロックします。
		/// </summary>
		/// <param name="targetList">変換したエンティティリスト</param>
		/// <param name="query">パラメータリスト</param>
		/// <returns>ロック結果</returns>
		protected override IntegratedResult LockCore(List<TORMETO.Pelrinix.BusinessEntity.BEMasterPart> targetList, NameValueCollection query) {
			// GetExistCheck reads the exist-check flag from the query. The whole list then goes to
			// the proxy in a single batch lock call together with that flag.
			bool existcheck = GetExistCheck(query);
			var result = CPS1800Factory.Create().BatchLockIntegration(CallerId,targetList,existcheck);
			// rst stays empty unless the lock succeeded. On success it receives the lock records
			// and the locked entities, the latter converted to AP form by CopyToAPEntity on
			// result.EntityList.
			BILockMasterPartResult rst = new BILockMasterPartResult();
			if(result.Status == BusinessStatus.Success) {
				rst.ArrayOfBELock.AddRange(result.BELockList);
				rst.ArrayOfBEMasterPart.AddRange(CopyToAPEntity(result.EntityList));
			}

			IntegratedResult integratedResult = new IntegratedResult();
			// On success the caller receives rst serialized to XML in BusinessValue. For any other
			// status the proxy result is handed to FromBusinessResult, and no XML is produced.
			if (result.Status == BusinessStatus.Success) {
				integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(rst);
			}
			else {
				integratedResult.FromBusinessResult(result);
			}
			return integratedResult;
		}
		#endregion
	}
}
