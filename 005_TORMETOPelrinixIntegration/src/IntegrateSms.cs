/*
 * Serves product master records to the integration API. It converts between the internal business
 * entity and the API entity that is exchanged as XML, and forwards each operation to a proxy
 * obtained from CPC1300Factory. Find clears the optional name and history flags on the condition.
 * Create, modify and erase read a transaction scope from the query string and choose between an
 * all-or-nothing batch call and a per-record batch call. Lock returns the locked entities
 * serialized to XML on success, or the failure status otherwise. The copy methods overwrite what
 * the base copy produced, field by field, so any new entity field must be added to both
 * directions.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 入力セット: 商品情報アクセサ
	/// </summary>
	sealed class IntegrateSms : PelrinixAccessor<TORMETO.Pelrinix.BusinessEntity.BEMasterSms, BEMasterSms, TORMETO.Pelrinix.BusinessEntity.BEMasterSmsCondition, BEMasterSmsCondition>
	{
		/// <summary>
		/// These fixed values are read by the base accessor. The program ID, symbol name and lock
		/// table name are constants, and both SupportInvoke flags return true, so invoke and
		/// invoke-with-lock are enabled for this entity.
		/// </summary>
		protected override string ProgramId { get { return "PA_SMS"; } }
		protected override string SymbolName { get { return "BCC13"; } }
		protected override string LockTableName { get { return "SMS"; } }
		protected override bool SupportInvoke { get { return true; } }
		protected override bool SupportInvoke_Lock { get { return true; } }
		/// <summary>
		/// The lock key is built from TargetCode alone, so a lock record is matched by that single
		/// code and by no other field.
		/// </summary>
		protected override MultipleKey GetMultipleKey(BELock entity) { return new MultipleKey(entity.TargetCode); }
		/// <summary>
		/// The constructor passes both arguments straight to the base class and keeps no state of
		/// its own; CallerId, used by every proxy call below, comes from the base.
		/// </summary>
		public IntegrateSms(string entityPath, string callerId) : base(entityPath, callerId) { }

		/// <summary>
		/// 検索
		/// </summary>
		protected override BusinessEntityResult<List<TORMETO.Pelrinix.BusinessEntity.BEMasterSms>> FindCore(TORMETO.Pelrinix.BusinessEntity.BEMasterSmsCondition beCondition) {
			// A null condition skips the flag settings and is passed unchanged to FindIntegration,
			// so the proxy decides what an unfiltered search means.
			if (beCondition != null) {
				// 追加情報
				beCondition.IsWithSyohinKubunMei = OnOffType.Off;
				// These flags are set even if the caller asked for them. Only the reserve-item
				// flag is on, so search results carry the Yobi fields that CopyToAPEntity maps,
				// while the other extra name lookups and history are left out.
				beCondition.IsWithHistory = OnOffType.Off;
				beCondition.IsWithSyuShiresakiMei = OnOffType.Off;
				beCondition.IsWithSokoMei = OnOffType.Off;
				beCondition.IsWithYobiKomoku = OnOffType.On;
			}
			// A new proxy is created on each call rather than cached, and the caller ID is sent
			// with every request.
			return CPC1300Factory.Create().FindIntegration(this.CallerId, beCondition);
		}

		/// <summary>
		/// 登録
		/// </summary>
		protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterSms> CreateCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterSms> targetList, NameValueCollection query) {
			// Individual is the default passed to ParseTransactionScope. Only a parsed value of
			// Whole takes the whole-transaction path; every other result uses the per-record batch
			// call.
			var trans = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
			if (trans == UriTransactionScope.Whole) {
				// In the Whole case all records go through one transaction, so one failing record
				// affects the whole list instead of only its own entry in the result list.
				return CPC1300Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList);
			} else {
				// In the per-record call each target is processed on its own, and its outcome is
				// reported in the returned result list.
				return CPC1300Factory.Create().BatchCreateIntegration(CallerId, targetList);
			}
		}
		/// <summary>
		/// 更新
		/// </summary>
		protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEMasterSms> ModifyCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterSms> targetList, NameValueCollection query) {
			// This uses the same scope rule as create: Whole selects the single-transaction batch
			// update, and any other scope updates record by record.
			var trans = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
			if (trans == UriTransactionScope.Whole) {
				return CPC1300Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList);
			} else {
				return CPC1300Factory.Create().BatchModifyIntegration(CallerId, targetList);
			}
		}
		/// <summary>
		/// 削除
		/// </summary>
		protected override BEResultListForIntegrationErasure EraseCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEMasterSms> targetList, NameValueCollection query) {
			// This uses the same scope rule for deletion, but the result type is the
			// erasure-specific result list rather than the integration result list.
			var trans = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
			if (trans == UriTransactionScope.Whole) {
				return CPC1300Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
			} else {
				return CPC1300Factory.Create().BatchEraseIntegration(CallerId, targetList);
			}
		}

        /// <summary>
		/// EntityをXML通信用EntityへIMAPする
		/// </summary>
		protected override BEMasterSms CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEMasterSms be, BEMasterSms ap) {
            // The base copy runs first and every field below then overwrites its output. A field
            // that is missing from this list keeps whatever the base copy set.
            var copied = base.CopyToAPEntity(be, ap);
            // The outgoing version is always the constant 5, whatever version the internal entity
            // holds. The reverse copy takes the version from the API entity instead.
            copied.BEVersion = 5;
            copied.SyohinCode = be.SyohinCode;
            copied.SyohinMei = be.SyohinMei;
            copied.SyohinMei2 = be.SyohinMei2;
            copied.SyohinCode2 = be.SyohinCode2;
            copied.SyohinCode3 = be.SyohinCode3;
            copied.SyohinKubun1 = be.SyohinKubun1;
            copied.SyohinKubun2 = be.SyohinKubun2;
            copied.SyohinKubun3 = be.SyohinKubun3;
            copied.SyohinKubun4 = be.SyohinKubun4;
            copied.SyohinKubun5 = be.SyohinKubun5;
            copied.Tani = be.Tani;
            copied.Irisu = be.Irisu;
            copied.KikakuKataban = be.KikakuKataban;
            copied.Color = be.Color;
            copied.Size = be.Size;
            copied.SokoCode = be.SokoCode;
            copied.SyuShiresaki = be.SyuShiresaki;
            copied.HyojunKakaku = be.HyojunKakaku;
            copied.Genka = be.Genka;
            copied.Baika1 = be.Baika1;
            copied.Baika2 = be.Baika2;
            copied.Baika3 = be.Baika3;
            copied.Baika4 = be.Baika4;
            copied.Baika5 = be.Baika5;
            copied.ShireTanka = be.ShireTanka;
            copied.ZaikoTanka = be.ZaikoTanka;
            // On the API side enum-typed values use properties ending in Enum. Each one is
            // assigned from the same-named internal property, so the two types must agree.
            copied.SystemKubunEnum = be.SystemKubun;
            copied.MasterKubunEnum = be.MasterKubun;
            copied.ZaikoKanriEnum = be.ZaikoKanri;
            copied.JissekiKanriEnum = be.JissekiKanri;
            copied.ZeiKubunEnum = be.ZeiKubun;
            copied.ZeikomiKubunEnum = be.ZeikomiKubun;
            copied.TankaKetaEnum = be.TankaKeta;
            copied.SuryoKetaEnum = be.SuryoKeta;
            copied.SyohinKomoku1 = be.SyohinKomoku1;
            copied.SyohinKomoku2 = be.SyohinKomoku2;
            copied.SyohinKomoku3 = be.SyohinKomoku3;
            copied.UriageKeisan = be.UriageKeisan;
            copied.ShireKeisan = be.ShireKeisan;
            copied.ShiyoKubunEnum = be.ShiyoKubun;
            copied.TorokuUser = be.TorokuUser;
            copied.TorokuProgram = be.TorokuProgram;
            copied.Torokubi = be.Torokubi;
            copied.KosinUser = be.KosinUser;
            copied.KosinProgram = be.KosinProgram;
            copied.Kosinbi = be.Kosinbi;
            copied.SyohinYobiShort1 = be.SyohinYobiShort1;
            copied.SyohinYobiShort2 = be.SyohinYobiShort2;
            copied.SyohinYobiShort3 = be.SyohinYobiShort3;
            copied.SyohinYobiInt1 = be.SyohinYobiInt1;
            copied.SyohinYobiInt2 = be.SyohinYobiInt2;
            copied.SyohinYobiInt3 = be.SyohinYobiInt3;
            copied.SyohinYobiDecimal1 = be.SyohinYobiDecimal1;
            copied.SyohinYobiDecimal2 = be.SyohinYobiDecimal2;
            copied.SyohinYobiDecimal3 = be.SyohinYobiDecimal3;
            copied.SyohinYobiString1 = be.SyohinYobiString1;
            copied.SyohinYobiString2 = be.SyohinYobiString2;
            copied.SyohinYobiString3 = be.SyohinYobiString3;
            copied.TankaTorokuUser = be.TankaTorokuUser;
            copied.TankaTorokuProgram = be.TankaTorokuProgram;
            copied.TankaTorokubi = be.TankaTorokubi;
            copied.TankaKosinUser = be.TankaKosinUser;
            copied.TankaKosinProgram = be.TankaKosinProgram;
            copied.TankaKosinbi = be.TankaKosinbi;
            copied.TankaYobiShort1 = be.TankaYobiShort1;
            copied.TankaYobiInt1 = be.TankaYobiInt1;
            copied.TankaYobiDecimal1 = be.TankaYobiDecimal1;
            copied.IrisuKetaEnum = be.IrisuKeta;
            copied.HakosuKetaEnum = be.HakosuKeta;
            copied.SuryoHasuEnum = be.SuryoHasu;
            // The validity start and end dates go into API properties named IntDate. The reverse
            // method reads those same properties back into the internal date fields.
            copied.YukoKikanKaishiIntDate = be.YukoKikanKaishibi;
            copied.YukoKikanSyuryoIntDate = be.YukoKikanSyuryobi;
            // 単位区分リスト
            copied.TaniKubunList.Clear();
            be.TaniKubunList.ForEach(pkbn => {
                var entity = new BEMasterSmst();
                // Each child entry takes its product code from the parent entity, not from the
                // child. For example, a parent code of A gives every child the code A.
                entity.SyohinCode = be.SyohinCode;
                entity.TaniKubunEnum = pkbn.TaniKubun;
                entity.Irisu = pkbn.Irisu;
                entity.Tani = pkbn.Tani;
                entity.Comment = pkbn.Comment;
                copied.TaniKubunList.Add(entity);
            });
            // The sales and purchase unit selections, the lot flag and the comment are copied
            // after the unit list is rebuilt. The order does not matter here, because these fields
            // are independent of the list.
            copied.UriageTaniKubunEnum = be.UriageTaniKubun;
            copied.ShireTaniKubunEnum = be.ShireTaniKubun;
            copied.LotKanriEnum = be.LotKanri;
			copied.Comment = be.Comment;
			return copied;
		}

		/// <summary>
		/// XML通信用EntityをXML変換元EntityへIMAPする
		/// </summary>
		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterSms CopyToPelrinixEntity(BEMasterSms ap, TORMETO.Pelrinix.BusinessEntity.BEMasterSms be) {
            // This mirrors CopyToAPEntity: the base copy runs first, then each field is taken from
            // the API entity, and Enum or IntDate properties go back to their internal
            // counterparts.
            var copied = base.CopyToPelrinixEntity(ap, be);
            // The version is taken from the incoming API entity, so a client that sends an older
            // version number has it kept on the internal entity.
            copied.BEVersion = ap.BEVersion;
            copied.SyohinCode = ap.SyohinCode;
            copied.SyohinMei = ap.SyohinMei;
            copied.SyohinMei2 = ap.SyohinMei2;
            copied.SyohinCode2 = ap.SyohinCode2;
            copied.SyohinCode3 = ap.SyohinCode3;
            copied.SyohinKubun1 = ap.SyohinKubun1;
            copied.SyohinKubun2 = ap.SyohinKubun2;
            copied.SyohinKubun3 = ap.SyohinKubun3;
            copied.SyohinKubun4 = ap.SyohinKubun4;
            copied.SyohinKubun5 = ap.SyohinKubun5;
            copied.Tani = ap.Tani;
            copied.Irisu = ap.Irisu;
            copied.KikakuKataban = ap.KikakuKataban;
            copied.Color = ap.Color;
            copied.Size = ap.Size;
            copied.SokoCode = ap.SokoCode;
            copied.SyuShiresaki = ap.SyuShiresaki;
            copied.HyojunKakaku = ap.HyojunKakaku;
            copied.Genka = ap.Genka;
            copied.Baika1 = ap.Baika1;
            copied.Baika2 = ap.Baika2;
            copied.Baika3 = ap.Baika3;
            copied.Baika4 = ap.Baika4;
            copied.Baika5 = ap.Baika5;
            copied.ShireTanka = ap.ShireTanka;
            copied.ZaikoTanka = ap.ZaikoTanka;
            copied.SystemKubun = ap.SystemKubunEnum;
            copied.MasterKubun = ap.MasterKubunEnum;
            copied.ZaikoKanri = ap.ZaikoKanriEnum;
            copied.JissekiKanri = ap.JissekiKanriEnum;
            copied.ZeiKubun = ap.ZeiKubunEnum;
            copied.ZeikomiKubun = ap.ZeikomiKubunEnum;
            copied.TankaKeta = ap.TankaKetaEnum;
            copied.SuryoKeta = ap.SuryoKetaEnum;
            copied.SyohinKomoku1 = ap.SyohinKomoku1;
            copied.SyohinKomoku2 = ap.SyohinKomoku2;
            copied.SyohinKomoku3 = ap.SyohinKomoku3;
            copied.UriageKeisan = ap.UriageKeisan;
            copied.ShireKeisan = ap.ShireKeisan;
            copied.ShiyoKubun = ap.ShiyoKubunEnum;
            copied.TorokuUser = ap.TorokuUser;
            copied.TorokuProgram = ap.TorokuProgram;
            copied.Torokubi = ap.Torokubi;
            copied.KosinUser = ap.KosinUser;
            copied.KosinProgram = ap.KosinProgram;
            copied.Kosinbi = ap.Kosinbi;
            copied.SyohinYobiShort1 = ap.SyohinYobiShort1;
            copied.SyohinYobiShort2 = ap.SyohinYobiShort2;
            copied.SyohinYobiShort3 = ap.SyohinYobiShort3;
            copied.SyohinYobiInt1 = ap.SyohinYobiInt1;
            copied.SyohinYobiInt2 = ap.SyohinYobiInt2;
            copied.SyohinYobiInt3 = ap.SyohinYobiInt3;
            copied.SyohinYobiDecimal1 = ap.SyohinYobiDecimal1;
            copied.SyohinYobiDecimal2 = ap.SyohinYobiDecimal2;
            copied.SyohinYobiDecimal3 = ap.SyohinYobiDecimal3;
            copied.SyohinYobiString1 = ap.SyohinYobiString1;
            copied.SyohinYobiString2 = ap.SyohinYobiString2;
            copied.SyohinYobiString3 = ap.SyohinYobiString3;
            copied.TankaTorokuUser = ap.TankaTorokuUser;
            copied.TankaTorokuProgram = ap.TankaTorokuProgram;
            copied.TankaTorokubi = ap.TankaTorokubi;
            copied.TankaKosinUser = ap.TankaKosinUser;
            copied.TankaKosinProgram = ap.TankaKosinProgram;
            copied.TankaKosinbi = ap.TankaKosinbi;
            copied.TankaYobiShort1 = ap.TankaYobiShort1;
            copied.TankaYobiInt1 = ap.TankaYobiInt1;
            copied.TankaYobiDecimal1 = ap.TankaYobiDecimal1;
            copied.IrisuKeta = ap.IrisuKetaEnum;
            copied.HakosuKeta = ap.HakosuKetaEnum;
            copied.SuryoHasu = ap.SuryoHasuEnum;
            copied.YukoKikanKaishibi = ap.YukoKikanKaishiIntDate;
            copied.YukoKikanSyuryobi = ap.YukoKikanSyuryoIntDate;
            // 単位区分リスト
            copied.TaniKubunList.Clear();
            ap.TaniKubunList.ForEach(pkbn => {
                var entity = new TORMETO.Pelrinix.BusinessEntity.BEMasterSMST();
                // In this direction the product code is read from each child entry, not from the
                // parent. A child that arrives without a code therefore keeps an empty code.
                entity.SyohinCode = pkbn.SyohinCode;
                entity.TaniKubun = pkbn.TaniKubunEnum;
                entity.Irisu = pkbn.Irisu;
                entity.Tani = pkbn.Tani;
                entity.Comment = pkbn.Comment;
                copied.TaniKubunList.Add(entity);
            });
            copied.UriageTaniKubun = ap.UriageTaniKubunEnum;
            copied.ShireTaniKubun = ap.ShireTaniKubunEnum;
            copied.LotKanri = ap.LotKanriEnum;
            copied.Comment = ap.Comment;
			return copied;
		}

		/// <summary>
		/// 検索条件変換
		/// </summary>
		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterSmsCondition CreateCondition(NameValueCollection query) {
			// The base builds the condition from the standard query keys. The two special keys
			// below are then applied on top and can overwrite its product code.
			var condition = base.CreateCondition(query);
			// 商品コードは通常と異なるので対応
			if (query["SyohinCode"] != null) {
				var syohincode = GetString(query, "SyohinCode");
				if (!string.IsNullOrEmpty(syohincode)) condition.SyohinCode = syohincode;
			}
			// REST形式用商品コード対応
			if (query["Code"] != null) {
				var syohincode = GetString(query, "Code");
				if (!string.IsNullOrEmpty(syohincode)) condition.SyohinCode = syohincode;
			}
			return condition;
		}

		/// <summary>
		/// API用検索条件からBusinessEntity用検索条件へ変換
		/// </summary>
		protected override TORMETO.Pelrinix.BusinessEntity.BEMasterSmsCondition CopyToPelrinixCondition(TORMETO.Pelrinix.BusinessEntity.BEMasterSmsCondition be, BEMasterSmsCondition ap) {
            // Each block below copies a criterion only when the API condition actually sets it. An
            // unset criterion leaves whatever the base copy placed in the internal condition.
            var copied = base.CopyToPelrinixCondition(be, ap);
            copied.BEVersion = ap.BEVersion;
            // Code-type criteria carry a single value, a collection and an operator. All three are
            // copied together so the operator decides which of the values the search uses.
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None) {
                copied.SyohinCode = ap.SyohinCodeCondition.Single;
                copied.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                copied.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }
            // Text criteria count as set only when the value is non-empty. An operator sent
            // without a value is dropped, and the base operator stays.
            if (!string.IsNullOrEmpty(ap.SyohinMei)) {
                copied.SyohinMei = ap.SyohinMei;
                copied.SyohinMeiOperator = ap.SyohinMeiOperator;
            }
            if (!string.IsNullOrEmpty(ap.SyohinMei2)) {
                copied.SyohinMei2 = ap.SyohinMei2;
                copied.SyohinMei2Operator = ap.SyohinMei2Operator;
            }
            if (ap.SyohinCode2Condition.Operator != WhereQueryOperator.None) {
                copied.SyohinCode2 = ap.SyohinCode2Condition.Single;
                copied.SyohinCode2Collection = ap.SyohinCode2Condition.Collection;
                copied.SyohinCode2Operator = ap.SyohinCode2Condition.Operator;
            }
            if (ap.SyohinCode3Condition.Operator != WhereQueryOperator.None) {
                copied.SyohinCode3 = ap.SyohinCode3Condition.Single;
                copied.SyohinCode3Collection = ap.SyohinCode3Condition.Collection;
                copied.SyohinCode3Operator = ap.SyohinCode3Condition.Operator;
            }
            if (ap.SyohinKubun1Condition.Operator != WhereQueryOperator.None) {
                copied.SyohinKubun1 = ap.SyohinKubun1Condition.Single;
                copied.SyohinKubun1Collection = ap.SyohinKubun1Condition.Collection;
                copied.SyohinKubun1Operator = ap.SyohinKubun1Condition.Operator;
            }
            if (ap.SyohinKubun2Condition.Operator != WhereQueryOperator.None) {
                copied.SyohinKubun2 = ap.SyohinKubun2Condition.Single;
                copied.SyohinKubun2Collection = ap.SyohinKubun2Condition.Collection;
                copied.SyohinKubun2Operator = ap.SyohinKubun2Condition.Operator;
            }
            if (ap.SyohinKubun3Condition.Operator != WhereQueryOperator.None) {
                copied.SyohinKubun3 = ap.SyohinKubun3Condition.Single;
                copied.SyohinKubun3Collection = ap.SyohinKubun3Condition.Collection;
                copied.SyohinKubun3Operator = ap.SyohinKubun3Condition.Operator;
            }
            if (ap.SyohinKubun4Condition.Operator != WhereQueryOperator.None) {
                copied.SyohinKubun4 = ap.SyohinKubun4Condition.Single;
                copied.SyohinKubun4Collection = ap.SyohinKubun4Condition.Collection;
                copied.SyohinKubun4Operator = ap.SyohinKubun4Condition.Operator;
            }
            if (ap.SyohinKubun5Condition.Operator != WhereQueryOperator.None) {
                copied.SyohinKubun5 = ap.SyohinKubun5Condition.Single;
                copied.SyohinKubun5Collection = ap.SyohinKubun5Condition.Collection;
                copied.SyohinKubun5Operator = ap.SyohinKubun5Condition.Operator;
            }
            if (ap.SyuShiresakiCondition.Operator != WhereQueryOperator.None) {
                copied.SyuShiresaki = ap.SyuShiresakiCondition.Single;
                copied.SyuShiresakiCollection = ap.SyuShiresakiCondition.Collection;
                copied.SyuShiresakiOperator = ap.SyuShiresakiCondition.Operator;
            }
            // Enum criteria are tested by their operator, not their value, because an enum always
            // has a value. Operator None means the criterion is unused.
            if (ap.SystemKubunOperator != WhereQueryOperator.None) {
                copied.SystemKubun = ap.SystemKubunEnum;
                copied.SystemKubunOperator = ap.SystemKubunOperator;
            }
            if (ap.MasterKubunOperator != WhereQueryOperator.None) {
                copied.MasterKubun = ap.MasterKubunEnum;
                copied.MasterKubunOperator = ap.MasterKubunOperator;
            }
            if (ap.ZaikoKanriOperator != WhereQueryOperator.None) {
                copied.ZaikoKanri = ap.ZaikoKanriEnum;
                copied.ZaikoKanriOperator = ap.ZaikoKanriOperator;
            }
            if (ap.JissekiKanriOperator != WhereQueryOperator.None) {
                copied.JissekiKanri = ap.JissekiKanriEnum;
                copied.JissekiKanriOperator = ap.JissekiKanriOperator;
            }
            if (ap.ZeiKubunOperator != WhereQueryOperator.None) {
                copied.ZeiKubun = ap.ZeiKubunEnum;
                copied.ZeiKubunOperator = ap.ZeiKubunOperator;
            }
            if (ap.ZeikomiKubunOperator != WhereQueryOperator.None) {
                copied.ZeikomiKubun = ap.ZeikomiKubunEnum;
                copied.ZeikomiKubunOperator = ap.ZeikomiKubunOperator;
            }
            if (ap.TankaKetaOperator != WhereQueryOperator.None) {
                copied.TankaKeta = ap.TankaKetaEnum;
                copied.TankaKetaOperator = ap.TankaKetaOperator;
            }
            if (ap.SuryoKetaOperator != WhereQueryOperator.None) {
                copied.SuryoKeta = ap.SuryoKetaEnum;
                copied.SuryoKetaOperator = ap.SuryoKetaOperator;
            }
            if (!string.IsNullOrEmpty(ap.KikakuKataban)) {
                copied.KikakuKataban = ap.KikakuKataban;
                copied.KikakuKatabanOperator = ap.KikakuKatabanOperator;
            }
            if (!string.IsNullOrEmpty(ap.Color)) {
                copied.Color = ap.Color;
                copied.ColorOperator = ap.ColorOperator;
            }
            if (!string.IsNullOrEmpty(ap.Size)) {
                copied.Size = ap.Size;
                copied.SizeOperator = ap.SizeOperator;
            }
            if (ap.ShiyoKubunOperator != WhereQueryOperator.None) {
                copied.ShiyoKubun = ap.ShiyoKubunEnum;
                copied.ShiyoKubunOperator = ap.ShiyoKubunOperator;
            }
            // The update-date criterion uses the same single, collection and operator group as the
            // code fields, so one date or a set of dates can be given.
            if (ap.KosinbiCondition.Operator != WhereQueryOperator.None) {
                copied.Kosinbi = ap.KosinbiCondition.Single;
                copied.KosinbiCollection = ap.KosinbiCondition.Collection;
                copied.KosinbiOperator = ap.KosinbiCondition.Operator;
            }
            if (ap.IrisuKetaOperator != WhereQueryOperator.None) {
                copied.IrisuKeta = ap.IrisuKetaEnum;
                copied.IrisuKetaOperator = ap.IrisuKetaOperator;
            }
            if (ap.HakosuKetaOperator != WhereQueryOperator.None) {
                copied.HakosuKeta = ap.HakosuKetaEnum;
                copied.HakosuKetaOperator = ap.HakosuKetaOperator;
            }
            if (ap.SuryoHasuOperator != WhereQueryOperator.None) {
                copied.SuryoHasu = ap.SuryoHasuEnum;
                copied.SuryoHasuOperator = ap.SuryoHasuOperator;
            }
            // The validity start and end criteria read from properties named Condition. Their
            // single, collection and operator values go to the internal YukoKikanKaishi and
            // YukoKikanSyuryo fields.
            if (ap.YukoKikanKaishiCondition.Operator != WhereQueryOperator.None) {
                copied.YukoKikanKaishi = ap.YukoKikanKaishiCondition.Single;
                copied.YukoKikanKaishiCollection = ap.YukoKikanKaishiCondition.Collection;
                copied.YukoKikanKaishiOperator = ap.YukoKikanKaishiCondition.Operator;
            }
            if (ap.YukoKikanSyuryoCondition.Operator != WhereQueryOperator.None) {
                copied.YukoKikanSyuryo = ap.YukoKikanSyuryoCondition.Single;
                copied.YukoKikanSyuryoCollection = ap.YukoKikanSyuryoCondition.Collection;
                copied.YukoKikanSyuryoOperator = ap.YukoKikanSyuryoCondition.Operator;
            }
            if (ap.LotKanriOperator != WhereQueryOperator.None) {
                copied.LotKanri = ap.LotKanriEnum;
                copied.LotKanriOperator = ap.LotKanriOperator;
            }
            // The comment criterion follows the text rule: it is copied, with its operator, only
            // when it is non-empty.
            if (!string.IsNullOrEmpty(ap.Comment)) {
                copied.Comment = ap.Comment;
                copied.CommentOperator = ap.CommentOperator;
            }
			return copied;
		}

		/// <summary>
		/// ロック実行
		/// </summary>
		protected override IntegratedResult LockCore(List<TORMETO.Pelrinix.BusinessEntity.BEMasterSms> targetList, NameValueCollection query) {
			// The query decides whether the proxy checks that the targets exist while locking.
			// That choice is passed straight through to the batch lock call.
			bool existCheck = GetExistCheck(query);

			// The whole target list is locked in one call. The result carries a status, the lock
			// records and the entities as they were at lock time.
			BILockResult<TORMETO.Pelrinix.BusinessEntity.BEMasterSms> result = CPC1300Factory.Create().BatchLockIntegration(this.CallerId, targetList, existCheck);

			// ロック時点での実体を返すが、BIのロックにあわせて解除が必要
			BILockMasterSmsResult lockResult = new BILockMasterSmsResult();
            // The lock records and entities are filled in only on success. On failure lockResult
            // stays empty and is never used.
            if (result.Status == BusinessStatus.Success) {
                lockResult.ArrayOfBELock.AddRange(result.BELockList);
				// The lock-time entities are converted with CopyToAPEntity, so the caller receives
				// the same field set and fixed version 5 as a normal read.
				lockResult.ArrayOfBEMasterSms.AddRange(CopyToAPEntity(result.EntityList));
			}

			// Success and failure produce the same result type. A success holds the XML payload,
			// and a failure holds the copied business status.
			IntegratedResult asResult = new IntegratedResult();
			// The XML is the only success payload. Callers must read BusinessValue to get the lock
			// records they need to release the locks later.
			if (result.Status == BusinessStatus.Success) {
				// XML文に変換して返す
				asResult.BusinessValue = IntegrationHelper.SerializeToXml(lockResult);
			} else {
				// On failure the status and messages are copied from the lock result, and
				// BusinessValue is not set.
				asResult.FromBusinessResult(result);
			}

			return asResult;
		}
	}
}
