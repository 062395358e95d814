/*
 * Bridges the business-side BEInputFRI records and their API-side KI counterparts by overriding
 * the PelrinixAccessor base. Find, create, modify, erase and lock each get a new client from
 * CPSF100Factory.Create() and pass CallerId to it; the write operations choose between two batch
 * calls according to the transaction scope in the query. The copy methods map the InputFRIH header
 * and each InputFRIDList detail field by field in both directions, pairing plain business
 * properties with Enum- or IntDate-suffixed API ones. CreateCondition builds a BEInputCondition
 * from query-string values, while CopyToPelrinixCondition fills it from an API condition object,
 * and LockCore wraps a batch lock into an XML-serialized result.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Serialization;
using TORMETO;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.Integration;
using KI = TORMETO.Pelrinix.Integration;
using TORMETO.Pelrinix.Tools;
using BE = TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// The four type arguments pair the business entity and condition (BE) with the API entity and
    /// condition (KI); the overrides below use exactly these types, so changing one of them means
    /// changing the matching signatures too.
    /// </summary>
    internal sealed class IntegrateFri : PelrinixAccessor<BE.BEInputFRI, KI.BEInputFRI, BE.BEInputCondition, KI.BEInputFRICondition>
    { // UP CLASS
        protected override string ProgramId { get { return "PA_FRI"; } }
        protected override string SymbolName { get { return "BCSF1"; } }
		protected override string LockTableName { get { return "FRIH"; } }
		protected override bool SupportInvoke { get { return true; } }
		protected override bool SupportInvoke_Lock { get { return true; } }
		
		/// <summary>
		/// The lock key has a single part, taken from the TargetId of the lock entry.
		/// </summary>
		protected override TORMETO.BaseFramework.MultipleKey GetMultipleKey(BE.BELock entity)
        {
            return new TORMETO.BaseFramework.MultipleKey(entity.TargetId);
        }
		
        public IntegrateFri(string entityPath, string callerId) : base(entityPath, callerId) { }

        #region 検索

        /// <summary>
        /// When a condition is given, two flags on that same object are forced before the search,
        /// overriding whatever the caller set: IsWithHistory becomes Off and IsWithSuryoHasu
        /// becomes On. A null condition goes to the client unchanged.
        /// </summary>
        protected override BusinessEntityResult<List<BE.BEInputFRI>> FindCore(BE.BEInputCondition beCondition)
		{
    		if (beCondition != null)
			{
				//履歴はつけない
				beCondition.IsWithHistory = OnOffType.Off;
				//小数付き歯数を取ってくる
				beCondition.IsWithSuryoHasu = OnOffType.On;
			}
		    
			// The client's result goes back to the base as is; no mapping happens at this point.
			return CPSF100Factory.Create().FindIntegration(CallerId, beCondition);
		}
		
		#endregion
		
		#region Createセグメント
			
		protected override BEIntegrationResultList<BE.BEInputFRI> CreateCore(string entity, List<BE.BEInputFRI> targetList, System.Collections.Specialized.NameValueCollection query)
		{				
			// <parameter name="TransactionScope">create 実行に使うトランザクションスコープを以下のいずれかから選択できます。
			//          OneRecord:   一つ一つのデータに対して1つのトランザクションを開始します。
			//                       いくつかのデータが失敗してもその他のデータは正常に保存できます。
			//          WholeData:   指定した全てのデータに対して一つのトランザクションを開始します。
			//                       一つでもデータが失敗した場合はすべてのデータが保存されません。</parameter>
			UriTransactionScope transactionScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
			// Parsing falls back to Individual when the query does not set a scope. Only Whole
			// selects the all-in-one-transaction call; every other value, Individual included,
			// takes the default branch.
			switch ( transactionScope )
			{
				case UriTransactionScope.Whole:
				    return CPSF100Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList);
				
				default:
					return CPSF100Factory.Create().BatchCreateIntegration(CallerId, targetList);
			}
		}
		
		#endregion // Createセグメント

		#region Updateセグメント
		
		protected override BEIntegrationResultList<BE.BEInputFRI> ModifyCore(string entity, List<BE.BEInputFRI> targetList, NameValueCollection query)
		{
			// <parameter name="TransactionScope">update 実行に使うトランザクションスコープを以下のいずれかから選択できます。
			//          OneRecord:   一つ一つのデータに対して1つのトランザクションを開始します。
			//                       いくつかのデータが失敗してもその他のデータは正常に保存できます。
			//          WholeData:   指定した全てのデータに対して一つのトランザクションを開始します。
			//                       一つでもデータが失敗した場合はすべてのデータが保存されません。</parameter>
			UriTransactionScope transactionScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
			// Modify uses the same scope rule as create: Whole selects the single-transaction
			// call, and anything else selects the per-record call.
			switch ( transactionScope )
			{
				case UriTransactionScope.Whole:
				    return CPSF100Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList);
				
				default:
				    return CPSF100Factory.Create().BatchModifyIntegration(CallerId, targetList);
			}
		}
		
		#endregion // Updateセグメント

		#region Eraseセグメント
		
		protected override BEResultListForIntegrationErasure EraseCore(string entity, List<BE.BEInputFRI> targetList, NameValueCollection query)
		{
			// <parameter name="TransactionScope">erase 実行に使うトランザクションスコープを以下のいずれかから選択できます。
			//          OneRecord:   一つ一つのデータに対して1つのトランザクションを開始します。
			//                       いくつかのデータが失敗してもその他のデータは正常に保存できます。
			//          WholeData:   指定した全てのデータに対して一つのトランザクションを開始します。
			//                       一つでもデータが失敗した場合はすべてのデータが保存されません。</parameter>
			UriTransactionScope transactionScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
			// Erase follows the same rule, but its result is a BEResultListForIntegrationErasure
			// rather than an entity result list.
			switch ( transactionScope )
			{
				case UriTransactionScope.Whole:
				    return CPSF100Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
				
				default:
				   return CPSF100Factory.Create().BatchEraseIntegration(CallerId, targetList);
			}	
		}
		
		#endregion // Eraseセグメント

		#region コピーメソッド
		/// <summary>KONISHIKIのBEからAPIのBEにコピーを行います。</summary>
		protected override KI.BEInputFRI CopyToAPEntity(BE.BEInputFRI be, KI.BEInputFRI ap)
		{
		    // 基底クラスのコピーメソッドで出来ることはベースにまかせます。
		    KI.BEInputFRI api = base.CopyToAPEntity(be, ap);

		    #region ここから下は、ビジネスモデル固有のコピー
		    // API元クラスにないプロパティを除いて、コピーします。
		    api.StateEnum = be.State;

		    // UpdateLastDenpyoNo belongs to the entity itself, not to the header, and
		    // CopyToPelrinixEntity maps it back in the same way.
		    api.UpdateLastDenpyoNo = be.UpdateLastDenpyoNo;//add 2010/07/23 <grp/tc その他（動作確認）の製品検査結果に対応する>
		    
		    // プロパティ オブジェクトのコピー
		    api.InputFRIH.Id = be.InputFRIH.Id;
		    // API dates carry an IntDate suffix while the business side uses the bare name.
		    // Furikaebi, Syoninbi and the detail LotYukoKigen follow this rule, whereas Torokubi
		    // and Kosinbi keep the same name on both sides.
		    api.InputFRIH.FurikaebiIntDate = be.InputFRIH.Furikaebi;
		    api.InputFRIH.DenpyoNo = be.InputFRIH.DenpyoNo;
		    api.InputFRIH.SyukaSokoCode = be.InputFRIH.SyukaSokoCode;
		    api.InputFRIH.SyukaSokoMei = be.InputFRIH.SyukaSokoMei;
		    api.InputFRIH.NyukaSokoCode = be.InputFRIH.NyukaSokoCode;
		    api.InputFRIH.NyukaSokoMei = be.InputFRIH.NyukaSokoMei;
		    api.InputFRIH.TorokuUser = be.InputFRIH.TorokuUser;
		    api.InputFRIH.TorokuProgram = be.InputFRIH.TorokuProgram;
		    api.InputFRIH.Torokubi = be.InputFRIH.Torokubi;
		    api.InputFRIH.KosinUser = be.InputFRIH.KosinUser;
		    api.InputFRIH.KosinProgram = be.InputFRIH.KosinProgram;
		    api.InputFRIH.Kosinbi = be.InputFRIH.Kosinbi;
		    api.InputFRIH.YobiShort1 = be.InputFRIH.YobiShort1;
		    api.InputFRIH.YobiDecimal1 = be.InputFRIH.YobiDecimal1;
		    api.InputFRIH.YobiString1 = be.InputFRIH.YobiString1;
		    api.InputFRIH.YobiString2 = be.InputFRIH.YobiString2;
		    api.InputFRIH.YobiString3 = be.InputFRIH.YobiString3;

		    // SyoninFlag likewise becomes SyoninFlagEnum on the API side.
		    api.InputFRIH.SyoninFlagEnum = be.InputFRIH.SyoninFlag;
		    api.InputFRIH.SyoninUser = be.InputFRIH.SyoninUser;
		    api.InputFRIH.SyoninbiIntDate = be.InputFRIH.Syoninbi;
		    
		    // プロパティ 配列はループ
		    // プロパティ オブジェクトのコピー
		    be.InputFRIDList.ForEach(delegate(BE.BEInputFRID frid)
		    {
		        // Each business detail becomes a new API detail, appended in source order after
		        // whatever the base copy left in the list; an empty source list adds nothing.
		        KI.BEInputFRID apFrid = new KI.BEInputFRID();  
		        apFrid.HeaderId = frid.HeaderId;
		        apFrid.Sequence = frid.Sequence;
		        apFrid.Edaban = frid.Edaban;
		        apFrid.SyohinCode = frid.SyohinCode;
		        apFrid.TankaKetaEnum = frid.TankaKeta;
		        apFrid.SuryoKetaEnum = frid.SuryoKeta;
		        apFrid.SyohinMei = frid.SyohinMei;
		        apFrid.SyohinMei2 = frid.SyohinMei2;
		        apFrid.KikakuKataban = frid.KikakuKataban;
		        apFrid.Color = frid.Color;
		        apFrid.Size = frid.Size;
		        apFrid.Irisu = frid.Irisu;
		        apFrid.Hakosu = frid.Hakosu;
		        apFrid.Suryo = frid.Suryo;
		        apFrid.Tani = frid.Tani;
		        apFrid.Tanka = frid.Tanka;
		        apFrid.Kingaku = frid.Kingaku;
		        apFrid.Biko = frid.Biko;
		        apFrid.YobiShort1 = frid.YobiShort1;
		        apFrid.YobiInt1 = frid.YobiInt1;
		        apFrid.YobiDecimal1 = frid.YobiDecimal1;
		        apFrid.YobiString1 = frid.YobiString1;
		        apFrid.YobiString2 = frid.YobiString2;
		        apFrid.YobiString3 = frid.YobiString3;

		        // All four Keta fields (TankaKeta, SuryoKeta, IrisuKeta, HakosuKeta) map onto
		        // Enum-suffixed API properties, and so does SuryoHasu.
		        apFrid.IrisuKetaEnum = frid.IrisuKeta; // add 2009/02/10
		        apFrid.HakosuKetaEnum = frid.HakosuKeta; // add 2009/02/13		        

				apFrid.SuryoHasuEnum = frid.SuryoHasu; // 小数テーブル 2009/02/22

				//add 2010/07/23 <grp/tc その他（動作確認）の製品検査結果に対応する>
				apFrid.LotId = frid.LotId;
				apFrid.LotNo = frid.LotNo;
				apFrid.LotYukoKigenIntDate = frid.LotYukoKigen;
				//add end <grp/tc その他（動作確認）の製品検査結果に対応する>

		        api.InputFRIDList.Add(apFrid);
		    });
			//add 2011/08/15 データ定義書変更#148088に対応
			api.BEVersion = 4; 
	        #endregion

		    // BEVersion on the API entity is set to the fixed value 4, whatever the business
		    // entity holds. The reverse copy takes the API value as given, so the two directions
		    // treat this field differently.
		    return api;
		}

		/// <summary>APIのBEからKONISHIKIのBEにコピーを行います。</summary>
		protected override BE.BEInputFRI CopyToPelrinixEntity(KI.BEInputFRI ap, BE.BEInputFRI be)
		{
            // 基底クラスのコピーメソッドで出来ることはベースにまかせます。
		    BE.BEInputFRI ret = base.CopyToPelrinixEntity(ap, be);

		    #region ここから下は、ビジネスモデル固有のコピー
    		// 本体クラスにないプロパティを除いて、コピーします。
		    ret.State = ap.StateEnum;

		    // This mirrors CopyToAPEntity: every header and detail field copied there is copied
		    // back here with the property names swapped, and only BEVersion differs.
		    ret.UpdateLastDenpyoNo = ap.UpdateLastDenpyoNo;//add 2010/07/23 <grp/tc その他（動作確認）の製品検査結果に対応する>
		    
		    // プロパティ オブジェクトのコピー
		    ret.InputFRIH.Id = ap.InputFRIH.Id;
		    ret.InputFRIH.Furikaebi = ap.InputFRIH.FurikaebiIntDate;
		    ret.InputFRIH.DenpyoNo = ap.InputFRIH.DenpyoNo;
		    ret.InputFRIH.SyukaSokoCode = ap.InputFRIH.SyukaSokoCode;
		    ret.InputFRIH.SyukaSokoMei = ap.InputFRIH.SyukaSokoMei;
		    ret.InputFRIH.NyukaSokoCode = ap.InputFRIH.NyukaSokoCode;
		    ret.InputFRIH.NyukaSokoMei = ap.InputFRIH.NyukaSokoMei;
		    ret.InputFRIH.TorokuUser = ap.InputFRIH.TorokuUser;
		    ret.InputFRIH.TorokuProgram = ap.InputFRIH.TorokuProgram;
		    ret.InputFRIH.Torokubi = ap.InputFRIH.Torokubi;
		    ret.InputFRIH.KosinUser = ap.InputFRIH.KosinUser;
		    ret.InputFRIH.KosinProgram = ap.InputFRIH.KosinProgram;
		    ret.InputFRIH.Kosinbi = ap.InputFRIH.Kosinbi;
		    ret.InputFRIH.YobiShort1 = ap.InputFRIH.YobiShort1;
		    ret.InputFRIH.YobiDecimal1 = ap.InputFRIH.YobiDecimal1;
		    ret.InputFRIH.YobiString1 = ap.InputFRIH.YobiString1;
		    ret.InputFRIH.YobiString2 = ap.InputFRIH.YobiString2;
		    ret.InputFRIH.YobiString3 = ap.InputFRIH.YobiString3;

		    ret.InputFRIH.SyoninFlag = ap.InputFRIH.SyoninFlagEnum;
		    ret.InputFRIH.SyoninUser = ap.InputFRIH.SyoninUser;
		    ret.InputFRIH.Syoninbi = ap.InputFRIH.SyoninbiIntDate;
 		
		    // プロパティ 配列はループ
		    // プロパティ オブジェクトのコピー
		    ap.InputFRIDList.ForEach(delegate(KI.BEInputFRID frid)
		    {
		        // Details are rebuilt as new business objects, and HeaderId and Sequence come from
		        // the API detail, not from ret.InputFRIH.Id.
		        BE.BEInputFRID pelrinixFrid = new BE.BEInputFRID();  
		        pelrinixFrid.HeaderId = frid.HeaderId;
		        pelrinixFrid.Sequence = frid.Sequence;
		        pelrinixFrid.Edaban = frid.Edaban;
		        pelrinixFrid.SyohinCode = frid.SyohinCode;
		        pelrinixFrid.TankaKeta = frid.TankaKetaEnum;
		        pelrinixFrid.SuryoKeta = frid.SuryoKetaEnum;
		        pelrinixFrid.SyohinMei = frid.SyohinMei;
		        pelrinixFrid.SyohinMei2 = frid.SyohinMei2;
		        pelrinixFrid.KikakuKataban = frid.KikakuKataban;
		        pelrinixFrid.Color = frid.Color;
		        pelrinixFrid.Size = frid.Size;
		        pelrinixFrid.Irisu = frid.Irisu;
		        pelrinixFrid.Hakosu = frid.Hakosu;
		        pelrinixFrid.Suryo = frid.Suryo;
		        pelrinixFrid.Tani = frid.Tani;
		        pelrinixFrid.Tanka = frid.Tanka;
		        pelrinixFrid.Kingaku = frid.Kingaku;
		        pelrinixFrid.Biko = frid.Biko;
		        pelrinixFrid.YobiShort1 = frid.YobiShort1;
		        pelrinixFrid.YobiInt1 = frid.YobiInt1;
		        pelrinixFrid.YobiDecimal1 = frid.YobiDecimal1;
		        pelrinixFrid.YobiString1 = frid.YobiString1;
		        pelrinixFrid.YobiString2 = frid.YobiString2;
		        pelrinixFrid.YobiString3 = frid.YobiString3;

		        pelrinixFrid.IrisuKeta = frid.IrisuKetaEnum; // add 2009/02/10
		        pelrinixFrid.HakosuKeta = frid.HakosuKetaEnum; // add 2009/02/13

				pelrinixFrid.SuryoHasu = frid.SuryoHasuEnum;

				//add 2010/07/23 <grp/tc その他（動作確認）の製品検査結果に対応する>
				pelrinixFrid.LotId = frid.LotId;
				pelrinixFrid.LotNo = frid.LotNo;
				pelrinixFrid.LotYukoKigen = frid.LotYukoKigenIntDate;
				//add end <grp/tc その他（動作確認）の製品検査結果に対応する>

		        ret.InputFRIDList.Add(pelrinixFrid);
		    });
			//add 2011/08/15 データ定義書変更#148088に対応
			ret.BEVersion = ap.BEVersion; 
            #endregion

		    // ret.BEVersion keeps whatever version the caller sent, so an entity that went out
		    // through CopyToAPEntity comes back with 4.
		    return ret;
		}
		
		#endregion
		
        #region Conditionのコピー

		/// <summary>
		/// 照会条件オブジェクトを作成します。
		/// </summary>
		protected override BE.BEInputCondition CreateCondition(NameValueCollection query)
		{
			// 基底クラスのメソッドで作成した照会条件オブジェクトに対して固有の部分を作成して返す
			BE.BEInputCondition pelrinixCondition = base.CreateCondition(query);

			// 振替ヘッダーID
			if (query[IntegrateKey.Id] != null)
			{
				// GetInt runs only when the key is present, and a result of zero or less is
				// dropped. For example, Id=15 sets Id to 15, while Id=0 leaves the base
				// condition's Id as it was.
				int id = PelrinixAccessorCore.GetInt(query, IntegrateKey.Id, "振替ヘッダーID");
				if (id > 0)
				{
					pelrinixCondition.Id = id;
				}
			}

			// 振替日
			if (query[IntegrateKey.Furikaebi] != null)
			{
				// The value goes into the condition's DenpyoHizuke field, since the condition has
				// no field named Furikaebi; IntDate.Empty is ignored.
				IntDate intDate = PelrinixAccessorCore.GetIntDate(query, IntegrateKey.Furikaebi, "振替日");
				if (intDate != IntDate.Empty)
				{
					pelrinixCondition.DenpyoHizuke = intDate;
				}	
			}

			// 伝票No
			if (query[IntegrateKey.DenpyoNo] != null)
			{
				// The same rule applies as for Id: only a positive DenpyoNo is applied to the
				// condition.
				int DenpyoNo = PelrinixAccessorCore.GetInt(query, IntegrateKey.DenpyoNo, "伝票No");
				if (DenpyoNo > 0)
				{
					pelrinixCondition.DenpyoNo = DenpyoNo;
				}
			}
		    
			// 照会時のソート条件
			pelrinixCondition.OrderType = BE.BEInputCondition.SearchOrderType.InputDate;
			// サーバの既定値が降順のため、降順を采用
			pelrinixCondition.Direction = true;
		        
			// Every condition built here sorts by InputDate with Direction true, whatever the
			// query holds; only CopyToPelrinixCondition takes OrderType and Direction from the
			// caller.
			return pelrinixCondition;
		}

		/// <summary>API側のBEInputFRIConditionを本体側のBEInputConditionにコピーを行います。</summary>
		protected override BE.BEInputCondition CopyToPelrinixCondition(BE.BEInputCondition be, KI.BEInputFRICondition ap)
		{
            // 基底クラスのコピーメソッドで出来ることはベースにまかせます。
		    BE.BEInputCondition ret = base.CopyToPelrinixCondition(be, ap);

		    // ここから下は、条件オブジェクト固有のコピー

		    // ID
		    if (ap.IdCondition.Operator != WhereQueryOperator.None)
			{
				// A where-condition is copied only when its Operator is not None, and then Single,
				// Collection and Operator move together as a set. A None operator keeps the base
				// copy's values.
				ret.Id = ap.IdCondition.Single;
				ret.IdCollection = ap.IdCondition.Collection;
				ret.IdOperator = ap.IdCondition.Operator;
			}

		    // 出荷倉庫コード
		    if (ap.SyukaSokoCodeCondition.Operator != WhereQueryOperator.None)
			{
				ret.SyukaSokoCode = ap.SyukaSokoCodeCondition.Single;
				ret.SyukaSokoCodeCollection = ap.SyukaSokoCodeCondition.Collection;
				ret.SyukaSokoCodeOperator = ap.SyukaSokoCodeCondition.Operator;
			}

		    // 入荷倉庫コード
		    if (ap.NyukaSokoCodeCondition.Operator != WhereQueryOperator.None)
			{
				ret.NyukaSokoCode = ap.NyukaSokoCodeCondition.Single;
				ret.NyukaSokoCodeCollection = ap.NyukaSokoCodeCondition.Collection;
				ret.NyukaSokoCodeOperator = ap.NyukaSokoCodeCondition.Operator;
			}

		    // 振替日
		    if (ap.FurikaebiCondition.Operator != WhereQueryOperator.None)
			{
				// The API Furikaebi condition lands in DenpyoHizuke, the same field
				// CreateCondition uses for it.
				ret.DenpyoHizuke = ap.FurikaebiCondition.Single;
				ret.DenpyoHizukeCollection = ap.FurikaebiCondition.Collection;
				ret.DenpyoHizukeOperator = ap.FurikaebiCondition.Operator;
			}
		    
		    // 伝票No
		    if (ap.DenpyoNoCondition.Operator != WhereQueryOperator.None)
			{
				ret.DenpyoNo = ap.DenpyoNoCondition.Single;
				ret.DenpyoNoCollection = ap.DenpyoNoCondition.Collection;
				ret.DenpyoNoOperator = ap.DenpyoNoCondition.Operator;
			}
		    
		    // 商品コード
		    if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
			{
				ret.SyohinCode = ap.SyohinCodeCondition.Single;
				ret.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
				ret.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
			}
		    
		    // Text filters are copied only when non-empty, so null and an empty string both keep
		    // the base value.
		    if(!String.IsNullOrEmpty(ap.SyohinMei))
			{
				ret.SyohinMei = ap.SyohinMei;
			}
		    
		    if(!String.IsNullOrEmpty(ap.SyohinMei2))
			{
				ret.SyohinMei2 = ap.SyohinMei2;
			}
		    
		    if(!String.IsNullOrEmpty(ap.KikakuKataban))
			{
				ret.KikakuKataban = ap.KikakuKataban;
			}
		    
		    if(!String.IsNullOrEmpty(ap.Color))
			{
				ret.Color = ap.Color;
			}
		    if(!String.IsNullOrEmpty(ap.Size))
			{
				ret.Size = ap.Size;
			}
		    if(!String.IsNullOrEmpty(ap.Biko))
			{
				ret.Biko = ap.Biko;
			}
		    // SyoninFlagOperator gates this step, but only the flag value is copied; no operator
		    // field is set on ret.
		    if(ap.SyoninFlagOperator != WhereQueryOperator.None)
		    {
				ret.SyoninFlag = ap.SyoninFlagEnum;
		    }

		    // 入力者
			if (ap.KosinUserOperator != WhereQueryOperator.None)
			{
				// The API's KosinUser and Kosinbi conditions feed NyuryokuUser and NyuryokuHizuke
				// on the business side.
				ret.NyuryokuUser = ap.KosinUser;
				ret.NyuryokuUserOperator = ap.KosinUserOperator;
			}
		    // 入力日
		    if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
			{
				ret.NyuryokuHizuke = ap.KosinbiCondition.Single;
				ret.NyuryokuHizukeCollection = ap.KosinbiCondition.Collection;
				ret.NyuryokuHizukeOperator = ap.KosinbiCondition.Operator;
			}
		    // OrderType is always overwritten. Direction follows the caller only for InputDate;
		    // for any other order it keeps the value left by the base copy.
		    ret.OrderType = ap.OrderTypeEnum;
		    if(ret.OrderType == BE.BEInputCondition.SearchOrderType.InputDate)
		    {
				ret.Direction = ap.Direction;
		    }
		    
			// 入数
			if (ap.IrisuCondition.Operator != WhereQueryOperator.None)
			{
				// The numeric conditions below (Irisu, Hakosu, Suryo, Tanka, Kingaku) use the same
				// Operator-gated triple copy.
				ret.Irisu = ap.IrisuCondition.Single;
				ret.IrisuCollection = ap.IrisuCondition.Collection;
				ret.IrisuOperator = ap.IrisuCondition.Operator;
			}

			
			// 箱数
			if (ap.HakosuCondition.Operator != WhereQueryOperator.None)
			{
				ret.Hakosu = ap.HakosuCondition.Single;
				ret.HakosuCollection = ap.HakosuCondition.Collection;
				ret.HakosuOperator = ap.HakosuCondition.Operator;
			}

			
			// 数量
			if (ap.SuryoCondition.Operator != WhereQueryOperator.None)
			{
				ret.Suryo = ap.SuryoCondition.Single;
				ret.SuryoCollection = ap.SuryoCondition.Collection;
				ret.SuryoOperator = ap.SuryoCondition.Operator;
			}

			
			// 単価
			if (ap.TankaCondition.Operator != WhereQueryOperator.None)
			{
				ret.Tanka = ap.TankaCondition.Single;
				ret.TankaCollection = ap.TankaCondition.Collection;
				ret.TankaOperator = ap.TankaCondition.Operator;
			}
			
			// 金額
			if (ap.KingakuCondition.Operator != WhereQueryOperator.None)
			{
				ret.Kingaku = ap.KingakuCondition.Single;
				ret.KingakuCollection = ap.KingakuCondition.Collection;
				ret.KingakuOperator = ap.KingakuCondition.Operator;
			}
			//add 2010/07/23 <grp/tc その他（動作確認）の製品検査結果に対応する>
			if (ap.LotNoCondition.Operator != WhereQueryOperator.None)
			{
				// LotNo is filtered with the same Operator-gated pattern as the fields above.
				ret.LotNo = ap.LotNoCondition.Single;
				ret.LotNoCollection = ap.LotNoCondition.Collection;
				ret.LotNoOperator = ap.LotNoCondition.Operator;
			}
			//add end <grp/tc その他（動作確認）の製品検査結果に対応する>
			
            return ret;
        }
		#endregion
		
		
		#region ロックセグメント


		/// <summary>ロックをかけます。</summary>
		protected override IntegratedResult LockCore(List<BE.BEInputFRI> targetList, NameValueCollection query)
		{
			//存在チェック（同じデータに対して、操作するかどうか）をするかどうかのフラグです。
			bool existCheck = GetExistCheck(query);

		    // existCheck is read from the query by GetExistCheck and passed straight into the
		    // batch lock call.
		    BILockResult<BE.BEInputFRI> pelrinixLockInputFRIResult = CPSF100Factory.Create().BatchLockIntegration(CallerId, targetList, existCheck);

		    // The API-side result is filled only on success; on failure it stays empty and nothing
		    // uses it.
		    BILockInputFRIResult apLockInputFRIResult = new BILockInputFRIResult();
		    if (pelrinixLockInputFRIResult.Status == BusinessStatus.Success)
		    {
    		    // BELock をコピー
    		    apLockInputFRIResult.ArrayOfBELock.AddRange(pelrinixLockInputFRIResult.BELockList);

    		    // BEInputFRIをコピー
    		    List<KI.BEInputFRI> apBEInputFRIList = CopyToAPEntity(pelrinixLockInputFRIResult.EntityList);
    		    // The locked entities pass through the base's list overload of CopyToAPEntity
    		    // before they are added.
    		    apLockInputFRIResult.ArrayOfBEInputFRI.AddRange(apBEInputFRIList);
		    }
		    
		    IntegratedResult result = new IntegratedResult();
		    // On Success, BusinessValue holds the XML form of the lock result; any other status is
		    // carried over through FromBusinessResult instead, and BusinessValue is not set.
		    if(pelrinixLockInputFRIResult.Status == BusinessStatus.Success)
		    {
		    	result.BusinessValue = TORMETO.BaseFramework.IntegrationHelper.SerializeToXml(apLockInputFRIResult);
		    }
		    else
		    {
		    	result.FromBusinessResult(pelrinixLockInputFRIResult);
		    }
		    return result;
		}
		#endregion

    } // UP CLASS
}
