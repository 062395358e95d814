/*
 * Converts order data between the Pelrinix business-entity model and the API-facing BEInputHAC
 * model, and forwards find, create, modify, erase, lock and Fusen-update requests to the service
 * object returned by CPS3100Factory.Create(). IntegrateHac overrides PelrinixAccessor hooks with
 * constant metadata, a lock key, one core method per operation, two mirror-image copy methods and
 * two condition builders. Create and modify read option flags from the query collection, stamp two
 * of them onto each entity and pass two more to the service as arguments. Every write operation
 * picks a whole-transaction or individual batch call from the parsed transaction scope, and every
 * service call receives the inherited CallerId.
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
    /// 発注連携Accessorです。
    /// </summary>
    sealed class IntegrateHac : PelrinixAccessor<TORMETO.Pelrinix.BusinessEntity.BEInputHAC, BEInputHAC, BEInputCondition, BEInputHACCondition>
    {
        #region メタデータ

        /// <summary>
        /// Constant metadata for the base accessor: each getter returns the same literal on every
        /// call and holds no state, so changing a value changes it for every instance.
        /// </summary>
        protected override string ProgramId { get { return "PA_HAC"; } }

        protected override string SymbolName { get { return "BCS31"; } }

        /// <summary>
        /// Name of the lock table reported to the base class; the lock itself is carried out by
        /// LockCore through BatchLockIntegration.
        /// </summary>
        protected override string LockTableName { get { return "HACH"; } }

        /// <summary>
        /// Invoke support is switched on together with its lock and Fusen-update forms, which
        /// correspond to the LockCore and FusenUpdateCore overrides further down.
        /// </summary>
        protected override bool SupportInvoke { get { return true; } }

        protected override bool SupportInvoke_Lock { get { return true; } }

        protected override bool SupportInvoke_FusenUpdate { get { return true; } }

        #endregion

        /// <summary>
        /// 連携Accessorのキーを保持する多重キーを返します。
        /// </summary>
        /// <param name="entity">データの内容を持つBusinessEntity</param>
        /// <returns>連携Accessorのキーを保持する多重キー</returns>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            // Only TargetId goes into the key; every other BELock field is ignored, so locks that
            // share a TargetId give keys built from the same single value.
            return new MultipleKey(entity.TargetId);
        }

        /// <summary>
        /// 発注連携Accessorのインスタンスを初期化します。
        /// </summary>
        /// <param name="entityPath">エンティティのパス</param>
        /// <param name="callerId">callerId</param>
        public IntegrateHac(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// 検索条件としてBEInputConditionを渡し、
        /// 発注を取得します。
        /// </summary>
        /// <param name="beCondition">検索条件となるBEInputCondition型オブジェクト</param>
        /// <returns>発注<see cref="System.Collections.Generic.List&lt;TORMETO.Pelrinix.BusinessEntity.BEInputHAC&gt;">List&gt;BEInputHAC</see></returns>
        protected override BusinessEntityResult<List<TORMETO.Pelrinix.BusinessEntity.BEInputHAC>> FindCore(BEInputCondition beCondition)
        {
            // A null condition skips the two assignments below and reaches FindIntegration as
            // null.
            if (beCondition != null)
            {
                // Both flags are forced on every search, overwriting whatever the caller,
                // CreateCondition or CopyToPelrinixCondition set: IsWithHistory becomes Off and
                // IsWithSuryoHasu becomes On. The object passed in is changed in place, so the
                // caller sees the new values afterwards.
                beCondition.IsWithHistory = OnOffType.Off;
                beCondition.IsWithSuryoHasu = OnOffType.On;
            }
            // A fresh service object is taken from the factory for this call, and CallerId,
            // inherited from the base accessor, is passed with the condition.
            return CPS3100Factory.Create().FindIntegration(this.CallerId, beCondition);
        }

        /// <summary>
        /// 発注を登録します。
        /// </summary>
        /// <param name="entity">エンティティ名</param>
        /// <param name="targetList">発注</param>
        /// <param name="query">発注ヘッダー/query</param>
        /// <returns>BEInputHAC</returns>
        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEInputHAC> CreateCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEInputHAC> targetList, NameValueCollection query)
        {
            // BaseTotalEntity defaults to TEntity. Enum.IsDefined with a string matches declared
            // member names only and is case-sensitive, so a name in other casing or a numeric
            // string falls back to the default; since IsDefined has already passed, Enum.Parse
            // cannot throw here. Example: no key, or "tentity", gives TEntity. The query
            // collection is read with no null check, so a null query throws at this line.
            BaseTotalEntity totalEntityType = BaseTotalEntity.TEntity;
            if (query["BaseTotalEntity"] != null && Enum.IsDefined(typeof(BaseTotalEntity), query["BaseTotalEntity"]))
            {
                totalEntityType = (BaseTotalEntity)Enum.Parse(typeof(BaseTotalEntity), query["BaseTotalEntity"]);
            }

            // bool.TryParse accepts "true" or "false" in any casing, with surrounding white space,
            // and yields false for anything else, so "1" or "yes" mean false rather than raising
            // an error.
            bool calcDetailTax = false;

            if (query["CalcDetailTax"] != null)
            {
                bool.TryParse(query["CalcDetailTax"], out calcDetailTax);
            }

            // Both options are written onto every entity before the service call.
            // RecaluculateSubtotalByTotal is true only when the scope resolved to TEntity, so a
            // missing or unrecognised BaseTotalEntity turns it on. An empty list is left as it is
            // and still sent to the service; a null list throws here.
            targetList.ForEach(target =>
                {
                    target.RecaluculateSubtotalByTotal = totalEntityType == BaseTotalEntity.TEntity;
                    target.IsCalcDetailTax = calcDetailTax;
                });

            // Unlike the two values above, CalcTotal and CalcTax are not stored on the entities;
            // they go to the service call as arguments, parsed with the same TryParse rule and the
            // same false default.
            bool calcTotal = false;

            if (query["CalcTotal"] != null)
            {
                bool.TryParse(query["CalcTotal"], out calcTotal);
            }

            bool calcTax = false;

            if (query["CalcTax"] != null)
            {
                bool.TryParse(query["CalcTax"], out calcTax);
            }

            // Individual is passed as the fallback scope. Only a result of Whole selects the
            // single-transaction call; every other scope value takes the individual batch call.
            UriTransactionScope uriTScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (uriTScope == UriTransactionScope.Whole)
            {
                // The whole list, with the parsed calcTotal and calcTax, goes to the
                // whole-transaction variant in one call.
                return CPS3100Factory.Create().BatchCreateIntegrationWholeTransaction(this.CallerId, targetList, calcTotal, calcTax);

            }
            else
            {
                // The individual path receives exactly the same arguments as the whole-transaction
                // branch, so the two paths differ only in which service method is chosen.
                return CPS3100Factory.Create().BatchCreateIntegration(CallerId, targetList, calcTotal, calcTax);
            }
        }

        /// <summary>
        /// 指定された発注を更新します。
        /// </summary>
        /// <param name="entity">エンティティ名</param>
        /// <param name="targetList">発注</param>
        /// <param name="query">発注ヘッダー/query</param>
        /// <returns>BEInputHAC</returns>
        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEInputHAC> ModifyCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEInputHAC> targetList, NameValueCollection query)
        {
            // Parsing and stamping repeat CreateCore step for step, with the same defaults and
            // fallbacks (TEntity, false for unparseable flags). A change to the option handling in
            // one method needs the same change in the other to keep create and modify consistent.
            BaseTotalEntity totalEntityType = BaseTotalEntity.TEntity;
            if (query["BaseTotalEntity"] != null && Enum.IsDefined(typeof(BaseTotalEntity), query["BaseTotalEntity"]))
            {
                totalEntityType = (BaseTotalEntity)Enum.Parse(typeof(BaseTotalEntity), query["BaseTotalEntity"]);
            }

            bool calcDetailTax = false;

            if (query["CalcDetailTax"] != null)
            {
                bool.TryParse(query["CalcDetailTax"], out calcDetailTax);
            }

            // Every entity gets the same two option values before the modify call; an empty list
            // passes through unchanged and a null list throws.
            targetList.ForEach(target =>
                {
                    target.RecaluculateSubtotalByTotal = totalEntityType == BaseTotalEntity.TEntity;
                    target.IsCalcDetailTax = calcDetailTax;
                });

            // As in CreateCore, CalcTotal and CalcTax are handed to the modify service as
            // arguments and are not stored on the entities.
            bool calcTotal = false;

            if (query["CalcTotal"] != null)
            {
                bool.TryParse(query["CalcTotal"], out calcTotal);
            }

            bool calcTax = false;

            if (query["CalcTax"] != null)
            {
                bool.TryParse(query["CalcTax"], out calcTax);
            }

            // Scope selection matches CreateCore: Whole picks
            // BatchModifyIntegrationWholeTransaction, any other scope BatchModifyIntegration.
            UriTransactionScope uriTScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (uriTScope == UriTransactionScope.Whole)
            {
                return CPS3100Factory.Create().BatchModifyIntegrationWholeTransaction(this.CallerId, targetList, calcTotal, calcTax);
            }
            else
            {
                return CPS3100Factory.Create().BatchModifyIntegration(this.CallerId, targetList, calcTotal, calcTax);
            }
        }

        /// <summary>
        /// 指定された発注を削除します。
        /// </summary>
        /// <param name="entity">エンティティ名</param>
        /// <param name="targetList">発注</param>
        /// <param name="query">発注ヘッダー/query</param>
        /// <returns>BEInputHAC</returns>
        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEInputHAC> targetList, NameValueCollection query)
        {
            // Erase reads no option flags; only the transaction scope from the query matters, with
            // Individual as the fallback, and the entity list is passed through untouched.
            UriTransactionScope uriTScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (uriTScope == UriTransactionScope.Whole)
            {
                // Erase results come back as BEResultListForIntegrationErasure rather than the
                // BEIntegrationResultList returned by create and modify.
                return CPS3100Factory.Create().BatchEraseIntegrationWholeTransaction(this.CallerId, targetList);
            }
            else
            {
                return CPS3100Factory.Create().BatchEraseIntegration(this.CallerId, targetList);
            }
        }

        /// <summary>
        /// BusinessEntityからBusinessEntity(API)へデータをコピーします。
        /// </summary>
        /// <param name="be">コピー元BEInputHAC(データソース)</param>
        /// <param name="ap">コピー先BEInputHAC</param>
        /// <returns>コピー先BEInputHAC</returns>
        protected override BEInputHAC CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEInputHAC be, BEInputHAC ap)
        {
            // The base copy runs first and its result is the object filled below, so members it
            // already set are kept unless they are assigned again here.
            BEInputHAC copied = base.CopyToAPEntity(be, ap);
            // Several members differ in name or type between the two models. State becomes
            // StateEnum, date fields gain an IntDate suffix, and flags and kubun fields gain an
            // Enum suffix. Keep these pairs in step with the reverse mapping in CopyToPelrinixEntity.
            copied.StateEnum = be.State;
            copied.UpdateLastDenpyoNo = be.UpdateLastDenpyoNo;

            // Header members are copied one at a time from be.InputHACH into copied.InputHACH. The
            // target header is assigned into without being created here, so a null header on
            // either side throws.
            copied.InputHACH.Id = be.InputHACH.Id;
            copied.InputHACH.HachubiIntDate = be.InputHACH.Hachubi;
            copied.InputHACH.NokiIntDate = be.InputHACH.Noki;
            copied.InputHACH.ChumonNo = be.InputHACH.ChumonNo;
            copied.InputHACH.HachusakiCode = be.InputHACH.HachusakiCode;
            copied.InputHACH.AitesakiId = be.InputHACH.AitesakiId;
            copied.InputHACH.HachusakiMei1 = be.InputHACH.HachusakiMei1;
            copied.InputHACH.HachusakiMei2 = be.InputHACH.HachusakiMei2;
            copied.InputHACH.Jyusyo1 = be.InputHACH.Jyusyo1;
            copied.InputHACH.Jyusyo2 = be.InputHACH.Jyusyo2;
            copied.InputHACH.YubinBango = be.InputHACH.YubinBango;
            copied.InputHACH.TelNo = be.InputHACH.TelNo;
            copied.InputHACH.FAXNo = be.InputHACH.FAXNo;
            copied.InputHACH.Keisyo = be.InputHACH.Keisyo;
            copied.InputHACH.MailAddress = be.InputHACH.MailAddress;
            // HojinBango on the business side becomes HachusakiHojinBango on the API side;
            // CopyToPelrinixEntity reverses this rename, so both lines must change together.
            copied.InputHACH.HachusakiHojinBango = be.InputHACH.HojinBango;
            copied.InputHACH.ZeiKansanEnum = be.InputHACH.ZeiKansan;
            copied.InputHACH.KingakuHasuEnum = be.InputHACH.KingakuHasu;
            copied.InputHACH.SyohizeiHasuEnum = be.InputHACH.SyohizeiHasu;
            copied.InputHACH.SyohizeiTsuchiEnum = be.InputHACH.SyohizeiTsuchi;
            copied.InputHACH.ShiharaisakiCode = be.InputHACH.ShiharaisakiCode;
            copied.InputHACH.SpotAitesakiId = be.InputHACH.SpotAitesakiId;
            copied.InputHACH.SenpoTantosyaId = be.InputHACH.SenpoTantosyaId;
            copied.InputHACH.SenpoTantosyaMei = be.InputHACH.SenpoTantosyaMei;
            copied.InputHACH.BumonCode = be.InputHACH.BumonCode;
            copied.InputHACH.BumonMei = be.InputHACH.BumonMei;
            copied.InputHACH.BumonSoko = be.InputHACH.BumonSoko;
            copied.InputHACH.TantosyaCode = be.InputHACH.TantosyaCode;
            copied.InputHACH.TantosyaMei = be.InputHACH.TantosyaMei;
            copied.InputHACH.TekiyoCode = be.InputHACH.TekiyoCode;
            copied.InputHACH.Tekiyo = be.InputHACH.Tekiyo;
            copied.InputHACH.ProCode = be.InputHACH.ProCode;
            copied.InputHACH.ProMei = be.InputHACH.ProMei;
            copied.InputHACH.ChokusosakiFlagEnum = be.InputHACH.ChokusosakiFlag;
            copied.InputHACH.ChokusosakiCode = be.InputHACH.ChokusosakiCode;
            copied.InputHACH.ChokusosakiMei1 = be.InputHACH.ChokusosakiMei1;
            copied.InputHACH.ChokusosakiMei2 = be.InputHACH.ChokusosakiMei2;
            copied.InputHACH.ChokusosakiJyusyo1 = be.InputHACH.ChokusosakiJyusyo1;
            copied.InputHACH.ChokusosakiJyusyo2 = be.InputHACH.ChokusosakiJyusyo2;
            copied.InputHACH.ChokusosakiYubinBango = be.InputHACH.ChokusosakiYubinBango;
            copied.InputHACH.ChokusosakiTelNo = be.InputHACH.ChokusosakiTelNo;
            copied.InputHACH.ChokusosakiFAXNo = be.InputHACH.ChokusosakiFAXNo;
            copied.InputHACH.ChokusosakiKeisyo = be.InputHACH.ChokusosakiKeisyo;
            copied.InputHACH.ChokusosakiMailAddress = be.InputHACH.ChokusosakiMailAddress;
            copied.InputHACH.ChokusosakiHojinBango = be.InputHACH.ChokusosakiHojinBango;
            copied.InputHACH.SpotChokusoAitesakiId = be.InputHACH.SpotChokusoAitesakiId;
            copied.InputHACH.ChokusosakiTantosyaId = be.InputHACH.ChokusosakiTantosyaId;
            copied.InputHACH.ChokusosakiTantosyaMei = be.InputHACH.ChokusosakiTantosyaMei;
            copied.InputHACH.HachuHohoEnum = be.InputHACH.HachuHoho;
            copied.InputHACH.TehaiId = be.InputHACH.TehaiId;
            copied.InputHACH.TehaiNo = be.InputHACH.TehaiNo;
            copied.InputHACH.TehaiEdaban = be.InputHACH.TehaiEdaban;
            copied.InputHACH.FusenCommentEnum = be.InputHACH.FusenComment;
            copied.InputHACH.ChumonNo2 = be.InputHACH.ChumonNo2;
            copied.InputHACH.TorokuUser = be.InputHACH.TorokuUser;
            copied.InputHACH.TorokuProgram = be.InputHACH.TorokuProgram;
            copied.InputHACH.Torokubi = be.InputHACH.Torokubi;
            copied.InputHACH.KosinUser = be.InputHACH.KosinUser;
            copied.InputHACH.KosinProgram = be.InputHACH.KosinProgram;
            copied.InputHACH.Kosinbi = be.InputHACH.Kosinbi;
            copied.InputHACH.YobiShort2 = be.InputHACH.YobiShort2;
            copied.InputHACH.YobiShort3 = be.InputHACH.YobiShort3;
            copied.InputHACH.YobiInt2 = be.InputHACH.YobiInt2;
            copied.InputHACH.YobiDecimal1 = be.InputHACH.YobiDecimal1;
            copied.InputHACH.YobiDecimal2 = be.InputHACH.YobiDecimal2;
            copied.InputHACH.YobiDecimal3 = be.InputHACH.YobiDecimal3;
            copied.InputHACH.YobiString1 = be.InputHACH.YobiString1;
            copied.InputHACH.YobiString2 = be.InputHACH.YobiString2;
            copied.InputHACH.YobiString3 = be.InputHACH.YobiString3;
            copied.InputHACH.SyoninFlagEnum = be.InputHACH.SyoninFlag;
            copied.InputHACH.SyoninUser = be.InputHACH.SyoninUser;
            copied.InputHACH.SyoninbiIntDate = be.InputHACH.Syoninbi;

            // Each business detail row becomes a new API BEInputHACD appended to
            // copied.InputHACDList. Add appends, so rows already in that list stay ahead of the
            // new ones, and the source order is kept, so Sequence and Edaban values arrive in the
            // order they had in be.InputHACDList. A null source list throws.
            be.InputHACDList.ForEach(hacd =>
            {
                BEInputHACD o = new BEInputHACD();
                o.HeaderId = hacd.HeaderId;
                o.Sequence = hacd.Sequence;
                o.Edaban = hacd.Edaban;
                o.SyohinCode = hacd.SyohinCode;
                o.MasterKubunEnum = hacd.MasterKubun;
                o.TaniKubunEnum = hacd.TaniKubun;
                o.ZeiKubunEnum = hacd.ZeiKubun;
                o.ZeikomiKubunEnum = hacd.ZeikomiKubun;
                o.TankaKetaEnum = hacd.TankaKeta;
                o.SuryoKetaEnum = hacd.SuryoKeta;
                o.SyohinMei = hacd.SyohinMei;
                o.SyohinMei2 = hacd.SyohinMei2;
                o.KikakuKataban = hacd.KikakuKataban;
                o.Color = hacd.Color;
                o.Size = hacd.Size;
                o.SokoCode = hacd.SokoCode;
                o.Irisu = hacd.Irisu;
                o.Hakosu = hacd.Hakosu;
                o.Suryo = hacd.Suryo;
                o.Tani = hacd.Tani;
                o.Tanka = hacd.Tanka;
                o.Kingaku = hacd.Kingaku;
                o.Biko = hacd.Biko;
                o.HyojunShireTanka = hacd.HyojunShireTanka;
                o.ZeiRitsu = hacd.ZeiRitsu;
                o.SotoZeigaku = hacd.SotoZeigaku;
                o.UchiZeigaku = hacd.UchiZeigaku;
                o.SyokanKeisan = hacd.SyokanKeisan;
                o.SyohinKomoku1 = hacd.SyohinKomoku1;
                o.SyohinKomoku2 = hacd.SyohinKomoku2;
                o.SyohinKomoku3 = hacd.SyohinKomoku3;
                o.ShireKomoku1 = hacd.ShireKomoku1;
                o.ShireKomoku2 = hacd.ShireKomoku2;
                o.ShireKomoku3 = hacd.ShireKomoku3;
                o.NyukazumiFlagEnum = hacd.NyukazumiFlag;
                o.NyukaRuikei = hacd.NyukaRuikei;
                o.HikiateJuchuNo = hacd.HikiateJuchuNo;
                o.KoseiSuryo = hacd.KoseiSuryo;
                o.Hitsuyosu = hacd.Hitsuyosu;
                o.YobiShort1 = hacd.YobiShort1;
                o.YobiShort2 = hacd.YobiShort2;
                o.YobiShort3 = hacd.YobiShort3;
                o.YobiInt1 = hacd.YobiInt1;
                o.YobiInt2 = hacd.YobiInt2;
                o.YobiInt3 = hacd.YobiInt3;
                o.YobiDecimal1 = hacd.YobiDecimal1;
                o.YobiDecimal2 = hacd.YobiDecimal2;
                o.YobiDecimal3 = hacd.YobiDecimal3;
                o.YobiString1 = hacd.YobiString1;
                o.YobiString2 = hacd.YobiString2;
                o.YobiString3 = hacd.YobiString3;
                o.IrisuKetaEnum = hacd.IrisuKeta;
                o.HakosuKetaEnum = hacd.HakosuKeta;
                o.SuryoHasuEnum = hacd.SuryoHasu;
                // Noki is the only detail date and maps to NokiIntDate, following the same rule as
                // the header dates.
                o.NokiIntDate = hacd.Noki;
                o.BaraSuryo = hacd.BaraSuryo;
                o.BaraNyukaRuikei = hacd.BaraNyukaRuikei;
                copied.InputHACDList.Add(o);
            });

            // InputHACT is a single object, so its four total fields are assigned into the
            // existing target rather than appended.
            copied.InputHACT.HeaderId = be.InputHACT.HeaderId;
            copied.InputHACT.KingakuGokei = be.InputHACT.KingakuGokei;
            copied.InputHACT.SotoZeiGokei = be.InputHACT.SotoZeiGokei;
            copied.InputHACT.UchiZeiGokei = be.InputHACT.UchiZeiGokei;

            // Each InputHACZ row, carrying its ZeiRitsu and three totals, is copied into a new API
            // object and appended in source order after any rows already in the target list.
            be.InputHACZList.ForEach(hacz =>
            {
                BEInputHACZ o = new BEInputHACZ();
                o.HeaderId = hacz.HeaderId;
                o.ZeiRitsu = hacz.ZeiRitsu;
                o.KingakuGokei = hacz.KingakuGokei;
                o.SotoZeiGokei = hacz.SotoZeiGokei;
                o.UchiZeiGokei = hacz.UchiZeiGokei;
                copied.InputHACZList.Add(o);
            });

            // The Fusen part carries only HeaderId and FusenString.
            copied.InputHACC.HeaderId = be.InputHACC.HeaderId;
            copied.InputHACC.FusenString = be.InputHACC.FusenString;
            // BEVersion is set to the constant 500 rather than copied from be.
            // CopyToPelrinixEntity copies ap.BEVersion back as is, so a round trip from business
            // to API and back ends with BEVersion 500 whatever the starting value was.
            copied.BEVersion = 500;

            return copied;
        }

        /// <summary>
        /// BusinessEntity(API)からBusinessEntityへデータをコピーします。
        /// </summary>
        /// <param name="ap">コピー元BEInputHAC</param>
        /// <param name="be">コピー先BEInputHAC</param>
        /// <returns>コピー先BEInputHAC</returns>
        protected override TORMETO.Pelrinix.BusinessEntity.BEInputHAC CopyToPelrinixEntity(BEInputHAC ap, TORMETO.Pelrinix.BusinessEntity.BEInputHAC be)
        {
            // Mirror of CopyToAPEntity: the base copy runs first, then each member is mapped back
            // from its API name (StateEnum, IntDate and Enum suffixes, HachusakiHojinBango) to the
            // business name. Apart from BEVersion, every header, detail, totals and Fusen member
            // copied one way is copied back the other, so a member added to one method needs its
            // partner in the other.
            TORMETO.Pelrinix.BusinessEntity.BEInputHAC copied = base.CopyToPelrinixEntity(ap, be);
            copied.State = ap.StateEnum;
            copied.UpdateLastDenpyoNo = ap.UpdateLastDenpyoNo;

            copied.InputHACH.Id = ap.InputHACH.Id;
            copied.InputHACH.Hachubi = ap.InputHACH.HachubiIntDate;
            copied.InputHACH.Noki = ap.InputHACH.NokiIntDate;
            copied.InputHACH.ChumonNo = ap.InputHACH.ChumonNo;
            copied.InputHACH.HachusakiCode = ap.InputHACH.HachusakiCode;
            copied.InputHACH.AitesakiId = ap.InputHACH.AitesakiId;
            copied.InputHACH.HachusakiMei1 = ap.InputHACH.HachusakiMei1;
            copied.InputHACH.HachusakiMei2 = ap.InputHACH.HachusakiMei2;
            copied.InputHACH.Jyusyo1 = ap.InputHACH.Jyusyo1;
            copied.InputHACH.Jyusyo2 = ap.InputHACH.Jyusyo2;
            copied.InputHACH.YubinBango = ap.InputHACH.YubinBango;
            copied.InputHACH.TelNo = ap.InputHACH.TelNo;
            copied.InputHACH.FAXNo = ap.InputHACH.FAXNo;
            copied.InputHACH.Keisyo = ap.InputHACH.Keisyo;
            copied.InputHACH.MailAddress = ap.InputHACH.MailAddress;
            // HachusakiHojinBango returns to HojinBango, reversing the rename made in
            // CopyToAPEntity.
            copied.InputHACH.HojinBango = ap.InputHACH.HachusakiHojinBango;
            copied.InputHACH.ZeiKansan = ap.InputHACH.ZeiKansanEnum;
            copied.InputHACH.KingakuHasu = ap.InputHACH.KingakuHasuEnum;
            copied.InputHACH.SyohizeiHasu = ap.InputHACH.SyohizeiHasuEnum;
            copied.InputHACH.SyohizeiTsuchi = ap.InputHACH.SyohizeiTsuchiEnum;
            copied.InputHACH.ShiharaisakiCode = ap.InputHACH.ShiharaisakiCode;
            copied.InputHACH.SpotAitesakiId = ap.InputHACH.SpotAitesakiId;
            copied.InputHACH.SenpoTantosyaId = ap.InputHACH.SenpoTantosyaId;
            copied.InputHACH.SenpoTantosyaMei = ap.InputHACH.SenpoTantosyaMei;
            copied.InputHACH.BumonCode = ap.InputHACH.BumonCode;
            copied.InputHACH.BumonMei = ap.InputHACH.BumonMei;
            copied.InputHACH.BumonSoko = ap.InputHACH.BumonSoko;
            copied.InputHACH.TantosyaCode = ap.InputHACH.TantosyaCode;
            copied.InputHACH.TantosyaMei = ap.InputHACH.TantosyaMei;
            copied.InputHACH.TekiyoCode = ap.InputHACH.TekiyoCode;
            copied.InputHACH.Tekiyo = ap.InputHACH.Tekiyo;
            copied.InputHACH.ProCode = ap.InputHACH.ProCode;
            copied.InputHACH.ProMei = ap.InputHACH.ProMei;
            copied.InputHACH.ChokusosakiFlag = ap.InputHACH.ChokusosakiFlagEnum;
            copied.InputHACH.ChokusosakiCode = ap.InputHACH.ChokusosakiCode;
            copied.InputHACH.ChokusosakiMei1 = ap.InputHACH.ChokusosakiMei1;
            copied.InputHACH.ChokusosakiMei2 = ap.InputHACH.ChokusosakiMei2;
            copied.InputHACH.ChokusosakiJyusyo1 = ap.InputHACH.ChokusosakiJyusyo1;
            copied.InputHACH.ChokusosakiJyusyo2 = ap.InputHACH.ChokusosakiJyusyo2;
            copied.InputHACH.ChokusosakiYubinBango = ap.InputHACH.ChokusosakiYubinBango;
            copied.InputHACH.ChokusosakiTelNo = ap.InputHACH.ChokusosakiTelNo;
            copied.InputHACH.ChokusosakiFAXNo = ap.InputHACH.ChokusosakiFAXNo;
            copied.InputHACH.ChokusosakiKeisyo = ap.InputHACH.ChokusosakiKeisyo;
            copied.InputHACH.ChokusosakiMailAddress = ap.InputHACH.ChokusosakiMailAddress;
            copied.InputHACH.ChokusosakiHojinBango = ap.InputHACH.ChokusosakiHojinBango;
            copied.InputHACH.SpotChokusoAitesakiId = ap.InputHACH.SpotChokusoAitesakiId;
            copied.InputHACH.ChokusosakiTantosyaId = ap.InputHACH.ChokusosakiTantosyaId;
            copied.InputHACH.ChokusosakiTantosyaMei = ap.InputHACH.ChokusosakiTantosyaMei;
            copied.InputHACH.HachuHoho = ap.InputHACH.HachuHohoEnum;
            copied.InputHACH.TehaiId = ap.InputHACH.TehaiId;
            copied.InputHACH.TehaiNo = ap.InputHACH.TehaiNo;
            copied.InputHACH.TehaiEdaban = ap.InputHACH.TehaiEdaban;
            copied.InputHACH.FusenComment = ap.InputHACH.FusenCommentEnum;
            copied.InputHACH.ChumonNo2 = ap.InputHACH.ChumonNo2;
            copied.InputHACH.TorokuUser = ap.InputHACH.TorokuUser;
            copied.InputHACH.TorokuProgram = ap.InputHACH.TorokuProgram;
            copied.InputHACH.Torokubi = ap.InputHACH.Torokubi;
            copied.InputHACH.KosinUser = ap.InputHACH.KosinUser;
            copied.InputHACH.KosinProgram = ap.InputHACH.KosinProgram;
            copied.InputHACH.Kosinbi = ap.InputHACH.Kosinbi;
            copied.InputHACH.YobiShort2 = ap.InputHACH.YobiShort2;
            copied.InputHACH.YobiShort3 = ap.InputHACH.YobiShort3;
            copied.InputHACH.YobiInt2 = ap.InputHACH.YobiInt2;
            copied.InputHACH.YobiDecimal1 = ap.InputHACH.YobiDecimal1;
            copied.InputHACH.YobiDecimal2 = ap.InputHACH.YobiDecimal2;
            copied.InputHACH.YobiDecimal3 = ap.InputHACH.YobiDecimal3;
            copied.InputHACH.YobiString1 = ap.InputHACH.YobiString1;
            copied.InputHACH.YobiString2 = ap.InputHACH.YobiString2;
            copied.InputHACH.YobiString3 = ap.InputHACH.YobiString3;
            copied.InputHACH.SyoninFlag = ap.InputHACH.SyoninFlagEnum;
            copied.InputHACH.SyoninUser = ap.InputHACH.SyoninUser;
            copied.InputHACH.Syoninbi = ap.InputHACH.SyoninbiIntDate;

            // Detail rows are rebuilt as new business BEInputHACD objects and appended to
            // copied.InputHACDList in the order of ap.InputHACDList; a null API list throws, an
            // empty one adds nothing.
            ap.InputHACDList.ForEach(hacd =>
            {
                TORMETO.Pelrinix.BusinessEntity.BEInputHACD o = new TORMETO.Pelrinix.BusinessEntity.BEInputHACD();
                o.HeaderId = hacd.HeaderId;
                o.Sequence = hacd.Sequence;
                o.Edaban = hacd.Edaban;
                o.SyohinCode = hacd.SyohinCode;
                o.MasterKubun = hacd.MasterKubunEnum;
                o.TaniKubun = hacd.TaniKubunEnum;
                o.ZeiKubun = hacd.ZeiKubunEnum;
                o.ZeikomiKubun = hacd.ZeikomiKubunEnum;
                o.TankaKeta = hacd.TankaKetaEnum;
                o.SuryoKeta = hacd.SuryoKetaEnum;
                o.SyohinMei = hacd.SyohinMei;
                o.SyohinMei2 = hacd.SyohinMei2;
                o.KikakuKataban = hacd.KikakuKataban;
                o.Color = hacd.Color;
                o.Size = hacd.Size;
                o.SokoCode = hacd.SokoCode;
                o.Irisu = hacd.Irisu;
                o.Hakosu = hacd.Hakosu;
                o.Suryo = hacd.Suryo;
                o.Tani = hacd.Tani;
                o.Tanka = hacd.Tanka;
                o.Kingaku = hacd.Kingaku;
                o.Biko = hacd.Biko;
                o.HyojunShireTanka = hacd.HyojunShireTanka;
                o.ZeiRitsu = hacd.ZeiRitsu;
                o.SotoZeigaku = hacd.SotoZeigaku;
                o.UchiZeigaku = hacd.UchiZeigaku;
                o.SyokanKeisan = hacd.SyokanKeisan;
                o.SyohinKomoku1 = hacd.SyohinKomoku1;
                o.SyohinKomoku2 = hacd.SyohinKomoku2;
                o.SyohinKomoku3 = hacd.SyohinKomoku3;
                o.ShireKomoku1 = hacd.ShireKomoku1;
                o.ShireKomoku2 = hacd.ShireKomoku2;
                o.ShireKomoku3 = hacd.ShireKomoku3;
                o.NyukazumiFlag = hacd.NyukazumiFlagEnum;
                o.NyukaRuikei = hacd.NyukaRuikei;
                o.HikiateJuchuNo = hacd.HikiateJuchuNo;
                o.KoseiSuryo = hacd.KoseiSuryo;
                o.Hitsuyosu = hacd.Hitsuyosu;
                o.YobiShort1 = hacd.YobiShort1;
                o.YobiShort2 = hacd.YobiShort2;
                o.YobiShort3 = hacd.YobiShort3;
                o.YobiInt1 = hacd.YobiInt1;
                o.YobiInt2 = hacd.YobiInt2;
                o.YobiInt3 = hacd.YobiInt3;
                o.YobiDecimal1 = hacd.YobiDecimal1;
                o.YobiDecimal2 = hacd.YobiDecimal2;
                o.YobiDecimal3 = hacd.YobiDecimal3;
                o.YobiString1 = hacd.YobiString1;
                o.YobiString2 = hacd.YobiString2;
                o.YobiString3 = hacd.YobiString3;
                o.IrisuKeta = hacd.IrisuKetaEnum;
                o.HakosuKeta = hacd.HakosuKetaEnum;
                o.SuryoHasu = hacd.SuryoHasuEnum;
                o.Noki = hacd.NokiIntDate;
                o.BaraSuryo = hacd.BaraSuryo;
                o.BaraNyukaRuikei = hacd.BaraNyukaRuikei;
                copied.InputHACDList.Add(o);
            });

            // Totals are assigned field for field into the existing business InputHACT object.
            copied.InputHACT.HeaderId = ap.InputHACT.HeaderId;
            copied.InputHACT.KingakuGokei = ap.InputHACT.KingakuGokei;
            copied.InputHACT.SotoZeiGokei = ap.InputHACT.SotoZeiGokei;
            copied.InputHACT.UchiZeiGokei = ap.InputHACT.UchiZeiGokei;

            // Rows keyed by ZeiRitsu are appended the same way as detail rows, after any rows the
            // target list already holds.
            ap.InputHACZList.ForEach(hacz =>
            {
                TORMETO.Pelrinix.BusinessEntity.BEInputHACZ o = new TORMETO.Pelrinix.BusinessEntity.BEInputHACZ();
                o.HeaderId = hacz.HeaderId;
                o.ZeiRitsu = hacz.ZeiRitsu;
                o.KingakuGokei = hacz.KingakuGokei;
                o.SotoZeiGokei = hacz.SotoZeiGokei;
                o.UchiZeiGokei = hacz.UchiZeiGokei;
                copied.InputHACZList.Add(o);
            });

            copied.InputHACC.HeaderId = ap.InputHACC.HeaderId;
            copied.InputHACC.FusenString = ap.InputHACC.FusenString;
            // Unlike the forward copy, BEVersion is taken from the API entity as sent, with no
            // check or replacement.
            copied.BEVersion = ap.BEVersion;

            return copied;
        }

        /// <summary>
        /// API用のインスタンスを初期化し、
        /// 検索条件をセットします。
        /// </summary>
        /// <param name="query">発注<see cref="System.Collections.Specialized.NameValueCollection">NameValueCollection</see></param>
        /// <returns>発注</returns>
        protected override BEInputCondition CreateCondition(NameValueCollection query)
        {
            // Starts from the base condition built from the query, then adds the order-specific
            // keys below. A key is read only when present, and a value that comes back as zero, a
            // negative number, IntDate.Empty or an empty string is ignored, leaving whatever the
            // base set.
            BEInputCondition condition = base.CreateCondition(query);

            if (query["Id"] != null)
            {
                // Id maps to condition.Id. Example: Id=12 sets 12, while Id=0 or Id=-3 leaves the
                // base value in place.
                int id = PelrinixAccessorCore.GetInt(query, "Id", "発注ヘッダーID");

                if (id > 0)
                {
                    condition.Id = id;
                }
            }

            if (query["Hachubi"] != null)
            {
                // Hachubi is stored in DenpyoHizuke, the name the shared condition type uses for
                // this date.
                IntDate hachubi = PelrinixAccessorCore.GetIntDate(query, "Hachubi", "発注日");

                if (hachubi != IntDate.Empty)
                {
                    condition.DenpyoHizuke = hachubi;
                }
            }

            if (query["ChumonNo"] != null)
            {
                // ChumonNo is read as an integer and stored in DenpyoNo, with the same
                // greater-than-zero rule as Id.
                int chumonno = PelrinixAccessorCore.GetInt(query, "ChumonNo", "注文No");

                if (chumonno > 0)
                {
                    condition.DenpyoNo = chumonno;
                }
            }

            if (query["HachusakiCode"] != null)
            {
                // HachusakiCode goes into TorihikisakiCode; an empty value is skipped.
                string hachusakicode = PelrinixAccessorCore.GetString(query, "HachusakiCode");

                if (!string.IsNullOrEmpty(hachusakicode))
                {
                    condition.TorihikisakiCode = hachusakicode;
                }
            }

            // TaniKubunFlag has three outcomes. With the key absent, IsIncludeTaniKubun2to5 is
            // forced Off in the else branch. With the key present but empty, nothing is assigned
            // and the base value stays. With a non-empty value, the text must parse as an Int32
            // that is a declared OnOffType value, otherwise TormetoIntegratedException is thrown
            // out of this method.
            if (query["TaniKubunFlag"] != null)
            {
                string taniKubunFlag = PelrinixAccessorCore.GetString(query, "TaniKubunFlag");

                if (!string.IsNullOrEmpty(taniKubunFlag))
                {

                    int flag;
                    // Enum.IsDefined receives the parsed number, so only declared OnOffType
                    // numbers pass; a name such as "On" fails Int32.TryParse first and is
                    // rejected.
                    if (Int32.TryParse(taniKubunFlag, out flag) &&
                        Enum.IsDefined(typeof(OnOffType), flag))
                    {

                        condition.IsIncludeTaniKubun2to5 = (OnOffType)flag;

                    }
                    else
                    {
                        // The message embeds the raw text followed by the label 単位区分フラグ, so "abc"
                        // or an undeclared number produces an error naming exactly that input.
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", taniKubunFlag, "単位区分フラグ"));
                    }
                }
            }
            else
            {
                condition.IsIncludeTaniKubun2to5 = OnOffType.Off;
            }

            // Sort order is fixed to FindOrder with Direction true for every query-built
            // condition, overriding anything the base set; CopyToPelrinixCondition instead takes
            // both from the API condition.
            condition.OrderType = BEInputCondition.SearchOrderType.FindOrder;
            condition.Direction = true;

            return condition;
        }

        /// <summary>
        /// APIConditionからBEConditionへデータをコピーします。
        /// </summary>
        /// <param name="be">コピー先BEInputCondition</param>
        /// <param name="ap">コピー元BEInputHACCondition（データソース）</param>
        /// <returns>コピー先BEInputCondition</returns>
        protected override BEInputCondition CopyToPelrinixCondition(BEInputCondition be, BEInputHACCondition ap)
        {
            // Builds on the base copy and overwrites only the filters the API condition uses.
            // Structured filters copy Single, Collection and Operator together, and only when
            // Operator is not None; text filters copy only non-empty strings. An unused filter
            // keeps the value produced by the base copy.
            BEInputCondition pelrinix = base.CopyToPelrinixCondition(be, ap);

            // Example: an IdCondition whose Operator is None leaves Id, IdCollection and
            // IdOperator untouched; any other operator replaces all three at once.
            if (ap.IdCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.Id = ap.IdCondition.Single;
                pelrinix.IdCollection = ap.IdCondition.Collection;
                pelrinix.IdOperator = ap.IdCondition.Operator;
            }
            // API names are translated to the shared condition names here and below: Hachubi to
            // DenpyoHizuke, ChumonNo to DenpyoNo, HachusakiCode to TorihikisakiCode.
            if (ap.HachubiCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.DenpyoHizuke = ap.HachubiCondition.Single;
                pelrinix.DenpyoHizukeCollection = ap.HachubiCondition.Collection;
                pelrinix.DenpyoHizukeOperator = ap.HachubiCondition.Operator;
            }
            if (ap.ChumonNoCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.DenpyoNo = ap.ChumonNoCondition.Single;
                pelrinix.DenpyoNoCollection = ap.ChumonNoCondition.Collection;
                pelrinix.DenpyoNoOperator = ap.ChumonNoCondition.Operator;
            }
            if (ap.HachusakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.TorihikisakiCode = ap.HachusakiCodeCondition.Single;
                pelrinix.TorihikisakiCodeCollection = ap.HachusakiCodeCondition.Collection;
                pelrinix.TorihikisakiCodeOperator = ap.HachusakiCodeCondition.Operator;
            }
            // Text filters carry no operator; HachusakiMei fills TorihikisakiMei1 only.
            if (!string.IsNullOrEmpty(ap.HachusakiMei))
            {
                pelrinix.TorihikisakiMei1 = ap.HachusakiMei;
            }
            if (!string.IsNullOrEmpty(ap.HachusakiHojinBango))
            {
                pelrinix.TorihikisakiHojinBango = ap.HachusakiHojinBango;
            }
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.SyohinCode = ap.SyohinCodeCondition.Single;
                pelrinix.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                pelrinix.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.SyohinMei))
            {
                pelrinix.SyohinMei = ap.SyohinMei;
            }
            if (!string.IsNullOrEmpty(ap.SyohinMei2))
            {
                pelrinix.SyohinMei2 = ap.SyohinMei2;
            }
            // ChumonNo2 maps to DenpyoNo2 as plain text.
            if (!string.IsNullOrEmpty(ap.ChumonNo2))
            {
                pelrinix.DenpyoNo2 = ap.ChumonNo2;
            }
            if (ap.ProCodeCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.ProCode = ap.ProCodeCondition.Single;
                pelrinix.ProCodeCollection = ap.ProCodeCondition.Collection;
                pelrinix.ProCodeOperator = ap.ProCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.ProMei))
            {
                pelrinix.ProMei = ap.ProMei;
            }
            if (!string.IsNullOrEmpty(ap.SenpoTantosyaMei))
            {
                pelrinix.SenpoTantosyaMei = ap.SenpoTantosyaMei;
            }
            if (ap.TantosyaCodeCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.TantosyaCode = ap.TantosyaCodeCondition.Single;
                pelrinix.TantosyaCodeCollection = ap.TantosyaCodeCondition.Collection;
                pelrinix.TantosyaCodeOperator = ap.TantosyaCodeCondition.Operator;
            }
            if (ap.BumonCodeCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.BumonCode = ap.BumonCodeCondition.Single;
                pelrinix.BumonCodeCollection = ap.BumonCodeCondition.Collection;
                pelrinix.BumonCodeOperator = ap.BumonCodeCondition.Operator;
            }
            if (ap.TekiyoCodeCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.TekiyoCode = ap.TekiyoCodeCondition.Single;
                pelrinix.TekiyoCodeCollection = ap.TekiyoCodeCondition.Collection;
                pelrinix.TekiyoCodeOperator = ap.TekiyoCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.Tekiyo))
            {
                pelrinix.Tekiyo = ap.Tekiyo;
            }
            if (!string.IsNullOrEmpty(ap.KikakuKataban))
            {
                pelrinix.KikakuKataban = ap.KikakuKataban;
            }
            if (!string.IsNullOrEmpty(ap.Color))
            {
                pelrinix.Color = ap.Color;
            }
            if (!string.IsNullOrEmpty(ap.Size))
            {
                pelrinix.Size = ap.Size;
            }
            if (!string.IsNullOrEmpty(ap.Biko))
            {
                pelrinix.Biko = ap.Biko;
            }
            // For the two flag filters the operator gates the copy but is not itself passed on;
            // only the Enum value is assigned.
            if (ap.FusenCommentFlagOperator != WhereQueryOperator.None)
            {
                pelrinix.FusenCommentFlag = ap.FusenCommentFlagEnum;
            }
            if (ap.SyoninFlagOperator != WhereQueryOperator.None)
            {
                pelrinix.SyoninFlag = ap.SyoninFlagEnum;
            }
            // KosinUser becomes NyuryokuUser together with its operator but no collection, while
            // Kosinbi below becomes NyuryokuHizuke with all three parts.
            if (ap.KosinUserOperator != WhereQueryOperator.None)
            {
                pelrinix.NyuryokuUser = ap.KosinUser;
                pelrinix.NyuryokuUserOperator = ap.KosinUserOperator;
            }
            if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.NyuryokuHizuke = ap.KosinbiCondition.Single;
                pelrinix.NyuryokuHizukeCollection = ap.KosinbiCondition.Collection;
                pelrinix.NyuryokuHizukeOperator = ap.KosinbiCondition.Operator;
            }
            // OrderType is always replaced by the API value. Direction is copied only when that
            // value is FindOrder; for any other order type Direction keeps the value from the base
            // copy.
            pelrinix.OrderType = ap.OrderTypeEnum;
            if (pelrinix.OrderType == BEInputCondition.SearchOrderType.FindOrder)
            {
                pelrinix.Direction = ap.Direction;
            }
            // Noki is mapped to the second date filter, DenpyoHizuke2.
            if (ap.NokiCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.DenpyoHizuke2 = ap.NokiCondition.Single;
                pelrinix.DenpyoHizuke2Collection = ap.NokiCondition.Collection;
                pelrinix.DenpyoHizuke2Operator = ap.NokiCondition.Operator;
            }
            // ShiresakiKubun1 to ShiresakiKubun5 map to Kubun1Code to Kubun5Code, each with its
            // own operator check.
            if (ap.ShiresakiKubun1Condition.Operator != WhereQueryOperator.None)
            {
                pelrinix.Kubun1Code = ap.ShiresakiKubun1Condition.Single;
                pelrinix.Kubun1CodeCollection = ap.ShiresakiKubun1Condition.Collection;
                pelrinix.Kubun1CodeOperator = ap.ShiresakiKubun1Condition.Operator;
            }
            if (ap.ShiresakiKubun2Condition.Operator != WhereQueryOperator.None)
            {
                pelrinix.Kubun2Code = ap.ShiresakiKubun2Condition.Single;
                pelrinix.Kubun2CodeCollection = ap.ShiresakiKubun2Condition.Collection;
                pelrinix.Kubun2CodeOperator = ap.ShiresakiKubun2Condition.Operator;
            }
            if (ap.ShiresakiKubun3Condition.Operator != WhereQueryOperator.None)
            {
                pelrinix.Kubun3Code = ap.ShiresakiKubun3Condition.Single;
                pelrinix.Kubun3CodeCollection = ap.ShiresakiKubun3Condition.Collection;
                pelrinix.Kubun3CodeOperator = ap.ShiresakiKubun3Condition.Operator;
            }
            if (ap.ShiresakiKubun4Condition.Operator != WhereQueryOperator.None)
            {
                pelrinix.Kubun4Code = ap.ShiresakiKubun4Condition.Single;
                pelrinix.Kubun4CodeCollection = ap.ShiresakiKubun4Condition.Collection;
                pelrinix.Kubun4CodeOperator = ap.ShiresakiKubun4Condition.Operator;
            }
            if (ap.ShiresakiKubun5Condition.Operator != WhereQueryOperator.None)
            {
                pelrinix.Kubun5Code = ap.ShiresakiKubun5Condition.Single;
                pelrinix.Kubun5CodeCollection = ap.ShiresakiKubun5Condition.Collection;
                pelrinix.Kubun5CodeOperator = ap.ShiresakiKubun5Condition.Operator;
            }
            if (ap.ChokusosakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.ChokusosakiCode = ap.ChokusosakiCodeCondition.Single;
                pelrinix.ChokusosakiCodeCollection = ap.ChokusosakiCodeCondition.Collection;
                pelrinix.ChokusosakiCodeOperator = ap.ChokusosakiCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.ChokusosakiMei))
            {
                pelrinix.ChokusosakiMei = ap.ChokusosakiMei;
            }
            if (!string.IsNullOrEmpty(ap.ChokusosakiHojinBango))
            {
                pelrinix.ChokusoHojinBango = ap.ChokusosakiHojinBango;
            }
            // ChokusoTokuisaki filters map to the ChokusoTokui members, just as
            // ChokusosakiHojinBango above maps to ChokusoHojinBango.
            if (ap.ChokusoTokuisakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.ChokusoTokuiCode = ap.ChokusoTokuisakiCodeCondition.Single;
                pelrinix.ChokusoTokuiCodeCollection = ap.ChokusoTokuisakiCodeCondition.Collection;
                pelrinix.ChokusoTokuiCodeOperator = ap.ChokusoTokuisakiCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.ChokusoTokuisakiMei))
            {
                pelrinix.ChokusoTokuiMei = ap.ChokusoTokuisakiMei;
            }
            if (!string.IsNullOrEmpty(ap.ChokusoTokuisakiHojinBango))
            {
                pelrinix.ChokusoTokuiHojinBango = ap.ChokusoTokuisakiHojinBango;
            }
            if (ap.SokoCodeCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.SokoCode = ap.SokoCodeCondition.Single;
                pelrinix.SokoCodeCollection = ap.SokoCodeCondition.Collection;
                pelrinix.SokoCodeOperator = ap.SokoCodeCondition.Operator;
            }
            // Numeric detail filters (Irisu, Hakosu, Suryo, Tanka, Kingaku) keep their names and
            // follow the same three-part copy rule.
            if (ap.IrisuCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.Irisu = ap.IrisuCondition.Single;
                pelrinix.IrisuCollection = ap.IrisuCondition.Collection;
                pelrinix.IrisuOperator = ap.IrisuCondition.Operator;
            }
            if (ap.HakosuCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.Hakosu = ap.HakosuCondition.Single;
                pelrinix.HakosuCollection = ap.HakosuCondition.Collection;
                pelrinix.HakosuOperator = ap.HakosuCondition.Operator;
            }
            if (ap.SuryoCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.Suryo = ap.SuryoCondition.Single;
                pelrinix.SuryoCollection = ap.SuryoCondition.Collection;
                pelrinix.SuryoOperator = ap.SuryoCondition.Operator;
            }
            if (ap.TankaCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.Tanka = ap.TankaCondition.Single;
                pelrinix.TankaCollection = ap.TankaCondition.Collection;
                pelrinix.TankaOperator = ap.TankaCondition.Operator;
            }
            if (ap.KingakuCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.Kingaku = ap.KingakuCondition.Single;
                pelrinix.KingakuCollection = ap.KingakuCondition.Collection;
                pelrinix.KingakuOperator = ap.KingakuCondition.Operator;
            }
            if (ap.SyohinKomoku1Condition.Operator != WhereQueryOperator.None)
            {
                pelrinix.SyohinKomoku1 = ap.SyohinKomoku1Condition.Single;
                pelrinix.SyohinKomoku1Collection = ap.SyohinKomoku1Condition.Collection;
                pelrinix.SyohinKomoku1Operator = ap.SyohinKomoku1Condition.Operator;
            }
            if (ap.SyohinKomoku2Condition.Operator != WhereQueryOperator.None)
            {
                pelrinix.SyohinKomoku2 = ap.SyohinKomoku2Condition.Single;
                pelrinix.SyohinKomoku2Collection = ap.SyohinKomoku2Condition.Collection;
                pelrinix.SyohinKomoku2Operator = ap.SyohinKomoku2Condition.Operator;
            }
            if (ap.SyohinKomoku3Condition.Operator != WhereQueryOperator.None)
            {
                pelrinix.SyohinKomoku3 = ap.SyohinKomoku3Condition.Single;
                pelrinix.SyohinKomoku3Collection = ap.SyohinKomoku3Condition.Collection;
                pelrinix.SyohinKomoku3Operator = ap.SyohinKomoku3Condition.Operator;
            }
            // ShireKomoku1 to ShireKomoku3 are stored in the UriageKomoku1 to UriageKomoku3
            // members of the shared condition.
            if (ap.ShireKomoku1Condition.Operator != WhereQueryOperator.None)
            {
                pelrinix.UriageKomoku1 = ap.ShireKomoku1Condition.Single;
                pelrinix.UriageKomoku1Collection = ap.ShireKomoku1Condition.Collection;
                pelrinix.UriageKomoku1Operator = ap.ShireKomoku1Condition.Operator;
            }
            if (ap.ShireKomoku2Condition.Operator != WhereQueryOperator.None)
            {
                pelrinix.UriageKomoku2 = ap.ShireKomoku2Condition.Single;
                pelrinix.UriageKomoku2Collection = ap.ShireKomoku2Condition.Collection;
                pelrinix.UriageKomoku2Operator = ap.ShireKomoku2Condition.Operator;
            }
            if (ap.ShireKomoku3Condition.Operator != WhereQueryOperator.None)
            {
                pelrinix.UriageKomoku3 = ap.ShireKomoku3Condition.Single;
                pelrinix.UriageKomoku3Collection = ap.ShireKomoku3Condition.Collection;
                pelrinix.UriageKomoku3Operator = ap.ShireKomoku3Condition.Operator;
            }
            // Translates APISearchArrivedType into the condition's SearchArrivedType and stores it
            // in SyukazumiFlag. With an operator set, Arrived, Unarrival and All map one to one,
            // and any other value matches no case, leaving SyukazumiFlag as it was. With no
            // operator the filter defaults to All.
            if (ap.NyukazumiFlagOperator != WhereQueryOperator.None)
            {
                switch (ap.NyukazumiFlagEnum)
                {
                    case APISearchArrivedType.Arrived:
                        pelrinix.SyukazumiFlag = BEInputCondition.SearchArrivedType.ArrivedOnly;
                        break;
                    case APISearchArrivedType.Unarrival:
                        pelrinix.SyukazumiFlag = BEInputCondition.SearchArrivedType.UnarrivalOnly;
                        break;
                    case APISearchArrivedType.All:
                        pelrinix.SyukazumiFlag = BEInputCondition.SearchArrivedType.All;
                        break;
                }
            }
            else
            {
                pelrinix.SyukazumiFlag = BEInputCondition.SearchArrivedType.All;
            }
            // The ZeiRitsu filter uses the same three-part copy rule as the other structured
            // filters.
            if (ap.ZeiRitsuCondition.Operator != WhereQueryOperator.None)
            {
                pelrinix.ZeiRitsu = ap.ZeiRitsuCondition.Single;
                pelrinix.ZeiRitsuCollection = ap.ZeiRitsuCondition.Collection;
                pelrinix.ZeiRitsuOperator = ap.ZeiRitsuCondition.Operator;
            }
            // Assigned without an operator check, so TaniKubunFlagEnum always replaces the base
            // value. This differs from CreateCondition, where only an absent key forces Off.
            pelrinix.IsIncludeTaniKubun2to5 = ap.TaniKubunFlagEnum;

            return pelrinix;
        }

        /// <summary>
        /// 指定された発注をロックします。
        /// </summary>
        /// <param name="targetList">発注</param>
        /// <param name="query">発注ヘッダー/query</param>
        /// <returns>IntegratedResult</returns>
        protected override IntegratedResult LockCore(List<TORMETO.Pelrinix.BusinessEntity.BEInputHAC> targetList, NameValueCollection query)
        {
            // The exist-check setting comes from the query through GetExistCheck and is handed
            // straight to the batch lock along with the entity list.
            bool existCheck = GetExistCheck(query);
            BILockResult<TORMETO.Pelrinix.BusinessEntity.BEInputHAC> resultFromBusiness = CPS3100Factory.Create().BatchLockIntegration(this.CallerId, targetList, existCheck);

            // The API-shaped lock result is filled only on success: the BELock entries first, then
            // the locked entities converted to API form through CopyToAPEntity. On failure it
            // stays empty and is never used.
            BILockInputHACResult resultFromIntegration = new BILockInputHACResult();
            if (resultFromBusiness.Status == BusinessStatus.Success)
            {
                resultFromIntegration.ArrayOfBELock.AddRange(resultFromBusiness.BELockList);
                resultFromIntegration.ArrayOfBEInputHAC.AddRange(CopyToAPEntity(resultFromBusiness.EntityList));
            }

            // Success returns the lock result serialised to XML in BusinessValue; any other status
            // hands the business result to FromBusinessResult instead, and no XML is produced.
            IntegratedResult result = new IntegratedResult();
            if (resultFromBusiness.Status == BusinessStatus.Success)
            {
                result.BusinessValue = IntegrationHelper.SerializeToXml(resultFromIntegration);
            }
            else
            {
                result.FromBusinessResult(resultFromBusiness);
            }
            return result;
        }
        /// <summary>
        /// Sends Fusen updates to the service as given, without reading option flags or converting
        /// entities. Only the transaction scope from the query matters: Individual is the fallback,
        /// and Whole picks BatchModifyFusenIntegrationWholeTransaction.
        /// </summary>
        protected override BEIntegrationResultList<BEFusen> FusenUpdateCore(List<BEFusen> beList, NameValueCollection query)
        {
            UriTransactionScope uriTScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (uriTScope == UriTransactionScope.Whole)
            {
                return CPS3100Factory.Create().BatchModifyFusenIntegrationWholeTransaction(CallerId, beList);
            }
            else
            {
                return CPS3100Factory.Create().BatchModifyFusenIntegration(CallerId, beList);
            }
        }
    }
}
