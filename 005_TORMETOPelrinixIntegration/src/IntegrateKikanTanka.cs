/*
 * Exposes the BEMasterSpm master, with its Header and Details, to application integration as
 * BEMasterKikanTanka entities. CreateCondition turns a query string into a BEMasterSpmCondition.
 * CopyToPelrinixCondition then merges an AP-side BEMasterKikanTankaCondition into it. FindCore
 * forces fixed search flags and the sort order before calling the CPH1M00 proxy, and
 * CopyToAPEntity maps each returned entity header and detail by detail. CopyToPelrinixEntity
 * performs the reverse mapping, while Create, Modify and Erase are all reported as unsupported.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration {
	/// <summary>
	/// 【PaA級連携】期間単価(IntegrateKikanTanka)のコントローラです。
	/// </summary>
	internal sealed class IntegrateKikanTanka :
		PelrinixAccessor
		/// <summary>
		/// アクセスするエンティティの型名を指定して下さい。(連携キー取得のため)
		/// </summary>
		<
			BEMasterSpm,
			/// <summary>
			/// アクセスするエンティティの型名を指定して下さい。(実体)
			/// </summary>
			BEMasterKikanTanka,
			/// <summary>
			/// アクセスするエンティティの検索条件のクラスを指定して下さい。(連携キー取得のため)
			/// </summary>
			BEMasterSpmCondition,
			/// <summary>
			/// アクセスするエンティティの検索条件のクラスを指定して下さい。(実体)
			/// </summary>
			BEMasterKikanTankaCondition
		> {
		#region define

		/// <summary>
		/// プログラムIDを取得します。
		/// </summary>
		protected override string ProgramId {
			get {
				return "PA_SPM";
			}
		}

		/// <summary>
		/// シンボル名を取得します。
		/// </summary>
		protected override string SymbolName {
			get {
				return "BCH1M";
			}
		}

		/// <summary>
		/// アクセスするエンティティがCreate系 API呼び出しをサポートしているかどうか取得します。
		/// </summary>
		protected override bool SupportCreate {
			// Returning false tells the base accessor that this entity takes no Create calls.
			// Modify and Erase below do the same, so every write-type call is reported unsupported
			// for this controller.
			get {
				return false;
			}
		}

		/// <summary>
		/// アクセスするエンティティがModify系 API呼び出しをサポートしているかどうか取得します。
		/// </summary>
		protected override bool SupportModify {
			get {
				return false;
			}
		}

		/// <summary>
		/// アクセスするエンティティがErase系 API呼び出しをサポートしているかどうか取得します。
		/// </summary>
		protected override bool SupportErase {
			get {
				return false;
			}
		}
		#endregion

		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="entityPath">エンティティパス</param>
		/// <param name="callerId">呼び出し元ID</param>
		public IntegrateKikanTanka(string entityPath,string callerId) : base(entityPath,callerId) {
		}

		/// <summary>
		/// 検索条件を作成します。
		/// </summary>
		/// <param name="query">検索条件</param>
		/// <returns>検索条件</returns>
		protected override BEMasterSpmCondition CreateCondition(NameValueCollection query) {
			// The base builds the condition from the query first, and only the Code parameter is
			// added on top of it here.
			var beCondition = base.CreateCondition(query);

			// A missing Code key, or one that GetString turns into null or an empty string, leaves
			// KikanTankaCode as the base set it. For example, a query with Code= adds no code
			// filter.
			if(query["Code"] != null) {
				string code = GetString(query,"Code");
				if(!string.IsNullOrEmpty(code)) {
					beCondition.KikanTankaCode = code;
				}
			}
			return beCondition;
		}

		/// <summary>
		/// 検索条件を実体に変換します。
		/// </summary>
		/// <param name="be">変換元</param>
		/// <param name="ap">変換先</param>
		/// <returns>変換された実体</returns>
		protected override BEMasterSpmCondition CopyToPelrinixCondition(BEMasterSpmCondition be,BEMasterKikanTankaCondition ap) {
			// Base fields are merged first. Each block below then overwrites only the BE fields
			// whose AP condition is set, so an unset AP condition keeps whatever is already on be.
			be = base.CopyToPelrinixCondition(be,ap);

			// Operator None means the field was not given. Otherwise Single, Collection and
			// Operator are copied together, so the BE side gets one consistent filter whether it
			// holds a single value or a list.
			if(ap.KikanTankaCodeCondition.Operator != WhereQueryOperator.None) {
				be.KikanTankaCode = ap.KikanTankaCodeCondition.Single;
				be.KikanTankaCodeCollection = ap.KikanTankaCodeCondition.Collection;
				be.KikanTankaCodeOperator = ap.KikanTankaCodeCondition.Operator;
			}

			// Name filters have no condition object. A null or empty name skips both the value and
			// its operator, so an operator sent without a name is ignored.
			if(string.IsNullOrEmpty(ap.KikanTankaMei) == false) {
				be.KikanTankaMei = ap.KikanTankaMei;
				be.KikanTankaMeiOperator = ap.KikanTankaMeiOperator;
			}

			// The AP start and end dates of the validity period map onto the BE From and To fields
			// respectively, each under the same Operator rule.
			if(ap.YukoKikanKaishiCondition.Operator != WhereQueryOperator.None) {
				be.YukoKikanFrom = ap.YukoKikanKaishiCondition.Single;
				be.YukoKikanFromCollection = ap.YukoKikanKaishiCondition.Collection;
				be.YukoKikanFromOperator = ap.YukoKikanKaishiCondition.Operator;
			}

			if(ap.YukoKikanSyuryoCondition.Operator != WhereQueryOperator.None) {
				be.YukoKikanTo = ap.YukoKikanSyuryoCondition.Single;
				be.YukoKikanToCollection = ap.YukoKikanSyuryoCondition.Collection;
				be.YukoKikanToOperator = ap.YukoKikanSyuryoCondition.Operator;
			}

			if(ap.SyohinCodeCondition.Operator != WhereQueryOperator.None) {
				be.SyohinCode = ap.SyohinCodeCondition.Single;
				be.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
				be.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
			}

			if(string.IsNullOrEmpty(ap.SyohinMei) == false) {
				be.SyohinMei = ap.SyohinMei;
				be.SyohinMeiOperator = ap.SyohinMeiOperator;
			}

			// The five SyohinKubun filters follow the same Single, Collection and Operator rule,
			// numbered 1 to 5 on both sides.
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

			return be;
		}
		#endregion

		#region Bridge Method

		/// <summary>
		/// 一括検索検索処理を行います。
		/// </summary>
		/// <param name="beCondition">検索条件</param>
		/// <returns>検索したエンティティ</returns>
		protected override BusinessEntityResult<List<BEMasterSpm>>
			FindCore(BEMasterSpmCondition beCondition) {
				// A null condition is passed to FindIntegration as it is, without any of these
				// settings.
				if(beCondition != null) {
					// These flags are forced to false whatever the caller or the query asked for,
					// and results are always ordered by KikanTankaCode_W.
					beCondition.DisplayMitoroku = false;
					beCondition.CreateNewEntity = false;
					beCondition.IsWithHistory = false;
					beCondition.IsPrintCondition = false;
					beCondition.OnlyHeader = false;
					beCondition.OrderBy = BESPMHCondition.OrderByType.KikanTankaCode_W;
				}
				// A new proxy is created on each call, and CallerId is passed along with the
				// prepared condition.
				var be = CPH1M00Factory.Create().FindIntegration(CallerId,beCondition);
				return be;
		}
		/// <summary>
		/// エンティティを変換します。
		/// </summary>
		/// <param name="be">変換元</param>
		/// <param name="ap">変換先</param>
		/// <returns>変換された実体</returns>
		protected override BEMasterKikanTanka CopyToAPEntity(BEMasterSpm be,BEMasterKikanTanka ap) {
			// The base copy runs first. BEVersion is then fixed at 2 regardless of any value
			// carried in from be.
			var copied = base.CopyToAPEntity(be,ap);

			// 連携情報
			copied.BEVersion = 2;

			// Header fields map one to one. Only the validity dates change name: YukouKikanFrom
			// becomes YukoKikanKaishiIntDate, and YukouKikanTo becomes YukoKikanSyuryoIntDate.
			copied.MasterKikanTankaHeader.KikanTankaCode = be.Header.KikanTankaCode;
			copied.MasterKikanTankaHeader.KikanTankaMei = be.Header.KikanTankaMei;
			copied.MasterKikanTankaHeader.YukoKikanKaishiIntDate = be.Header.YukouKikanFrom;
			copied.MasterKikanTankaHeader.YukoKikanSyuryoIntDate = be.Header.YukouKikanTo;
			copied.MasterKikanTankaHeader.TorokuUser = be.Header.TorokuUser;
			copied.MasterKikanTankaHeader.TorokuProgram = be.Header.TorokuProgram;
			copied.MasterKikanTankaHeader.Torokubi = be.Header.Torokubi;
			copied.MasterKikanTankaHeader.KosinUser = be.Header.KosinUser;
			copied.MasterKikanTankaHeader.KosinProgram = be.Header.KosinProgram;
			copied.MasterKikanTankaHeader.Kosinbi = be.Header.Kosinbi;
			copied.MasterKikanTankaHeader.YobiShort1 = be.Header.YobiShort1;
			copied.MasterKikanTankaHeader.YobiInt1 = be.Header.YobiInt1;
			copied.MasterKikanTankaHeader.YobiDecimal1 = be.Header.YobiDecimal1;
			copied.MasterKikanTankaHeader.YobiString1 = be.Header.YobiString1;

			// Each BE detail becomes a new BEMasterKikanTankaDetail, appended to
			// MasterKikanTankaDetailList in the same order. An empty Details list adds no detail
			// rows.
			be.Details.ForEach((spmd) => {
				BEMasterKikanTankaDetail s = new BEMasterKikanTankaDetail();

				s.KikanTankaCode = spmd.KikanTankaCode;
				s.SyohinCode = spmd.SyohinCode;
				s.SyohinMei = spmd.SyohinMei;
				// BE enum values go into AP properties with the Enum suffix. KakeKeisan is the odd
				// pair and lands in KakeritsuKeisanEnum.
				s.TankaKetaEnum = spmd.TankaKeta;
				s.ShiyoKubunEnum = spmd.ShiyoKubun;
				s.SystemKubunEnum = spmd.SystemKubun;
				s.MasterKubunEnum = spmd.MasterKubun;
				s.Tanka = spmd.Tanka;
				s.Genka = spmd.Genka;
				s.Baika1 = spmd.Baika1;
				s.Baika2 = spmd.Baika2;
				s.Baika3 = spmd.Baika3;
				s.Baika4 = spmd.Baika4;
				s.Baika5 = spmd.Baika5;
				s.ShireTanka = spmd.ShireTanka;
				s.KakeritsuKeisanEnum = spmd.KakeKeisan;
				s.YobiShort1 = spmd.YobiShort1;
				s.YobiInt1 = spmd.YobiInt1;
				s.YobiDecimal1 = spmd.YobiDecimal1;
				s.YobiString1 = spmd.YobiString1;
				s.TorokuUser = spmd.TorokuUser;
				s.TorokuProgram = spmd.TorokuProgram;
				s.Torokubi = spmd.Torokubi;
				s.KosinUser = spmd.KosinUser;
				s.KosinProgram = spmd.KosinProgram;
				s.Kosinbi = spmd.Kosinbi;

				copied.MasterKikanTankaDetailList.Add(s);
			});

			return copied;
		}

		/// <summary>
		/// アプリ連携用実体を変換します。
		/// </summary>
		/// <param name="ap">変換元</param>
		/// <param name="be">変換先</param>
		/// <returns>Kon用のエンティティ</returns>
		protected override BEMasterSpm CopyToPelrinixEntity(BEMasterKikanTanka ap,BEMasterSpm be) {
			// This is the reverse of CopyToAPEntity. BEVersion is taken from the AP entity here
			// instead of being fixed, so an AP entity sent with version 2 yields 2 on the BE side.
			var copied = base.CopyToPelrinixEntity(ap,be);

			copied.BEVersion = ap.BEVersion;
			// Only the listed header fields are set. The validity dates are mapped back into
			// YukouKikanFrom and YukouKikanTo.
			copied.Header.KikanTankaCode = ap.MasterKikanTankaHeader.KikanTankaCode;
			copied.Header.KikanTankaMei = ap.MasterKikanTankaHeader.KikanTankaMei;
			copied.Header.YukouKikanFrom = ap.MasterKikanTankaHeader.YukoKikanKaishiIntDate;
			copied.Header.YukouKikanTo = ap.MasterKikanTankaHeader.YukoKikanSyuryoIntDate;
			copied.Header.TorokuUser = ap.MasterKikanTankaHeader.TorokuUser;
			copied.Header.TorokuProgram = ap.MasterKikanTankaHeader.TorokuProgram;
			copied.Header.Torokubi = ap.MasterKikanTankaHeader.Torokubi;
			copied.Header.KosinUser = ap.MasterKikanTankaHeader.KosinUser;
			copied.Header.KosinProgram = ap.MasterKikanTankaHeader.KosinProgram;
			copied.Header.Kosinbi = ap.MasterKikanTankaHeader.Kosinbi;

			// Each AP detail is turned into a new BEMasterSPMD and appended to copied.Details,
			// keeping list order. Enum properties lose their Enum suffix, and KakeritsuKeisanEnum
			// goes back into KakeKeisan.
			ap.MasterKikanTankaDetailList.ForEach(detail => {
				BEMasterSPMD s = new BEMasterSPMD();

				s.KikanTankaCode = detail.KikanTankaCode;
				s.SyohinCode = detail.SyohinCode;
				s.SyohinMei = detail.SyohinMei;
				s.TankaKeta = detail.TankaKetaEnum;
				s.ShiyoKubun = detail.ShiyoKubunEnum;
				s.SystemKubun = detail.SystemKubunEnum;
				s.MasterKubun = detail.MasterKubunEnum;
				s.Tanka = detail.Tanka;
				s.Genka = detail.Genka;
				s.Baika1 = detail.Baika1;
				s.Baika2 = detail.Baika2;
				s.Baika3 = detail.Baika3;
				s.Baika4 = detail.Baika4;
				s.Baika5 = detail.Baika5;
				s.ShireTanka = detail.ShireTanka;
				s.KakeKeisan = detail.KakeritsuKeisanEnum;
				s.YobiShort1 = detail.YobiShort1;
				s.YobiInt1 = detail.YobiInt1;
				s.YobiDecimal1 = detail.YobiDecimal1;
				s.YobiString1 = detail.YobiString1;
				s.TorokuUser = detail.TorokuUser;
				s.TorokuProgram = detail.TorokuProgram;
				s.Torokubi = detail.Torokubi;
				s.KosinUser = detail.KosinUser;
				s.KosinProgram = detail.KosinProgram;
				s.Kosinbi = detail.Kosinbi;

				copied.Details.Add(s);
			});

			return copied;
		}
		#endregion
	}
}
