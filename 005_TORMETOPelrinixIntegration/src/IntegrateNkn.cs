/*
 * Adapts the generic PelrinixAccessor to NKN records. It pairs the nested BEInputNKNBase shape
 * with the flat BEInputNKN shape, and BEInputCondition with BEInputNKNCondition. Every data
 * operation (find, create, modify, erase, lock and fusen update) gets a fresh client from
 * CPH6100Factory.Create() and passes it the CallerId given to the base constructor. Create,
 * modify, erase and fusen update choose a WholeTransaction or a plain batch call from the query's
 * transaction scope. The two copy methods mirror each other field by field, and search conditions
 * are built either from raw query strings or from a typed NKN condition.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 入金データの連携。
	/// </summary>
	internal sealed class IntegrateNkn : PelrinixAccessor<BEInputNKNBase, BEInputNKN, BEInputCondition, BEInputNKNCondition>
	{
		#region 3. Abstract and Virtual Methods (ProgramId, SymbolName, etc.)

		/// <summary>
		/// 画面名。
		/// </summary>
		protected override string ProgramId
		{
			// A fixed literal handed to the base accessor; nothing in this class derives or
			// changes it.
			get { return "PA_NKN"; }
		}

		/// <summary>
		/// シンボル名。
		/// </summary>
		protected override string SymbolName
		{
			// Also a fixed literal, returned unchanged on every call.
			get { return "BCH61"; }
		}

		/// <summary>
		/// ロック対象テーブル名。
		/// </summary>
		protected override string LockTableName
		{
			// Lock table name read by the base locking logic; GetMultipleKey below supplies the
			// key used within it.
			get { return "NKN"; }
		}

		/// <summary>
		/// Invoke対応の有無。
		/// </summary>
		protected override bool SupportInvoke
		{
			// All three Invoke switches return true. Together they turn on Invoke handling, its
			// lock control and its fusen update and retrieval, which LockCore and FusenUpdateCore
			// implement.
			get { return true; }
		}

		/// <summary>
		/// Invoke対応のロック制御の有無。
		/// </summary>
		protected override bool SupportInvoke_Lock
		{
			get { return true; }
		}

		/// <summary>
		/// Invoke対応の付箋更新、取得の有無。
		/// </summary>
		protected override bool SupportInvoke_FusenUpdate
		{
			get { return true; }
		}

		/// <summary>
		/// ロック時の複数キーの生成。
		/// </summary>
		protected override MultipleKey GetMultipleKey(BELock entity)
		{
			// The key carries only entity.TargetId; no other BELock member takes part in it.
			return new MultipleKey(entity.TargetId);
		}

		#endregion

		#region Constructor

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public IntegrateNkn(string entityPath, string callerId)
			: base(entityPath, callerId)
		{ }

		#endregion

		#region 4. Core Method Overrides

		/// <summary>
		/// 対象データの取得。
		/// </summary>
		protected override BusinessEntityResult<List<BEInputNKNBase>> FindCore(BEInputCondition beCondition)
		{
			// A null condition goes to the client unchanged. Otherwise the caller's own object is
			// modified, so IsWithHistory stays Off on it after this call returns.
			if (beCondition != null)
			{
				// 履歴済みは常に対象外。
				beCondition.IsWithHistory = OnOffType.Off;
			}
			// A new client is created on each call; this class caches no client between calls.
			return CPH6100Factory.Create().FindIntegration(CallerId, beCondition);
		}

		/// <summary>
		/// 登録。
		/// </summary>
		protected override BEIntegrationResultList<BEInputNKNBase> CreateCore(string entity, List<BEInputNKNBase> targetList, NameValueCollection query)
		{
			// ParseTransactionScope gets Individual as its fallback scope. Only a parsed Whole
			// sends the list to the WholeTransaction variant; every other value takes the plain
			// batch call.
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPH6100Factory.Create().BatchCreateIntegrationWholeTransaction(this.CallerId, targetList);
			}
			else
			{
				return CPH6100Factory.Create().BatchCreateIntegration(this.CallerId, targetList);
			}
		}

		/// <summary>
		/// 更新。
		/// </summary>
		protected override BEIntegrationResultList<BEInputNKNBase> ModifyCore(string entity, List<BEInputNKNBase> targetList, NameValueCollection query)
		{
			// Uses the same scope switch as CreateCore, and both branches return the same result
			// type, so callers get the same shape either way.
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPH6100Factory.Create().BatchModifyIntegrationWholeTransaction(this.CallerId, targetList);
			}
			else
			{
				return CPH6100Factory.Create().BatchModifyIntegration(this.CallerId, targetList);
			}
		}

		/// <summary>
		/// 削除。
		/// </summary>
		protected override BEResultListForIntegrationErasure EraseCore(string entity, List<BEInputNKNBase> targetList, NameValueCollection query)
		{
			// Erasure follows the same scope switch but returns BEResultListForIntegrationErasure
			// instead of a BEIntegrationResultList.
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPH6100Factory.Create().BatchEraseIntegrationWholeTransaction(this.CallerId, targetList);
			}
			else
			{
				return CPH6100Factory.Create().BatchEraseIntegration(this.CallerId, targetList);
			}
		}

		/// <summary>
		/// AP方エンティティに登録。
		/// </summary>
		protected override BEInputNKN CopyToAPEntity(BEInputNKNBase be, BEInputNKN ap)
		{
			// The base copy runs first, and every assignment below overwrites what it set. State
			// and UpdateLastDenpyoNo come from be itself; all other values come from the nested
			// be.InputNKN, which must therefore be non-null here.
			BEInputNKN entity = base.CopyToAPEntity(be, ap);

			entity.StateEnum = be.State;

			// Names differ between the two shapes: the IntDate and Enum suffixes on the flat side
			// hold the same value, and KirokuBango becomes KirokuNo. CopyToPelrinixEntity holds
			// the reverse of each line, so a field added here needs its partner there.
			entity.Id = be.InputNKN.Id;
			entity.NyukinbiIntDate = be.InputNKN.Nyukinbi;
			entity.DenpyoNo = be.InputNKN.DenpyoNo;
			entity.TokuisakiCode = be.InputNKN.TokuisakiCode;
			entity.AitesakiId = be.InputNKN.AitesakiId;
			entity.TokuisakiMei1 = be.InputNKN.TokuisakiMei1;
			entity.TokuisakiMei2 = be.InputNKN.TokuisakiMei2;
			entity.Jyusyo1 = be.InputNKN.Jyusyo1;
			entity.Jyusyo2 = be.InputNKN.Jyusyo2;
			entity.YubinBango = be.InputNKN.YubinBango;
			entity.TelNo = be.InputNKN.TelNo;
			entity.FAXNo = be.InputNKN.FAXNo;
			entity.Keisyo = be.InputNKN.Keisyo;
			entity.MailAddress = be.InputNKN.MailAddress;
			entity.KaisyuSyubetsu1Enum = be.InputNKN.KaisyuSyubetsu1;
			entity.TekiyoCode = be.InputNKN.TekiyoCode;
			entity.Tekiyo = be.InputNKN.Tekiyo;
			entity.ProCode = be.InputNKN.ProCode;
			entity.ProMei = be.InputNKN.ProMei;
			entity.KozaId = be.InputNKN.KozaId;
			entity.KozaCode = be.InputNKN.KozaCode;
			entity.KozaMei = be.InputNKN.KozaMei;
			entity.SyogoKozaNo = be.InputNKN.SyogoKozaNo;
			entity.SeikyubiIntDate = be.InputNKN.Seikyubi;
			entity.Genkin = be.InputNKN.Genkin;
			entity.Kogite = be.InputNKN.Kogite;
			entity.Furikomi = be.InputNKN.Furikomi;
			entity.Tegata = be.InputNKN.Tegata;
			entity.Sosai = be.InputNKN.Sosai;
			entity.Nebiki = be.InputNKN.Nebiki;
			entity.Sonota = be.InputNKN.Sonota;
			entity.TegataKijitsuIntDate = be.InputNKN.TegataKijitsu;
			entity.TegataNo = be.InputNKN.TegataNo;
			entity.FusenCommentEnum = be.InputNKN.FusenComment;
			entity.FusenString = be.InputNKN.FusenString;
			entity.TorokuUser = be.InputNKN.TorokuUser;
			entity.TorokuProgram = be.InputNKN.TorokuProgram;
			entity.Torokubi = be.InputNKN.Torokubi;
			entity.KosinUser = be.InputNKN.KosinUser;
			entity.KosinProgram = be.InputNKN.KosinProgram;
			entity.Kosinbi = be.InputNKN.Kosinbi;
			entity.YobiShort1 = be.InputNKN.YobiShort1;
			entity.YobiShort2 = be.InputNKN.YobiShort2;
			entity.YobiShort3 = be.InputNKN.YobiShort3;
			entity.YobiInt1 = be.InputNKN.YobiInt1;
			entity.YobiInt2 = be.InputNKN.YobiInt2;
			entity.YobiDecimal1 = be.InputNKN.YobiDecimal1;
			entity.YobiDecimal2 = be.InputNKN.YobiDecimal2;
			entity.YobiDecimal3 = be.InputNKN.YobiDecimal3;
			entity.YobiString1 = be.InputNKN.YobiString1;
			entity.YobiString2 = be.InputNKN.YobiString2;
			entity.YobiString3 = be.InputNKN.YobiString3;
			entity.SyoninFlagEnum = be.InputNKN.SyoninFlag;
			entity.SyoninUser = be.InputNKN.SyoninUser;
			entity.SyoninbiIntDate = be.InputNKN.Syoninbi;
			// UpdateLastDenpyoNo lives on the outer entity, not on InputNKN, in both copy
			// directions.
			entity.UpdateLastDenpyoNo = be.UpdateLastDenpyoNo;
			entity.Densai = be.InputNKN.Densai;
			entity.ShiharaiKijitsuIntDate = be.InputNKN.ShiharaiKijitsu;
			entity.KirokuNo = be.InputNKN.KirokuBango;
			// BEVersion is set to 300 whatever be carried. CopyToPelrinixEntity instead copies
			// ap.BEVersion back unchanged.
			entity.BEVersion = 300;

			return entity;
		}

		/// <summary>
		/// COM（n-TYPE）エンティティに登録。
		/// </summary>
		protected override BEInputNKNBase CopyToPelrinixEntity(BEInputNKN ap, BEInputNKNBase be)
		{
			// Mirror of CopyToAPEntity: the base copy runs first, then the outer State is set,
			// then each InputNKN member is copied from the flat ap. entity.InputNKN must already
			// exist after the base call, because no line here creates it.
			BEInputNKNBase entity = base.CopyToPelrinixEntity(ap, be);

			entity.State = ap.StateEnum;

			entity.InputNKN.Id = ap.Id;
			entity.InputNKN.Nyukinbi = ap.NyukinbiIntDate;
			entity.InputNKN.DenpyoNo = ap.DenpyoNo;
			entity.InputNKN.TokuisakiCode = ap.TokuisakiCode;
			entity.InputNKN.AitesakiId = ap.AitesakiId;
			entity.InputNKN.TokuisakiMei1 = ap.TokuisakiMei1;
			entity.InputNKN.TokuisakiMei2 = ap.TokuisakiMei2;
			entity.InputNKN.Jyusyo1 = ap.Jyusyo1;
			entity.InputNKN.Jyusyo2 = ap.Jyusyo2;
			entity.InputNKN.YubinBango = ap.YubinBango;
			entity.InputNKN.TelNo = ap.TelNo;
			entity.InputNKN.FAXNo = ap.FAXNo;
			entity.InputNKN.Keisyo = ap.Keisyo;
			entity.InputNKN.MailAddress = ap.MailAddress;
			entity.InputNKN.KaisyuSyubetsu1 = ap.KaisyuSyubetsu1Enum;
			entity.InputNKN.TekiyoCode = ap.TekiyoCode;
			entity.InputNKN.Tekiyo = ap.Tekiyo;
			entity.InputNKN.ProCode = ap.ProCode;
			entity.InputNKN.ProMei = ap.ProMei;
			entity.InputNKN.KozaId = ap.KozaId;
			entity.InputNKN.KozaCode = ap.KozaCode;
			entity.InputNKN.KozaMei = ap.KozaMei;
			entity.InputNKN.SyogoKozaNo = ap.SyogoKozaNo;
			entity.InputNKN.Seikyubi = ap.SeikyubiIntDate;
			entity.InputNKN.Genkin = ap.Genkin;
			entity.InputNKN.Kogite = ap.Kogite;
			entity.InputNKN.Furikomi = ap.Furikomi;
			entity.InputNKN.Tegata = ap.Tegata;
			entity.InputNKN.Sosai = ap.Sosai;
			entity.InputNKN.Nebiki = ap.Nebiki;
			entity.InputNKN.Sonota = ap.Sonota;
			entity.InputNKN.TegataKijitsu = ap.TegataKijitsuIntDate;
			entity.InputNKN.TegataNo = ap.TegataNo;
			entity.InputNKN.FusenComment = ap.FusenCommentEnum;
			entity.InputNKN.FusenString = ap.FusenString;
			entity.InputNKN.TorokuUser = ap.TorokuUser;
			entity.InputNKN.TorokuProgram = ap.TorokuProgram;
			entity.InputNKN.Torokubi = ap.Torokubi;
			entity.InputNKN.KosinUser = ap.KosinUser;
			entity.InputNKN.KosinProgram = ap.KosinProgram;
			entity.InputNKN.Kosinbi = ap.Kosinbi;
			entity.InputNKN.YobiShort1 = ap.YobiShort1;
			entity.InputNKN.YobiShort2 = ap.YobiShort2;
			entity.InputNKN.YobiShort3 = ap.YobiShort3;
			entity.InputNKN.YobiInt1 = ap.YobiInt1;
			entity.InputNKN.YobiInt2 = ap.YobiInt2;
			entity.InputNKN.YobiDecimal1 = ap.YobiDecimal1;
			entity.InputNKN.YobiDecimal2 = ap.YobiDecimal2;
			entity.InputNKN.YobiDecimal3 = ap.YobiDecimal3;
			entity.InputNKN.YobiString1 = ap.YobiString1;
			entity.InputNKN.YobiString2 = ap.YobiString2;
			entity.InputNKN.YobiString3 = ap.YobiString3;
			entity.InputNKN.SyoninFlag = ap.SyoninFlagEnum;
			entity.InputNKN.SyoninUser = ap.SyoninUser;
			entity.InputNKN.Syoninbi = ap.SyoninbiIntDate;
			entity.UpdateLastDenpyoNo = ap.UpdateLastDenpyoNo;
			entity.InputNKN.Densai = ap.Densai;
			entity.InputNKN.ShiharaiKijitsu = ap.ShiharaiKijitsuIntDate;
			entity.InputNKN.KirokuBango = ap.KirokuNo;
			// Unlike the other direction, the version is taken from ap, so an entity produced by
			// CopyToAPEntity comes back with 300.
			entity.BEVersion = ap.BEVersion;

			return entity;
		}

		/// <summary>
		/// 検索条件エンティティの生成。
		/// </summary>
		protected override BEInputCondition CreateCondition(NameValueCollection query)
		{
			// Starts from the base condition and adds at most four filters from the query string.
			// A key that is absent from the query leaves the base value untouched.
			BEInputCondition be = base.CreateCondition(query);

			string objectName;

			objectName = "Id";
			if (query[objectName] != null)
			{
				// Zero or negative ids are ignored, so Id=0 or Id=-5 adds no filter.
				int value = GetInt(query, objectName, "入金ヘッダーID");
				if (value > 0)
				{
					be.Id = value;
				}
			}

			// The query key Nyukinbi fills DenpyoHizuke on the condition, not a member of the same
			// name.
			objectName = "Nyukinbi";
			if (query[objectName] != null)
			{
				IntDate value = GetIntDate(query, objectName, "入金日");
				// IntDate.Empty returned from GetIntDate counts as no filter.
				if (value != IntDate.Empty)
				{
					be.DenpyoHizuke = value;
				}
			}

			objectName = "DenpyoNo";
			if (query[objectName] != null)
			{
				// As with Id, only a positive DenpyoNo is applied.
				int value = GetInt(query, objectName, "伝票No");
				if (value > 0)
				{
					be.DenpyoNo = value;
				}
			}

			// TokuisakiCode is stored as TorihikisakiCode. A null or empty string adds nothing.
			objectName = "TokuisakiCode";
			if (query[objectName] != null)
			{
				string value = GetString(query, objectName);
				if (!string.IsNullOrEmpty(value))
				{
					be.TorihikisakiCode = value;
				}
			}

			// 注）入力順のみ対応
			be.OrderType = BEInputCondition.SearchOrderType.EntryOrder;
			// The order is set after the filters and ignores any query value, so every condition
			// built here gets EntryOrder with Direction true.
			be.Direction = true;

			return be;
		}

		/// <summary>
		/// COM（n-TYPE）エンティティに条件登録。
		/// </summary>
		protected override BEInputCondition CopyToPelrinixCondition(BEInputCondition be, BEInputNKNCondition ap)
		{
			// Each block below copies a filter only when its operator is not None; otherwise the
			// base condition's value stays. Filters with Single, Collection and Operator members
			// copy all three together, so the operator always travels with its values.
			BEInputCondition condition = base.CopyToPelrinixCondition(be, ap);

			if (ap.IdCondition.Operator != WhereQueryOperator.None)
			{
				condition.Id = ap.IdCondition.Single;
				condition.IdCollection = ap.IdCondition.Collection;
				condition.IdOperator = ap.IdCondition.Operator;
			}

			// NyukinbiCondition maps to DenpyoHizuke, matching the query mapping in
			// CreateCondition.
			if (ap.NyukinbiCondition.Operator != WhereQueryOperator.None)
			{
				condition.DenpyoHizuke = ap.NyukinbiCondition.Single;
				condition.DenpyoHizukeCollection = ap.NyukinbiCondition.Collection;
				condition.DenpyoHizukeOperator = ap.NyukinbiCondition.Operator;
			}

			if (ap.DenpyoNoCondition.Operator != WhereQueryOperator.None)
			{
				condition.DenpyoNo = ap.DenpyoNoCondition.Single;
				condition.DenpyoNoCollection = ap.DenpyoNoCondition.Collection;
				condition.DenpyoNoOperator = ap.DenpyoNoCondition.Operator;
			}

			// TokuisakiCodeCondition fills the Torihikisaki members, as the query path does.
			if (ap.TokuisakiCodeCondition.Operator != WhereQueryOperator.None)
			{
				condition.TorihikisakiCode = ap.TokuisakiCodeCondition.Single;
				condition.TorihikisakiCodeCollection = ap.TokuisakiCodeCondition.Collection;
				condition.TorihikisakiCodeOperator = ap.TokuisakiCodeCondition.Operator;
			}

			// Name text goes to TorihikisakiMei1 only. A null or empty string means no filter.
			if (!string.IsNullOrEmpty(ap.TokuisakiMei))
			{
				condition.TorihikisakiMei1 = ap.TokuisakiMei;
			}

			if (!string.IsNullOrEmpty(ap.TokuisakiHojinBango))
			{
				condition.TorihikisakiHojinBango = ap.TokuisakiHojinBango;
			}

			if (ap.ProCodeCondition.Operator != WhereQueryOperator.None)
			{
				condition.ProCode = ap.ProCodeCondition.Single;
				condition.ProCodeCollection = ap.ProCodeCondition.Collection;
				condition.ProCodeOperator = ap.ProCodeCondition.Operator;
			}

			if (!string.IsNullOrEmpty(ap.ProMei))
			{
				condition.ProMei = ap.ProMei;
			}

			if (ap.TekiyoCodeCondition.Operator != WhereQueryOperator.None)
			{
				condition.TekiyoCode = ap.TekiyoCodeCondition.Single;
				condition.TekiyoCodeCollection = ap.TekiyoCodeCondition.Collection;
				condition.TekiyoCodeOperator = ap.TekiyoCodeCondition.Operator;
			}

			if (!string.IsNullOrEmpty(ap.Tekiyo))
			{
				condition.Tekiyo = ap.Tekiyo;
			}

			// For the fusen and Syonin flags only the value is copied; the operator is tested but
			// not carried over.
			if (ap.FusenCommentFlagOperator != WhereQueryOperator.None)
			{
				condition.FusenCommentFlag = ap.FusenCommentFlagEnum;
			}

			if (ap.SyoninFlagOperator != WhereQueryOperator.None)
			{
				condition.SyoninFlag = ap.SyoninFlagEnum;
			}

			// KosinUser and KosinbiCondition fill the Nyuryoku members of the condition. For the
			// user, the operator is copied along with the value.
			if (ap.KosinUserOperator != WhereQueryOperator.None)
			{
				condition.NyuryokuUser = ap.KosinUser;
				condition.NyuryokuUserOperator = ap.KosinUserOperator;
			}

			if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
			{
				condition.NyuryokuHizuke = ap.KosinbiCondition.Single;
				condition.NyuryokuHizukeCollection = ap.KosinbiCondition.Collection;
				condition.NyuryokuHizukeOperator = ap.KosinbiCondition.Operator;
			}

			// OrderType is always taken from ap. Direction is copied only for EntryOrder, so any
			// other order keeps whatever Direction the base set.
			condition.OrderType = ap.OrderTypeEnum;
			if (condition.OrderType == BEInputCondition.SearchOrderType.EntryOrder)
			{
				condition.Direction = ap.Direction;
			}

			if (ap.SyogoKozaNoCondition.Operator != WhereQueryOperator.None)
			{
				condition.SyogoKozaNo = ap.SyogoKozaNoCondition.Single;
				condition.SyogoKozaNoCollection = ap.SyogoKozaNoCondition.Collection;
				condition.SyogoKozaNoOperator = ap.SyogoKozaNoCondition.Operator;
			}

			// The five TokuisakiKubun conditions map one to one onto Kubun1Code through
			// Kubun5Code.
			if (ap.TokuisakiKubun1Condition.Operator != WhereQueryOperator.None)
			{
				condition.Kubun1Code = ap.TokuisakiKubun1Condition.Single;
				condition.Kubun1CodeCollection = ap.TokuisakiKubun1Condition.Collection;
				condition.Kubun1CodeOperator = ap.TokuisakiKubun1Condition.Operator;
			}

			if (ap.TokuisakiKubun2Condition.Operator != WhereQueryOperator.None)
			{
				condition.Kubun2Code = ap.TokuisakiKubun2Condition.Single;
				condition.Kubun2CodeCollection = ap.TokuisakiKubun2Condition.Collection;
				condition.Kubun2CodeOperator = ap.TokuisakiKubun2Condition.Operator;
			}

			if (ap.TokuisakiKubun3Condition.Operator != WhereQueryOperator.None)
			{
				condition.Kubun3Code = ap.TokuisakiKubun3Condition.Single;
				condition.Kubun3CodeCollection = ap.TokuisakiKubun3Condition.Collection;
				condition.Kubun3CodeOperator = ap.TokuisakiKubun3Condition.Operator;
			}

			if (ap.TokuisakiKubun4Condition.Operator != WhereQueryOperator.None)
			{
				condition.Kubun4Code = ap.TokuisakiKubun4Condition.Single;
				condition.Kubun4CodeCollection = ap.TokuisakiKubun4Condition.Collection;
				condition.Kubun4CodeOperator = ap.TokuisakiKubun4Condition.Operator;
			}

			if (ap.TokuisakiKubun5Condition.Operator != WhereQueryOperator.None)
			{
				condition.Kubun5Code = ap.TokuisakiKubun5Condition.Single;
				condition.Kubun5CodeCollection = ap.TokuisakiKubun5Condition.Collection;
				condition.Kubun5CodeOperator = ap.TokuisakiKubun5Condition.Operator;
			}

			if (ap.KozaCodeCondition.Operator != WhereQueryOperator.None)
			{
				condition.KozaCode = ap.KozaCodeCondition.Single;
				condition.KozaCodeCollection = ap.KozaCodeCondition.Collection;
				condition.KozaCodeOperator = ap.KozaCodeCondition.Operator;
			}

			// SeikyubiCondition fills DenpyoHizuke2, and KingakuGokeiCondition below fills
			// GokeiKingaku.
			if (ap.SeikyubiCondition.Operator != WhereQueryOperator.None)
			{
				condition.DenpyoHizuke2 = ap.SeikyubiCondition.Single;
				condition.DenpyoHizuke2Collection = ap.SeikyubiCondition.Collection;
				condition.DenpyoHizuke2Operator = ap.SeikyubiCondition.Operator;
			}

			// Syubetsu copies its value and its operator, unlike the two flag filters above.
			if (ap.SyubetsuOperator != WhereQueryOperator.None)
			{
				condition.Syubetsu = ap.SyubetsuEnum;
				condition.SyubetsuOperator = ap.SyubetsuOperator;
			}

			if (ap.KingakuGokeiCondition.Operator != WhereQueryOperator.None)
			{
				condition.GokeiKingaku = ap.KingakuGokeiCondition.Single;
				condition.GokeiKingakuCollection = ap.KingakuGokeiCondition.Collection;
				condition.GokeiKingakuOperator = ap.KingakuGokeiCondition.Operator;
			}

			if (ap.TegataKijitsuCondition.Operator != WhereQueryOperator.None)
			{
				condition.TegataKijitsu = ap.TegataKijitsuCondition.Single;
				condition.TegataKijitsuCollection = ap.TegataKijitsuCondition.Collection;
				condition.TegataKijitsuOperator = ap.TegataKijitsuCondition.Operator;
			}

			if (ap.TegataNoCondition.Operator != WhereQueryOperator.None)
			{
				condition.TegataNo = ap.TegataNoCondition.Single;
				condition.TegataNoCollection = ap.TegataNoCondition.Collection;
				condition.TegataNoOperator = ap.TegataNoCondition.Operator;
			}

			if (ap.ShiharaiKijitsuCondition.Operator != WhereQueryOperator.None)
			{
				condition.ShiharaiKijitsu = ap.ShiharaiKijitsuCondition.Single;
				condition.ShiharaiKijitsuCollection = ap.ShiharaiKijitsuCondition.Collection;
				condition.ShiharaiKijitsuOperator = ap.ShiharaiKijitsuCondition.Operator;
			}

			// KirokuNo becomes KirokuBango, as in the entity copies. An empty value adds no
			// filter.
			if (!string.IsNullOrEmpty(ap.KirokuNo))
			{
				condition.KirokuBango = ap.KirokuNo;
			}

			return condition;
		}

		/// <summary>
		/// 仕掛ロック。
		/// </summary>
		protected override IntegratedResult LockCore(List<BEInputNKNBase> targetList, NameValueCollection query)
		{
			// 存在チェック区分。
			bool isExit = GetExistCheck(query);

			// BusinessEntity版の要求実行。
			BILockResult<BEInputNKNBase> biLockResult = CPH6100Factory.Create().BatchLockIntegration(this.CallerId, targetList, isExit);

			// ロック情報以外は必要ないため、ロック結果List以外にエンティティをセットしない。
			BILockInputNKNResult result = new BILockInputNKNResult();

			// 結果を格納。
			if (biLockResult.Status == BusinessStatus.Success)
			{
				// ロックを掛けた対象のIDををセット。
				result.ArrayOfBELock.AddRange(biLockResult.BELockList);

				// 排他で取得したデータをセット。
				result.ArrayOfBEInputNKN.AddRange(this.CopyToAPEntity(biLockResult.EntityList));
			}

			// 結果を作る。
			IntegratedResult integratedResult = new IntegratedResult();

			// 結果をシリアライズ。

			if (biLockResult.Status == BusinessStatus.Success)
			{
				// The result holding the locks and the copied entities is serialized into
				// BusinessValue, and only on success.
				integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(result);
			}
			else
			{
				// On failure no BusinessValue is set. FromBusinessResult takes its data from
				// biLockResult, and the empty BILockInputNKNResult built above goes unused.
				integratedResult.FromBusinessResult(biLockResult);
			}

			return integratedResult;
		}

		/// <summary>
		/// 付箋更新。
		/// </summary>
		protected override BEIntegrationResultList<BEFusen> FusenUpdateCore(List<BEFusen> beList, NameValueCollection query)
		{
			// Fusen updates use the same Whole versus Individual switch as the other write
			// methods, but work on a list of BEFusen instead of NKN entities.
			if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
			{
				return CPH6100Factory.Create().BatchModifyFusenIntegrationWholeTransaction(CallerId, beList);
			}
			else
			{
				return CPH6100Factory.Create().BatchModifyFusenIntegration(CallerId, beList);
			}
		}

		#endregion
	}
}
