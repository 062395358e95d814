/*
 * Maps requests between the API-side BEInputKNS entity and the business BEInputKNS in
 * TORMETO.Pelrinix.BusinessEntity. It forwards find, create, modify, erase and lock operations to
 * the service object that CPS4400Factory.Create() returns, passing the base's CallerId each time.
 * Query-string values take two routes: CreateCondition turns raw keys into a search condition, and
 * the create and modify methods parse calculation flags that they set on every entity before the
 * batch call. Create, modify and erase each choose a WholeTransaction call or an ordinary batch
 * call from the transaction scope in the query, with Individual as the default. CopyToAPEntity and
 * CopyToPelrinixEntity mirror each other field by field over the nested header objects and row
 * lists, so a field added to one needs its twin in the other.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections.Specialized;
using BaseFrameworkBEType = TORMETO.BaseFramework;
using IntEntityType = TORMETO.Pelrinix.BusinessEntity;
using IntegratedEntityType = TORMETO.Pelrinix.Integration;
using IntLogicEntityType = TORMETO.Pelrinix.ClientProxy;
using IntLogicEntityUtilType = TORMETO.Pelrinix.ClientProxy;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 一般出入&統合仕入データアクセスクラス
    /// </summary>
    internal sealed class IntegrateKns
        : PelrinixAccessor<IntEntityType.BEInputKNS, BEInputKNS, IntEntityType.BEInputCondition, BEInputKNSCondition>
    {
        /// <summary>
        /// ProgramId, SymbolName and LockTableName hand fixed string identifiers to the
        /// PelrinixAccessor base; the values are only returned here, never computed or checked.
        /// </summary>
        protected override string ProgramId { get { return "PA_KNS"; } }
        protected override string SymbolName { get { return "BCS44"; } }
        protected override string LockTableName { get { return "NYKH"; } }
        /// <summary>
        /// Both Invoke switches answer true to the base class, and LockCore below is the lock
        /// operation this accessor supplies for it.
        /// </summary>
        protected override bool SupportInvoke { get { return true; } }
        protected override bool SupportInvoke_Lock { get { return true; } }
        /// <summary>
        /// The lock key for a BELock is built from its TargetId alone; no other BELock field goes
        /// into the MultipleKey, so entries are told apart here only by TargetId.
        /// </summary>
        protected override MultipleKey GetMultipleKey(IntEntityType.BELock entity) { return new MultipleKey(entity.TargetId); }

        /// <summary>
        /// Holds no state of its own: entityPath and callerId go straight to the base, and the
        /// base's CallerId is later passed to every CPS4400Factory service call in this class.
        /// </summary>
        public IntegrateKns(string entityPath, string callerId)
            : base(entityPath, callerId)
        {   
        }

        /// <summary>
        /// Runs the search through FindIntegration after forcing two flags on the condition. The
        /// condition object is changed in place, so a caller that reuses it afterwards sees
        /// IsWithHistory Off and IsWithSuryoHasu On, whatever it held before.
        /// </summary>
        protected override BusinessEntityResult<List<IntEntityType.BEInputKNS>> FindCore(IntEntityType.BEInputCondition beCondition)
        {
            // A null condition skips both overrides and is forwarded to FindIntegration as null.
            if (beCondition != null)
            {
                // History is always switched off for this accessor, overwriting any value already
                // on the condition.
                beCondition.IsWithHistory = OnOffType.Off;
                // 一般入荷入力・統合仕入伝票の場合は、数量・端数がOn
                beCondition.IsWithSuryoHasu = OnOffType.On;
            }
            // A new service object is taken from CPS4400Factory.Create() on each call rather than
            // kept in a field, and its result is returned as it is, still in business-entity form.
            return CPS4400Factory.Create().FindIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// Applies four query-string options to every entity in targetList, then sends the whole
        /// list to one batch create call. The options are stored on the entities themselves, so
        /// they all have to be set before the service call. An empty list gets no flags but is
        /// still passed on. ModifyCore repeats the same parsing, so a change to any option's rules
        /// has to be made in both methods.
        /// </summary>
        protected override BEIntegrationResultList<IntEntityType::BEInputKNS> CreateCore(string entity, List<IntEntityType::BEInputKNS> targetList, NameValueCollection query)
        {
            // 最終換算単位に対する入荷数量の扱い方
            BaseTotalEntity baseTotal = BaseTotalEntity.TEntity;
            // Enum.IsDefined with a string compares it against member names exactly, case
            // included. Only an exact name such as TEntity is accepted; a number like "0", a
            // lowercase name or unknown text keeps the default TEntity and raises no error.
            if (query["BaseTotalEntity"] != null && Enum.IsDefined(typeof(BaseTotalEntity), query["BaseTotalEntity"]))
            {
                // Parse cannot fail here, because IsDefined has just confirmed the name.
                baseTotal = (BaseTotalEntity)Enum.Parse(typeof(BaseTotalEntity), query["BaseTotalEntity"]);
            }
            // RecaluculateSubtotalByTotal becomes true only for TEntity. Example: with no
            // BaseTotalEntity key, baseTotal stays TEntity and every target gets true; with the
            // exact name of any other member, every target gets false.
            targetList.ForEach(target =>
            {
                // Every target needs a non-null InputNYK, because the flag is written onto it
                // directly.
                target.InputNYK.RecaluculateSubtotalByTotal = (baseTotal == BaseTotalEntity.TEntity);
            });
            // 消費税の内訳計算フラグを取得
            bool calcDetailTax = false;
            // An absent key keeps false. Boolean.TryParse accepts true or false in any letter
            // case, with surrounding spaces allowed, so "True" gives true. "1", "yes" or empty
            // text fail, TryParse writes false, and because its return value is ignored, bad input
            // never raises an error.
            if (query["CalcDetailTax"] != null)
            {
                Boolean.TryParse(query["CalcDetailTax"], out calcDetailTax);
            }
            // The same value goes onto every target; the query offers no per-entity setting.
            targetList.ForEach(target =>
            {
                target.IsCalcDetailTax = calcDetailTax;
            });
            // 合計再計算フラグを取得
            bool calcTotal = false;
            // CalcTotal follows the same rule as CalcDetailTax: only text that parses as true
            // turns it on, and anything else, an absent key included, leaves IsCalcTotal false on
            // every target.
            if (query["CalcTotal"] != null)
            {
                Boolean.TryParse(query["CalcTotal"], out calcTotal);
            }
            targetList.ForEach(target =>
            {
                target.IsCalcTotal = calcTotal;
            });
            // 消費税及び合計の再計算フラグを取得
            bool calcTax = false;
            // The three boolean flags are independent. Example: CalcTax=true with CalcTotal=false
            // sets IsCalcTax true and IsCalcTotal false on each entity, and CalcDetailTax stays
            // false when its key is absent.
            if (query["CalcTax"] != null)
            {
                Boolean.TryParse(query["CalcTax"], out calcTax);
            }
            targetList.ForEach(target =>
            {
                target.IsCalcTax = calcTax;
            });
            // 一括処理単位
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                // ParseTransactionScope falls back to Individual, and only the value Whole leads
                // to this WholeTransaction call; a missing scope and every other scope go to the
                // else branch.
                return CPS4400Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                // Ordinary batch call for Individual or any other non-Whole scope; it receives the
                // same flagged targetList and CallerId as the Whole branch.
                return CPS4400Factory.Create().BatchCreateIntegration(CallerId, targetList);
            }
        }

        /// <summary>
        /// Follows the same steps as CreateCore but ends in the modify calls: the four query
        /// options are parsed the same way and set on every entity before BatchModifyIntegration,
        /// or its WholeTransaction variant, receives the list.
        /// </summary>
        protected override BEIntegrationResultList<IntEntityType::BEInputKNS> ModifyCore(string entity, List<IntEntityType::BEInputKNS> targetList, NameValueCollection query)
        {
            // 最終換算単位に対する入荷数量の扱い方
            BaseTotalEntity baseTotal = BaseTotalEntity.TEntity;
            // As in CreateCore, only an exact BaseTotalEntity member name replaces the default
            // TEntity; anything else is ignored without error.
            if (query["BaseTotalEntity"] != null && Enum.IsDefined(typeof(BaseTotalEntity), query["BaseTotalEntity"]))
            {
                baseTotal = (BaseTotalEntity)Enum.Parse(typeof(BaseTotalEntity), query["BaseTotalEntity"]);
            }
            targetList.ForEach(target =>
            {
                // True for TEntity and false for any other member, written onto each target's
                // InputNYK.
                target.InputNYK.RecaluculateSubtotalByTotal = (baseTotal == BaseTotalEntity.TEntity);
            });
            // 消費税の内訳計算フラグを取得
            bool calcDetailTax = false;
            // A missing or unparsable CalcDetailTax gives false, because TryParse writes false
            // when it fails.
            if (query["CalcDetailTax"] != null)
            {
                Boolean.TryParse(query["CalcDetailTax"], out calcDetailTax);
            }
            targetList.ForEach(target =>
            {
                target.IsCalcDetailTax = calcDetailTax;
            });
            //合計再計算フラグを取得
            bool calcTotal = false;
            if (query["CalcTotal"] != null)
            {
                // Same TryParse rule: only text that parses as true sets IsCalcTotal on the
                // targets below.
                Boolean.TryParse(query["CalcTotal"], out calcTotal);
            }
            targetList.ForEach(target =>
            {
                target.IsCalcTotal = calcTotal;
            });
            // 消費税及び合計の再計算フラグを取得
            bool calcTax = false;
            if (query["CalcTax"] != null)
            {
                // Same TryParse rule again, feeding IsCalcTax on every target.
                Boolean.TryParse(query["CalcTax"], out calcTax);
            }
            targetList.ForEach(target =>
            {
                target.IsCalcTax = calcTax;
            });
            // 一括処理単位
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                // Only a parsed scope of Whole reaches the WholeTransaction modify call; when the
                // query gives no scope the default is Individual.
                return CPS4400Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                // Ordinary modify batch call for every scope other than Whole.
                return CPS4400Factory.Create().BatchModifyIntegration(CallerId, targetList);
            }
        }

        /// <summary>
        /// Erase reads no calculation flags from the query; only the transaction scope matters. Its
        /// result type is BEResultListForIntegrationErasure rather than the BEIntegrationResultList
        /// that create and modify return.
        /// </summary>
        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<IntEntityType::BEInputKNS> targetList, NameValueCollection query)
        {
            // 一括処理単位
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                // A Whole scope routes to BatchEraseIntegrationWholeTransaction; Individual, the
                // default, and any other scope route to BatchEraseIntegration.
                return CPS4400Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                return CPS4400Factory.Create().BatchEraseIntegration(CallerId, targetList);
            }
        }

        /// <summary>
        /// Converts a business entity into the API-side entity. The base conversion runs first, and
        /// its result is then filled field by field. Every nested object touched here (BEInputNYK,
        /// its InputNYKH, InputNYKT and InputNYKC, and the three row lists) must already exist on
        /// the object the base returns, since only the list rows are created in this method.
        /// </summary>
        protected override BEInputKNS CopyToAPEntity(IntEntityType.BEInputKNS be, BEInputKNS ap)
        {
            // Whatever the base copies is kept unless a line below overwrites it.
            BEInputKNS copied = base.CopyToAPEntity(be, ap);
            // State goes to StateEnum. Several API-side names differ from the business ones, so
            // enum values land in *Enum properties and dates such as Shirebi land in *IntDate
            // properties.
            copied.StateEnum = be.State;
            // UpdateLastDenpyoNo is written at two levels, the outer entity and BEInputNYK, both
            // from the outer value on be; be.InputNYK.UpdateLastDenpyoNo is never read.
            copied.UpdateLastDenpyoNo = be.UpdateLastDenpyoNo;
            copied.BEInputNYK.UpdateLastDenpyoNo = be.UpdateLastDenpyoNo;
            // Each InputNYKH field is copied one to one into the matching property of
            // BEInputNYK.InputNYKH, which is already present on the copy.
            copied.BEInputNYK.InputNYKH.Id = be.InputNYK.InputNYKH.Id;
            copied.BEInputNYK.InputNYKH.ShireKamokuEnum = be.InputNYK.InputNYKH.ShireKamoku;
            copied.BEInputNYK.InputNYKH.DenkuEnum = be.InputNYK.InputNYKH.Denku;
            copied.BEInputNYK.InputNYKH.ShirebiIntDate = be.InputNYK.InputNYKH.Shirebi;
            copied.BEInputNYK.InputNYKH.SeisanbiIntDate = be.InputNYK.InputNYKH.Seisanbi;
            copied.BEInputNYK.InputNYKH.DenpyoNo = be.InputNYK.InputNYKH.DenpyoNo;
            copied.BEInputNYK.InputNYKH.ShiresakiCode = be.InputNYK.InputNYKH.ShiresakiCode;
            copied.BEInputNYK.InputNYKH.AitesakiId = be.InputNYK.InputNYKH.AitesakiId;
            copied.BEInputNYK.InputNYKH.ShiresakiMei1 = be.InputNYK.InputNYKH.ShiresakiMei1;
            copied.BEInputNYK.InputNYKH.ShiresakiMei2 = be.InputNYK.InputNYKH.ShiresakiMei2;
            copied.BEInputNYK.InputNYKH.Jyusyo1 = be.InputNYK.InputNYKH.Jyusyo1;
            copied.BEInputNYK.InputNYKH.Jyusyo2 = be.InputNYK.InputNYKH.Jyusyo2;
            copied.BEInputNYK.InputNYKH.YubinBango = be.InputNYK.InputNYKH.YubinBango;
            copied.BEInputNYK.InputNYKH.TelNo = be.InputNYK.InputNYKH.TelNo;
            copied.BEInputNYK.InputNYKH.FAXNo = be.InputNYK.InputNYKH.FAXNo;
            copied.BEInputNYK.InputNYKH.Keisyo = be.InputNYK.InputNYKH.Keisyo;
            copied.BEInputNYK.InputNYKH.MailAddress = be.InputNYK.InputNYKH.MailAddress;
            // The business header's HojinBango is stored under ShiresakiHojinBango on the API
            // side; CopyToPelrinixEntity maps it back.
            copied.BEInputNYK.InputNYKH.ShiresakiHojinBango = be.InputNYK.InputNYKH.HojinBango;
            copied.BEInputNYK.InputNYKH.ZeiKansanEnum = be.InputNYK.InputNYKH.ZeiKansan;
            copied.BEInputNYK.InputNYKH.KingakuHasuEnum = be.InputNYK.InputNYKH.KingakuHasu;
            copied.BEInputNYK.InputNYKH.SyohizeiHasuEnum = be.InputNYK.InputNYKH.SyohizeiHasu;
            copied.BEInputNYK.InputNYKH.SyohizeiTsuchiEnum = be.InputNYK.InputNYKH.SyohizeiTsuchi;
            copied.BEInputNYK.InputNYKH.ShiharaisakiCode = be.InputNYK.InputNYKH.ShiharaisakiCode;
            copied.BEInputNYK.InputNYKH.ChumonNo = be.InputNYK.InputNYKH.ChumonNo;
            copied.BEInputNYK.InputNYKH.SpotAitesakiId = be.InputNYK.InputNYKH.SpotAitesakiId;
            copied.BEInputNYK.InputNYKH.SenpoTantosyaId = be.InputNYK.InputNYKH.SenpoTantosyaId;
            copied.BEInputNYK.InputNYKH.SenpoTantosyaMei = be.InputNYK.InputNYKH.SenpoTantosyaMei;
            copied.BEInputNYK.InputNYKH.BumonCode = be.InputNYK.InputNYKH.BumonCode;
            copied.BEInputNYK.InputNYKH.BumonMei = be.InputNYK.InputNYKH.BumonMei;
            copied.BEInputNYK.InputNYKH.BumonSoko = be.InputNYK.InputNYKH.BumonSoko;
            copied.BEInputNYK.InputNYKH.TantosyaCode = be.InputNYK.InputNYKH.TantosyaCode;
            copied.BEInputNYK.InputNYKH.TantosyaMei = be.InputNYK.InputNYKH.TantosyaMei;
            copied.BEInputNYK.InputNYKH.TekiyoCode = be.InputNYK.InputNYKH.TekiyoCode;
            copied.BEInputNYK.InputNYKH.Tekiyo = be.InputNYK.InputNYKH.Tekiyo;
            copied.BEInputNYK.InputNYKH.ProCode = be.InputNYK.InputNYKH.ProCode;
            copied.BEInputNYK.InputNYKH.ProMei = be.InputNYK.InputNYKH.ProMei;
            copied.BEInputNYK.InputNYKH.DenpyoNo2 = be.InputNYK.InputNYKH.DenpyoNo2;
            copied.BEInputNYK.InputNYKH.NyukaHohoEnum = be.InputNYK.InputNYKH.NyukaHoho;
            copied.BEInputNYK.InputNYKH.TehaiNo = be.InputNYK.InputNYKH.TehaiNo;
            copied.BEInputNYK.InputNYKH.FusenCommentEnum = be.InputNYK.InputNYKH.FusenComment;
            copied.BEInputNYK.InputNYKH.TorokuUser = be.InputNYK.InputNYKH.TorokuUser;
            copied.BEInputNYK.InputNYKH.TorokuProgram = be.InputNYK.InputNYKH.TorokuProgram;
            copied.BEInputNYK.InputNYKH.Torokubi = be.InputNYK.InputNYKH.Torokubi;
            copied.BEInputNYK.InputNYKH.KosinUser = be.InputNYK.InputNYKH.KosinUser;
            copied.BEInputNYK.InputNYKH.KosinProgram = be.InputNYK.InputNYKH.KosinProgram;
            copied.BEInputNYK.InputNYKH.Kosinbi = be.InputNYK.InputNYKH.Kosinbi;
            copied.BEInputNYK.InputNYKH.YobiShort1 = be.InputNYK.InputNYKH.YobiShort1;
            copied.BEInputNYK.InputNYKH.YobiShort2 = be.InputNYK.InputNYKH.YobiShort2;
            copied.BEInputNYK.InputNYKH.YobiShort3 = be.InputNYK.InputNYKH.YobiShort3;
            copied.BEInputNYK.InputNYKH.YobiInt1 = be.InputNYK.InputNYKH.YobiInt1;
            copied.BEInputNYK.InputNYKH.YobiInt2 = be.InputNYK.InputNYKH.YobiInt2;
            copied.BEInputNYK.InputNYKH.YobiDecimal1 = be.InputNYK.InputNYKH.YobiDecimal1;
            copied.BEInputNYK.InputNYKH.YobiDecimal2 = be.InputNYK.InputNYKH.YobiDecimal2;
            copied.BEInputNYK.InputNYKH.YobiDecimal3 = be.InputNYK.InputNYKH.YobiDecimal3;
            copied.BEInputNYK.InputNYKH.YobiString1 = be.InputNYK.InputNYKH.YobiString1;
            copied.BEInputNYK.InputNYKH.YobiString2 = be.InputNYK.InputNYKH.YobiString2;
            copied.BEInputNYK.InputNYKH.YobiString3 = be.InputNYK.InputNYKH.YobiString3;
            copied.BEInputNYK.InputNYKH.SyoninFlagEnum = be.InputNYK.InputNYKH.SyoninFlag;
            copied.BEInputNYK.InputNYKH.SyoninUser = be.InputNYK.InputNYKH.SyoninUser;
            copied.BEInputNYK.InputNYKH.SyoninbiIntDate = be.InputNYK.InputNYKH.Syoninbi;
            // Each InputNYKD row becomes a new BEInputNYKD added with Add, so rows keep their
            // source order and anything the base already put in the list stays ahead of them; an
            // empty source list adds nothing.
            be.InputNYK.InputNYKDList.ForEach(nykd =>
            {
                // One new BEInputNYKD per row, added to the list only after all its fields are
                // set.
                BEInputNYKD wkNykd = new BEInputNYKD();
                wkNykd.HeaderId = nykd.HeaderId;
                wkNykd.Sequence = nykd.Sequence;
                wkNykd.Edaban = nykd.Edaban;
                wkNykd.SyohinCode = nykd.SyohinCode;
                wkNykd.MasterKubunEnum = nykd.MasterKubun;
                wkNykd.TaniKubunEnum = nykd.TaniKubun;
                wkNykd.ZeiKubunEnum = nykd.ZeiKubun;
                wkNykd.ZeikomiKubunEnum = nykd.ZeikomiKubun;
                wkNykd.TankaKetaEnum = nykd.TankaKeta;
                wkNykd.SuryoKetaEnum = nykd.SuryoKeta;
                wkNykd.SyohinMei = nykd.SyohinMei;
                wkNykd.SyohinMei2 = nykd.SyohinMei2;
                wkNykd.KikakuKataban = nykd.KikakuKataban;
                wkNykd.Color = nykd.Color;
                wkNykd.Size = nykd.Size;
                wkNykd.SokoCode = nykd.SokoCode;
                wkNykd.KuEnum = nykd.Ku;
                wkNykd.Irisu = nykd.Irisu;
                wkNykd.Hakosu = nykd.Hakosu;
                wkNykd.Suryo = nykd.Suryo;
                wkNykd.Tani = nykd.Tani;
                wkNykd.Tanka = nykd.Tanka;
                wkNykd.Kingaku = nykd.Kingaku;
                wkNykd.Biko = nykd.Biko;
                wkNykd.HyojunShireTanka = nykd.HyojunShireTanka;
                wkNykd.ZeiRitsu = nykd.ZeiRitsu;
                wkNykd.SotoZeigaku = nykd.SotoZeigaku;
                wkNykd.UchiZeigaku = nykd.UchiZeigaku;
                wkNykd.SyokanKeisan = nykd.SyokanKeisan;
                wkNykd.SyohinKomoku1 = nykd.SyohinKomoku1;
                wkNykd.SyohinKomoku2 = nykd.SyohinKomoku2;
                wkNykd.SyohinKomoku3 = nykd.SyohinKomoku3;
                wkNykd.ShireKomoku1 = nykd.ShireKomoku1;
                wkNykd.ShireKomoku2 = nykd.ShireKomoku2;
                wkNykd.ShireKomoku3 = nykd.ShireKomoku3;
                wkNykd.NyukaShiji = nykd.NyukaShiji;
                wkNykd.HachuHeaderId = nykd.HachuHeaderId;
                wkNykd.HachuSequence = nykd.HachuSequence;
                wkNykd.NyukaKubunEnum = nykd.NyukaKubun;
                wkNykd.YobiShort1 = nykd.YobiShort1;
                wkNykd.YobiShort2 = nykd.YobiShort2;
                wkNykd.YobiShort3 = nykd.YobiShort3;
                wkNykd.YobiInt1 = nykd.YobiInt1;
                wkNykd.YobiInt2 = nykd.YobiInt2;
                wkNykd.YobiInt3 = nykd.YobiInt3;
                wkNykd.YobiDecimal1 = nykd.YobiDecimal1;
                wkNykd.YobiDecimal2 = nykd.YobiDecimal2;
                wkNykd.YobiDecimal3 = nykd.YobiDecimal3;
                wkNykd.YobiString1 = nykd.YobiString1;
                wkNykd.YobiString2 = nykd.YobiString2;
                wkNykd.YobiString3 = nykd.YobiString3;
                // ShiharaiSumiFlag on the business row goes to ShiharaizumiFlagEnum; the two types
                // spell the name differently.
                wkNykd.ShiharaizumiFlagEnum = nykd.ShiharaiSumiFlag;
                wkNykd.IrisuKetaEnum = nykd.IrisuKeta;
                wkNykd.HakosuKetaEnum = nykd.HakosuKeta;
                wkNykd.SuryoHasuEnum = nykd.SuryoHasu;
                wkNykd.BaraSuryo = nykd.BaraSuryo;
                wkNykd.LotId = nykd.LotId;
                wkNykd.LotNo = nykd.LotNo;
                // LotYukoKigen lands in LotYukoKigenIntDate, following the same *IntDate rule as
                // the header dates.
                wkNykd.LotYukoKigenIntDate = nykd.LotYukoKigen;
                copied.BEInputNYK.InputNYKDList.Add(wkNykd);
            });
            // InputNYKT is a single object rather than a list, so its fields are overwritten in
            // place on the existing object.
            copied.BEInputNYK.InputNYKT.HeaderId = be.InputNYK.InputNYKT.HeaderId;
            // ShireGokei on the business side becomes KingakuGokei on the API side; the same
            // renaming happens inside each InputNYKZ row below.
            copied.BEInputNYK.InputNYKT.KingakuGokei = be.InputNYK.InputNYKT.ShireGokei;
            copied.BEInputNYK.InputNYKT.SotoZeiGokei = be.InputNYK.InputNYKT.SotoZeiGokei;
            copied.BEInputNYK.InputNYKT.UchiZeiGokei = be.InputNYK.InputNYKT.UchiZeiGokei;
            copied.BEInputNYK.InputNYKT.Hasu = be.InputNYK.InputNYKT.Hasu;
            copied.BEInputNYK.InputNYKT.Hosei = be.InputNYK.InputNYKT.Hosei;
            copied.BEInputNYK.InputNYKT.HoseiHizukeIntDate = be.InputNYK.InputNYKT.HoseiHizuke;
            // Each InputNYKZ row is copied into a new BEInputNYKZ carrying its HeaderId and
            // ZeiRitsu, and appended in source order.
            be.InputNYK.InputNYKZList.ForEach(nykz =>
            {
                BEInputNYKZ wkNykz = new BEInputNYKZ();
                wkNykz.HeaderId = nykz.HeaderId;
                wkNykz.ZeiRitsu = nykz.ZeiRitsu;
                wkNykz.KingakuGokei = nykz.ShireGokei;
                wkNykz.SotoZeiGokei = nykz.SotoZeiGokei;
                wkNykz.UchiZeiGokei = nykz.UchiZeiGokei;
                wkNykz.Hasu = nykz.Hasu;
                wkNykz.Hosei = nykz.Hosei;
                wkNykz.HoseiHizukeIntDate = nykz.HoseiHizuke;
                copied.BEInputNYK.InputNYKZList.Add(wkNykz);
            });
            // InputNYKC carries only HeaderId and FusenString in this mapping.
            copied.BEInputNYK.InputNYKC.HeaderId = be.InputNYK.InputNYKC.HeaderId;
            copied.BEInputNYK.InputNYKC.FusenString = be.InputNYK.InputNYKC.FusenString;
            // BE仕入伝票ヘッダ共通
            copied.BEInputNYK.BEVersion = 500;
            // 統合仕入伝票
            be.InputKNSDList.ForEach(Knsd =>
                {
                    // InputKNSD rows go into the outer copied.InputKNSDList, not under BEInputNYK;
                    // SyukaId, DenpyoNo and Hitsuyosu appear only on these rows.
                    BEInputKNSD wkKnsd = new BEInputKNSD();
                    wkKnsd.SyukaId = Knsd.SyukaId;
                    wkKnsd.DenpyoNo = Knsd.DenpyoNo;
                    wkKnsd.SyohinCode = Knsd.SyohinCode;
                    wkKnsd.SyohinMei = Knsd.SyohinMei;
                    wkKnsd.SyohinMei2 = Knsd.SyohinMei2;
                    wkKnsd.ZeiKubunEnum = Knsd.ZeiKubun;
                    wkKnsd.ZeikomiKubunEnum = Knsd.ZeikomiKubun;
                    wkKnsd.ZeiRitsu = Knsd.ZeiRitsu;
                    wkKnsd.TankaKetaEnum = Knsd.TankaKeta;
                    wkKnsd.SuryoKetaEnum = Knsd.SuryoKeta;
                    wkKnsd.IrisuKetaEnum = Knsd.IrisuKeta;
                    wkKnsd.HakosuKetaEnum = Knsd.HakosuKeta;
                    wkKnsd.SokoCode = Knsd.SokoCode;
                    wkKnsd.Irisu = Knsd.Irisu;
                    wkKnsd.Hitsuyosu = Knsd.Hitsuyosu;
                    wkKnsd.Suryo = Knsd.Suryo;
                    wkKnsd.Tani = Knsd.Tani;
                    wkKnsd.Tanka = Knsd.Tanka;
                    wkKnsd.YobiShort1 = Knsd.YobiShort1;
                    wkKnsd.YobiShort2 = Knsd.YobiShort2;
                    wkKnsd.YobiShort3 = Knsd.YobiShort3;
                    wkKnsd.YobiInt1 = Knsd.YobiInt1;
                    wkKnsd.YobiInt2 = Knsd.YobiInt2;
                    wkKnsd.YobiInt3 = Knsd.YobiInt3;
                    wkKnsd.YobiDecimal1 = Knsd.YobiDecimal1;
                    wkKnsd.YobiDecimal2 = Knsd.YobiDecimal2;
                    wkKnsd.YobiDecimal3 = Knsd.YobiDecimal3;
                    wkKnsd.YobiString1 = Knsd.YobiString1;
                    wkKnsd.YobiString2 = Knsd.YobiString2;
                    wkKnsd.YobiString3 = Knsd.YobiString3;
                    // Kosinbi is assigned as it is, while LotYukoKigen below goes into an IntDate
                    // property.
                    wkKnsd.Kosinbi = Knsd.Kosinbi;
                    wkKnsd.LotId = Knsd.LotId;
                    wkKnsd.LotNo = Knsd.LotNo;
                    wkKnsd.LotYukoKigenIntDate = Knsd.LotYukoKigen;
                    copied.InputKNSDList.Add(wkKnsd);
                });
            // The outer BEVersion is set to 400 and BEInputNYK.BEVersion to 500, replacing
            // whatever the base copy held. CopyToPelrinixEntity does not restore fixed values; it
            // forwards the API entity's versions unchanged.
            copied.BEVersion = 400;
            return copied;
        }

        /// <summary>
        /// Converts an API-side entity into the business entity, the inverse of CopyToAPEntity.
        /// Every *Enum and *IntDate property is read back into its plain counterpart, and new rows
        /// are appended to InputNYKDList, InputNYKZList and InputKNSDList. As in the other
        /// direction, the nested objects must already exist on the object that
        /// base.CopyToPelrinixEntity returns.
        /// </summary>
        protected override IntEntityType::BEInputKNS CopyToPelrinixEntity(BEInputKNS ap, IntEntityType.BEInputKNS be)
        {
            IntEntityType.BEInputKNS copied = base.CopyToPelrinixEntity(ap, be);
            copied.State = ap.StateEnum;
            copied.UpdateLastDenpyoNo = ap.UpdateLastDenpyoNo;
            // As in the other direction, InputNYK's UpdateLastDenpyoNo takes the outer value;
            // ap.BEInputNYK.UpdateLastDenpyoNo is never read.
            copied.InputNYK.UpdateLastDenpyoNo = ap.UpdateLastDenpyoNo;
            copied.InputNYK.InputNYKH.Id = ap.BEInputNYK.InputNYKH.Id;
            copied.InputNYK.InputNYKH.ShireKamoku = ap.BEInputNYK.InputNYKH.ShireKamokuEnum;
            copied.InputNYK.InputNYKH.Denku = ap.BEInputNYK.InputNYKH.DenkuEnum;
            copied.InputNYK.InputNYKH.Shirebi = ap.BEInputNYK.InputNYKH.ShirebiIntDate;
            copied.InputNYK.InputNYKH.Seisanbi = ap.BEInputNYK.InputNYKH.SeisanbiIntDate;
            copied.InputNYK.InputNYKH.DenpyoNo = ap.BEInputNYK.InputNYKH.DenpyoNo;
            copied.InputNYK.InputNYKH.ShiresakiCode = ap.BEInputNYK.InputNYKH.ShiresakiCode;
            copied.InputNYK.InputNYKH.AitesakiId = ap.BEInputNYK.InputNYKH.AitesakiId;
            copied.InputNYK.InputNYKH.ShiresakiMei1 = ap.BEInputNYK.InputNYKH.ShiresakiMei1;
            copied.InputNYK.InputNYKH.ShiresakiMei2 = ap.BEInputNYK.InputNYKH.ShiresakiMei2;
            copied.InputNYK.InputNYKH.Jyusyo1 = ap.BEInputNYK.InputNYKH.Jyusyo1;
            copied.InputNYK.InputNYKH.Jyusyo2 = ap.BEInputNYK.InputNYKH.Jyusyo2;
            copied.InputNYK.InputNYKH.YubinBango = ap.BEInputNYK.InputNYKH.YubinBango;
            copied.InputNYK.InputNYKH.TelNo = ap.BEInputNYK.InputNYKH.TelNo;
            copied.InputNYK.InputNYKH.FAXNo = ap.BEInputNYK.InputNYKH.FAXNo;
            copied.InputNYK.InputNYKH.Keisyo = ap.BEInputNYK.InputNYKH.Keisyo;
            copied.InputNYK.InputNYKH.MailAddress = ap.BEInputNYK.InputNYKH.MailAddress;
            // ShiresakiHojinBango goes back into HojinBango.
            copied.InputNYK.InputNYKH.HojinBango = ap.BEInputNYK.InputNYKH.ShiresakiHojinBango;
            copied.InputNYK.InputNYKH.ZeiKansan = ap.BEInputNYK.InputNYKH.ZeiKansanEnum;
            copied.InputNYK.InputNYKH.KingakuHasu = ap.BEInputNYK.InputNYKH.KingakuHasuEnum;
            copied.InputNYK.InputNYKH.SyohizeiHasu = ap.BEInputNYK.InputNYKH.SyohizeiHasuEnum;
            copied.InputNYK.InputNYKH.SyohizeiTsuchi = ap.BEInputNYK.InputNYKH.SyohizeiTsuchiEnum;
            copied.InputNYK.InputNYKH.ShiharaisakiCode = ap.BEInputNYK.InputNYKH.ShiharaisakiCode;
            copied.InputNYK.InputNYKH.ChumonNo = ap.BEInputNYK.InputNYKH.ChumonNo;
            copied.InputNYK.InputNYKH.SpotAitesakiId = ap.BEInputNYK.InputNYKH.SpotAitesakiId;
            copied.InputNYK.InputNYKH.SenpoTantosyaId = ap.BEInputNYK.InputNYKH.SenpoTantosyaId;
            copied.InputNYK.InputNYKH.SenpoTantosyaMei = ap.BEInputNYK.InputNYKH.SenpoTantosyaMei;
            copied.InputNYK.InputNYKH.BumonCode = ap.BEInputNYK.InputNYKH.BumonCode;
            copied.InputNYK.InputNYKH.BumonMei = ap.BEInputNYK.InputNYKH.BumonMei;
            copied.InputNYK.InputNYKH.BumonSoko = ap.BEInputNYK.InputNYKH.BumonSoko;
            copied.InputNYK.InputNYKH.TantosyaCode = ap.BEInputNYK.InputNYKH.TantosyaCode;
            copied.InputNYK.InputNYKH.TantosyaMei = ap.BEInputNYK.InputNYKH.TantosyaMei;
            copied.InputNYK.InputNYKH.TekiyoCode = ap.BEInputNYK.InputNYKH.TekiyoCode;
            copied.InputNYK.InputNYKH.Tekiyo = ap.BEInputNYK.InputNYKH.Tekiyo;
            copied.InputNYK.InputNYKH.ProCode = ap.BEInputNYK.InputNYKH.ProCode;
            copied.InputNYK.InputNYKH.ProMei = ap.BEInputNYK.InputNYKH.ProMei;
            copied.InputNYK.InputNYKH.DenpyoNo2 = ap.BEInputNYK.InputNYKH.DenpyoNo2;
            copied.InputNYK.InputNYKH.NyukaHoho = ap.BEInputNYK.InputNYKH.NyukaHohoEnum;
            copied.InputNYK.InputNYKH.TehaiNo = ap.BEInputNYK.InputNYKH.TehaiNo;
            copied.InputNYK.InputNYKH.FusenComment = ap.BEInputNYK.InputNYKH.FusenCommentEnum;
            copied.InputNYK.InputNYKH.TorokuUser = ap.BEInputNYK.InputNYKH.TorokuUser;
            copied.InputNYK.InputNYKH.TorokuProgram = ap.BEInputNYK.InputNYKH.TorokuProgram;
            copied.InputNYK.InputNYKH.Torokubi = ap.BEInputNYK.InputNYKH.Torokubi;
            copied.InputNYK.InputNYKH.KosinUser = ap.BEInputNYK.InputNYKH.KosinUser;
            copied.InputNYK.InputNYKH.KosinProgram = ap.BEInputNYK.InputNYKH.KosinProgram;
            copied.InputNYK.InputNYKH.Kosinbi = ap.BEInputNYK.InputNYKH.Kosinbi;
            copied.InputNYK.InputNYKH.YobiShort1 = ap.BEInputNYK.InputNYKH.YobiShort1;
            copied.InputNYK.InputNYKH.YobiShort2 = ap.BEInputNYK.InputNYKH.YobiShort2;
            copied.InputNYK.InputNYKH.YobiShort3 = ap.BEInputNYK.InputNYKH.YobiShort3;
            copied.InputNYK.InputNYKH.YobiInt1 = ap.BEInputNYK.InputNYKH.YobiInt1;
            copied.InputNYK.InputNYKH.YobiInt2 = ap.BEInputNYK.InputNYKH.YobiInt2;
            copied.InputNYK.InputNYKH.YobiDecimal1 = ap.BEInputNYK.InputNYKH.YobiDecimal1;
            copied.InputNYK.InputNYKH.YobiDecimal2 = ap.BEInputNYK.InputNYKH.YobiDecimal2;
            copied.InputNYK.InputNYKH.YobiDecimal3 = ap.BEInputNYK.InputNYKH.YobiDecimal3;
            copied.InputNYK.InputNYKH.YobiString1 = ap.BEInputNYK.InputNYKH.YobiString1;
            copied.InputNYK.InputNYKH.YobiString2 = ap.BEInputNYK.InputNYKH.YobiString2;
            copied.InputNYK.InputNYKH.YobiString3 = ap.BEInputNYK.InputNYKH.YobiString3;
            copied.InputNYK.InputNYKH.SyoninFlag = ap.BEInputNYK.InputNYKH.SyoninFlagEnum;
            copied.InputNYK.InputNYKH.SyoninUser = ap.BEInputNYK.InputNYKH.SyoninUser;
            copied.InputNYK.InputNYKH.Syoninbi = ap.BEInputNYK.InputNYKH.SyoninbiIntDate;
            // Rows are rebuilt as new IntEntityType.BEInputNYKD objects in source order; an empty
            // API list leaves the business list as the base produced it.
            ap.BEInputNYK.InputNYKDList.ForEach(nykd =>
            {
                IntEntityType.BEInputNYKD wkNykd = new IntEntityType.BEInputNYKD();
                wkNykd.HeaderId = nykd.HeaderId;
                wkNykd.Sequence = nykd.Sequence;
                wkNykd.Edaban = nykd.Edaban;
                wkNykd.SyohinCode = nykd.SyohinCode;
                wkNykd.MasterKubun = nykd.MasterKubunEnum;
                wkNykd.TaniKubun = nykd.TaniKubunEnum;
                wkNykd.ZeiKubun = nykd.ZeiKubunEnum;
                wkNykd.ZeikomiKubun = nykd.ZeikomiKubunEnum;
                wkNykd.TankaKeta = nykd.TankaKetaEnum;
                wkNykd.SuryoKeta = nykd.SuryoKetaEnum;
                wkNykd.SyohinMei = nykd.SyohinMei;
                wkNykd.SyohinMei2 = nykd.SyohinMei2;
                wkNykd.KikakuKataban = nykd.KikakuKataban;
                wkNykd.Color = nykd.Color;
                wkNykd.Size = nykd.Size;
                wkNykd.SokoCode = nykd.SokoCode;
                wkNykd.Ku = nykd.KuEnum;
                wkNykd.Irisu = nykd.Irisu;
                wkNykd.Hakosu = nykd.Hakosu;
                wkNykd.Suryo = nykd.Suryo;
                wkNykd.Tani = nykd.Tani;
                wkNykd.Tanka = nykd.Tanka;
                wkNykd.Kingaku = nykd.Kingaku;
                wkNykd.Biko = nykd.Biko;
                wkNykd.HyojunShireTanka = nykd.HyojunShireTanka;
                wkNykd.ZeiRitsu = nykd.ZeiRitsu;
                wkNykd.SotoZeigaku = nykd.SotoZeigaku;
                wkNykd.UchiZeigaku = nykd.UchiZeigaku;
                wkNykd.SyokanKeisan = nykd.SyokanKeisan;
                wkNykd.SyohinKomoku1 = nykd.SyohinKomoku1;
                wkNykd.SyohinKomoku2 = nykd.SyohinKomoku2;
                wkNykd.SyohinKomoku3 = nykd.SyohinKomoku3;
                wkNykd.ShireKomoku1 = nykd.ShireKomoku1;
                wkNykd.ShireKomoku2 = nykd.ShireKomoku2;
                wkNykd.ShireKomoku3 = nykd.ShireKomoku3;
                wkNykd.NyukaShiji = nykd.NyukaShiji;
                wkNykd.HachuHeaderId = nykd.HachuHeaderId;
                wkNykd.HachuSequence = nykd.HachuSequence;
                wkNykd.NyukaKubun = nykd.NyukaKubunEnum;
                wkNykd.YobiShort1 = nykd.YobiShort1;
                wkNykd.YobiShort2 = nykd.YobiShort2;
                wkNykd.YobiShort3 = nykd.YobiShort3;
                wkNykd.YobiInt1 = nykd.YobiInt1;
                wkNykd.YobiInt2 = nykd.YobiInt2;
                wkNykd.YobiInt3 = nykd.YobiInt3;
                wkNykd.YobiDecimal1 = nykd.YobiDecimal1;
                wkNykd.YobiDecimal2 = nykd.YobiDecimal2;
                wkNykd.YobiDecimal3 = nykd.YobiDecimal3;
                wkNykd.YobiString1 = nykd.YobiString1;
                wkNykd.YobiString2 = nykd.YobiString2;
                wkNykd.YobiString3 = nykd.YobiString3;
                // ShiharaizumiFlagEnum goes back into ShiharaiSumiFlag.
                wkNykd.ShiharaiSumiFlag = nykd.ShiharaizumiFlagEnum;
                wkNykd.IrisuKeta = nykd.IrisuKetaEnum;
                wkNykd.HakosuKeta = nykd.HakosuKetaEnum;
                wkNykd.SuryoHasu = nykd.SuryoHasuEnum;
                wkNykd.BaraSuryo = nykd.BaraSuryo;
                wkNykd.LotId = nykd.LotId;
                wkNykd.LotNo = nykd.LotNo;
                wkNykd.LotYukoKigen = nykd.LotYukoKigenIntDate;
                copied.InputNYK.InputNYKDList.Add(wkNykd);
            });
            copied.InputNYK.InputNYKT.HeaderId = ap.BEInputNYK.InputNYKT.HeaderId;
            // KingakuGokei goes back to ShireGokei, undoing the renaming in CopyToAPEntity; each
            // InputNYKZ row below does the same.
            copied.InputNYK.InputNYKT.ShireGokei = ap.BEInputNYK.InputNYKT.KingakuGokei;
            copied.InputNYK.InputNYKT.SotoZeiGokei = ap.BEInputNYK.InputNYKT.SotoZeiGokei;
            copied.InputNYK.InputNYKT.UchiZeiGokei = ap.BEInputNYK.InputNYKT.UchiZeiGokei;
            copied.InputNYK.InputNYKT.Hasu = ap.BEInputNYK.InputNYKT.Hasu;
            copied.InputNYK.InputNYKT.Hosei = ap.BEInputNYK.InputNYKT.Hosei;
            copied.InputNYK.InputNYKT.HoseiHizuke = ap.BEInputNYK.InputNYKT.HoseiHizukeIntDate;
            ap.BEInputNYK.InputNYKZList.ForEach(nykz =>
            {
                // Each API-side tax row becomes a new IntEntityType.BEInputNYKZ, appended in
                // source order.
                IntEntityType.BEInputNYKZ wkNykz = new IntEntityType.BEInputNYKZ();
                wkNykz.HeaderId = nykz.HeaderId;
                wkNykz.ZeiRitsu = nykz.ZeiRitsu;
                wkNykz.ShireGokei = nykz.KingakuGokei;
                wkNykz.SotoZeiGokei = nykz.SotoZeiGokei;
                wkNykz.UchiZeiGokei = nykz.UchiZeiGokei;
                wkNykz.Hasu = nykz.Hasu;
                wkNykz.Hosei = nykz.Hosei;
                wkNykz.HoseiHizuke = nykz.HoseiHizukeIntDate;
                copied.InputNYK.InputNYKZList.Add(wkNykz);
            });
            copied.InputNYK.InputNYKC.HeaderId = ap.BEInputNYK.InputNYKC.HeaderId;
            copied.InputNYK.InputNYKC.FusenString = ap.BEInputNYK.InputNYKC.FusenString;
            // BE仕入伝票ヘッダ共通
            copied.InputNYK.BEVersion = ap.BEInputNYK.BEVersion;
            // 統合仕入伝票
            ap.InputKNSDList.ForEach(Knsd =>
            {
                // Each API-side BEInputKNSD becomes a new IntEntityType.BEInputKNSD on the outer
                // InputKNSDList, with LotYukoKigenIntDate mapped back to LotYukoKigen at the end
                // of the row.
                IntEntityType.BEInputKNSD wkKnsd = new IntEntityType.BEInputKNSD();
                wkKnsd.SyukaId = Knsd.SyukaId;
                wkKnsd.DenpyoNo = Knsd.DenpyoNo;
                wkKnsd.SyohinCode = Knsd.SyohinCode;
                wkKnsd.SyohinMei = Knsd.SyohinMei;
                wkKnsd.SyohinMei2 = Knsd.SyohinMei2;
                wkKnsd.ZeiKubun = Knsd.ZeiKubunEnum;
                wkKnsd.ZeikomiKubun = Knsd.ZeikomiKubunEnum;
                wkKnsd.ZeiRitsu = Knsd.ZeiRitsu;
                wkKnsd.TankaKeta = Knsd.TankaKetaEnum;
                wkKnsd.SuryoKeta = Knsd.SuryoKetaEnum;
                wkKnsd.IrisuKeta = Knsd.IrisuKetaEnum;
                wkKnsd.HakosuKeta = Knsd.HakosuKetaEnum;
                wkKnsd.SokoCode = Knsd.SokoCode;
                wkKnsd.Irisu = Knsd.Irisu;
                wkKnsd.Tani = Knsd.Tani;
                wkKnsd.Hitsuyosu = Knsd.Hitsuyosu;
                wkKnsd.Suryo = Knsd.Suryo;
                wkKnsd.Tanka = Knsd.Tanka;
                wkKnsd.YobiShort1 = Knsd.YobiShort1;
                wkKnsd.YobiShort2 = Knsd.YobiShort2;
                wkKnsd.YobiShort3 = Knsd.YobiShort3;
                wkKnsd.YobiInt1 = Knsd.YobiInt1;
                wkKnsd.YobiInt2 = Knsd.YobiInt2;
                wkKnsd.YobiInt3 = Knsd.YobiInt3;
                wkKnsd.YobiDecimal1 = Knsd.YobiDecimal1;
                wkKnsd.YobiDecimal2 = Knsd.YobiDecimal2;
                wkKnsd.YobiDecimal3 = Knsd.YobiDecimal3;
                wkKnsd.YobiString1 = Knsd.YobiString1;
                wkKnsd.YobiString2 = Knsd.YobiString2;
                wkKnsd.YobiString3 = Knsd.YobiString3;
                wkKnsd.Kosinbi = Knsd.Kosinbi;
                wkKnsd.LotId = Knsd.LotId;
                wkKnsd.LotNo = Knsd.LotNo;
                wkKnsd.LotYukoKigen = Knsd.LotYukoKigenIntDate;
                copied.InputKNSDList.Add(wkKnsd);
            });
            // Both version numbers come from the API entity here, the nested one from
            // ap.BEInputNYK.BEVersion a few steps above, instead of the fixed 400 and 500 used
            // when converting the other way.
            copied.BEVersion = ap.BEVersion;
            return copied;
        }

        /// <summary>
        /// Builds the business search condition from raw query-string keys, starting from what
        /// base.CreateCondition returns. Each key is read only when present. Id and DenpyoNo values
        /// of zero or below and empty Shirebi or ShiresakiCode values are dropped, while malformed
        /// Denku and TaniKubunFlag values throw TormetoIntegratedException. OrderType InputOrder
        /// and Direction true are then set whatever the query says.
        /// </summary>
        protected override IntEntityType.BEInputCondition CreateCondition(NameValueCollection query)
        {
            // Fields the query does not mention keep the base's values, except OrderType and
            // Direction, which are always set below, and IsIncludeTaniKubun2to5, which is set to
            // Off when its key is absent.
            IntEntityType.BEInputCondition beCondition = base.CreateCondition(query);

            // ID
            if (query["Id"] != null)
            {
                int wkInt = PelrinixAccessorCore.GetInt(query, "Id", "仕入ヘッダーID");
                // Only a positive result is used: Id=0 or a negative Id leaves beCondition.Id as
                // the base set it, so zero cannot be searched for through this key.
                if (wkInt > 0)
                {
                    beCondition.Id = wkInt;
                }
            }
            // 仕入日
            if (query["Shirebi"] != null)
            {
                // Shirebi is stored in the DenpyoHizuke field of the condition; an IntDate.Empty
                // result means no date filter is added.
                IntDate wkIntDate = PelrinixAccessorCore.GetIntDate(query, "Shirebi", "仕入日");
                if (wkIntDate != IntDate.Empty)
                {
                    beCondition.DenpyoHizuke = wkIntDate;
                }
            }
            // 伝票No
            if (query["DenpyoNo"] != null)
            {
                // DenpyoNo follows the same rule as Id: values of zero or below are dropped.
                int wkInt = PelrinixAccessorCore.GetInt(query, "DenpyoNo", "伝票No");
                if (wkInt > 0)
                {
                    beCondition.DenpyoNo = wkInt;
                }
            }
            // 仕入先コード
            if (query["ShiresakiCode"] != null)
            {
                // ShiresakiCode filters through TorihikisakiCode; a null or empty string from
                // GetString sets nothing.
                string wkStr = PelrinixAccessorCore.GetString(query, "ShiresakiCode");
                if (!string.IsNullOrEmpty(wkStr))
                {
                    beCondition.TorihikisakiCode = wkStr;
                }
            }
            // 伝区
            if (query["Denku"] != null)
            {
                // Denku must be an integer that names a defined Denku member. Example: such a
                // number sets Denku; "abc", or a number outside the enum, throws
                // TormetoIntegratedException with the raw text in its message; an empty value is
                // skipped without error.
                string wkData = PelrinixAccessorCore.GetString(query, "Denku");
                int wkInt;
                if (!string.IsNullOrEmpty(wkData))
                {
                    if (Int32.TryParse(wkData, out wkInt) && Enum.IsDefined(typeof(IntEntityType.Denku), wkInt))
                    {
                        beCondition.Denku = (IntEntityType.Denku)wkInt;
                    }
                    else
                    {
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", wkData, "伝区"));
                    }
                }
            }
            // 単位区分フラグ
            if (query["TaniKubunFlag"] != null)
            {
                // TaniKubunFlag gets the same integer-and-defined-member check, this time against
                // OnOffType, and feeds IsIncludeTaniKubun2to5.
                string wkData = PelrinixAccessorCore.GetString(query, "TaniKubunFlag");
                int wkInt;
                if (!string.IsNullOrEmpty(wkData))
                {
                    if (Int32.TryParse(wkData, out wkInt) && Enum.IsDefined(typeof(IntEntityType.OnOffType), wkInt))
                    {
                        beCondition.IsIncludeTaniKubun2to5 = (IntEntityType.OnOffType)wkInt;
                    }
                    else
                    {
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", wkData, "単位区分フラグ"));
                    }
                }
            }
            else
            {
                // Unlike the other keys, an absent TaniKubunFlag is not left to the base:
                // IsIncludeTaniKubun2to5 is forced Off. A key that is present with an empty value
                // takes neither branch and keeps the base's value.
                beCondition.IsIncludeTaniKubun2to5 = OnOffType.Off;
            }
            // 並び順
            beCondition.OrderType = BEInputCondition.SearchOrderType.InputOrder;
            // 並び順方向
            beCondition.Direction = true;

            // OrderType and Direction are set just above on every call, overwriting anything the
            // base supplied; no query key changes them in this method.
            return beCondition;
        }

        /// <summary>
        /// Copies an API-side search condition onto the business condition that the base returns.
        /// Most filters have a Single value, a Collection and an Operator, and the three are copied
        /// together only when Operator is not None. Free-text filters are copied only when
        /// non-empty. OrderType and TaniKubunFlag are copied unconditionally. Many API names land
        /// in differently named business fields, so follow the assignments rather than the names.
        /// </summary>
        protected override IntEntityType::BEInputCondition CopyToPelrinixCondition(IntEntityType::BEInputCondition be, BEInputKNSCondition ap)
        {
            // A filter whose Operator is None, or whose text is null or empty, leaves the base's
            // value in place instead of clearing it.
            IntEntityType.BEInputCondition copied = base.CopyToPelrinixCondition(be, ap);
            // id
            if (ap.IdCondition.Operator != WhereQueryOperator.None)
            {
                // Single and Collection are both copied whatever the operator is, next to the
                // operator itself.
                copied.Id = ap.IdCondition.Single;
                copied.IdCollection = ap.IdCondition.Collection;
                copied.IdOperator = ap.IdCondition.Operator;
            }
            // denku
            if (ap.DenkuOperator != WhereQueryOperator.None)
            {
                // Denku has no collection on either side: only the enum value and its operator are
                // copied.
                copied.Denku = ap.DenkuEnum;
                copied.DenkuOperator = ap.DenkuOperator;
            }
            // shirebi
            if (ap.ShirebiCondition.Operator != WhereQueryOperator.None)
            {
                // ShirebiCondition fills the DenpyoHizuke fields, and SeisanbiCondition further
                // down fills DenpyoHizuke2.
                copied.DenpyoHizuke = ap.ShirebiCondition.Single;
                copied.DenpyoHizukeCollection = ap.ShirebiCondition.Collection;
                copied.DenpyoHizukeOperator = ap.ShirebiCondition.Operator;
            }
            // denpyo_no
            if (ap.DenpyoNoCondition.Operator != WhereQueryOperator.None)
            {
                copied.DenpyoNo = ap.DenpyoNoCondition.Single;
                copied.DenpyoNoCollection = ap.DenpyoNoCondition.Collection;
                copied.DenpyoNoOperator = ap.DenpyoNoCondition.Operator;
            }
            // shiresaki_code
            if (ap.ShiresakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                // ShiresakiCode maps to TorihikisakiCode, the same field CreateCondition fills
                // from the ShiresakiCode query key.
                copied.TorihikisakiCode = ap.ShiresakiCodeCondition.Single;
                copied.TorihikisakiCodeCollection = ap.ShiresakiCodeCondition.Collection;
                copied.TorihikisakiCodeOperator = ap.ShiresakiCodeCondition.Operator;
            }
            // ShiresakiMei
            if (!string.IsNullOrEmpty(ap.ShiresakiMei))
            {
                // Name-style filters carry no operator: any non-empty text is copied as a single
                // value, so an empty string cannot be used to search for blank names.
                copied.TorihikisakiMei1 = ap.ShiresakiMei;
            }
            // ShiresakiHojinBango
            if (!string.IsNullOrEmpty(ap.ShiresakiHojinBango))
            {
                copied.TorihikisakiHojinBango = ap.ShiresakiHojinBango;
            }
            // syohinCode
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinCode = ap.SyohinCodeCondition.Single;
                copied.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                copied.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }
            // SyohinMei
            if (!string.IsNullOrEmpty(ap.SyohinMei))
            {
                copied.SyohinMei = ap.SyohinMei;
            }
            // syohinMei2
            if (!string.IsNullOrEmpty(ap.SyohinMei2))
            {
                copied.SyohinMei2 = ap.SyohinMei2;
            }
            // denpyo_no2
            if (!string.IsNullOrEmpty(ap.DenpyoNo2))
            {
                copied.DenpyoNo2 = ap.DenpyoNo2;
            }
            // pro_code
            if (ap.ProCodeCondition.Operator != WhereQueryOperator.None)
            {
                // ProCode uses the same Operator gate and copies all three parts.
                copied.ProCode = ap.ProCodeCondition.Single;
                copied.ProCodeCollection = ap.ProCodeCondition.Collection;
                copied.ProCodeOperator = ap.ProCodeCondition.Operator;
            }
            // proMei
            if (!string.IsNullOrEmpty(ap.ProMei))
            {
                copied.ProMei = ap.ProMei;
            }
            // SenpoTantosyaMei
            if (!string.IsNullOrEmpty(ap.SenpoTantosyaMei))
            {
                copied.SenpoTantosyaMei = ap.SenpoTantosyaMei;
            }
            // tantosya_code
            if (ap.TantosyaCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.TantosyaCode = ap.TantosyaCodeCondition.Single;
                copied.TantosyaCodeCollection = ap.TantosyaCodeCondition.Collection;
                copied.TantosyaCodeOperator = ap.TantosyaCodeCondition.Operator;
            }
            // bumon_code
            if (ap.BumonCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.BumonCode = ap.BumonCodeCondition.Single;
                copied.BumonCodeCollection = ap.BumonCodeCondition.Collection;
                copied.BumonCodeOperator = ap.BumonCodeCondition.Operator;
            }
            // tekiyo_code
            if (ap.TekiyoCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.TekiyoCode = ap.TekiyoCodeCondition.Single;
                copied.TekiyoCodeCollection = ap.TekiyoCodeCondition.Collection;
                copied.TekiyoCodeOperator = ap.TekiyoCodeCondition.Operator;
            }
            // tekiyo
            if (!string.IsNullOrEmpty(ap.Tekiyo))
            {
                copied.Tekiyo = ap.Tekiyo;
            }
            // KikakuKataban
            if (!string.IsNullOrEmpty(ap.KikakuKataban))
            {
                copied.KikakuKataban = ap.KikakuKataban;
            }
            // Color
            if (!string.IsNullOrEmpty(ap.Color))
            {
                copied.Color = ap.Color;
            }
            // Size
            if (!string.IsNullOrEmpty(ap.Size))
            {
                copied.Size = ap.Size;
            }
            // biko
            if (!string.IsNullOrEmpty(ap.Biko))
            {
                copied.Biko = ap.Biko;
            }
            // fusen_comment_flag
            if (ap.FusenCommentFlagOperator != WhereQueryOperator.None)
            {
                // For FusenCommentFlag and SyoninFlag the operator only decides whether to copy;
                // it is not carried over, only the enum value is.
                copied.FusenCommentFlag = ap.FusenCommentFlagEnum;
            }
            // syonin_flag
            if (ap.SyoninFlagOperator != WhereQueryOperator.None)
            {
                copied.SyoninFlag = ap.SyoninFlagEnum;
            }
            // kosin_user
            if (ap.KosinUserOperator != WhereQueryOperator.None)
            {
                // KosinUser and KosinbiCondition fill the NyuryokuUser and NyuryokuHizuke fields
                // of the business condition.
                copied.NyuryokuUser = ap.KosinUser;
                copied.NyuryokuUserOperator = ap.KosinUserOperator;
            }
            // kosinbi
            if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
            {
                copied.NyuryokuHizuke = ap.KosinbiCondition.Single;
                copied.NyuryokuHizukeCollection = ap.KosinbiCondition.Collection;
                copied.NyuryokuHizukeOperator = ap.KosinbiCondition.Operator;
            }
            // OrderType
            copied.OrderType = ap.OrderTypeEnum;
            // Direction
            if (copied.OrderType == BEInputCondition.SearchOrderType.InputOrder)
            {
                // OrderType was just copied unconditionally, and Direction follows only for
                // InputOrder; for any other OrderTypeEnum the business condition keeps the
                // Direction it already had.
                copied.Direction = ap.Direction;
            }
            // seisanbi
            if (ap.SeisanbiCondition.Operator != WhereQueryOperator.None)
            {
                copied.DenpyoHizuke2 = ap.SeisanbiCondition.Single;
                copied.DenpyoHizuke2Collection = ap.SeisanbiCondition.Collection;
                copied.DenpyoHizuke2Operator = ap.SeisanbiCondition.Operator;
            }
            // Kubun1Code
            if (ap.ShiresakiKubun1Condition.Operator != WhereQueryOperator.None)
            {
                // The five ShiresakiKubunN conditions map one to one onto Kubun1Code to
                // Kubun5Code.
                copied.Kubun1Code = ap.ShiresakiKubun1Condition.Single;
                copied.Kubun1CodeCollection = ap.ShiresakiKubun1Condition.Collection;
                copied.Kubun1CodeOperator = ap.ShiresakiKubun1Condition.Operator;
            }
            // Kubun2Code
            if (ap.ShiresakiKubun2Condition.Operator != WhereQueryOperator.None)
            {
                copied.Kubun2Code = ap.ShiresakiKubun2Condition.Single;
                copied.Kubun2CodeCollection = ap.ShiresakiKubun2Condition.Collection;
                copied.Kubun2CodeOperator = ap.ShiresakiKubun2Condition.Operator;
            }
            // Kubun3Code
            if (ap.ShiresakiKubun3Condition.Operator != WhereQueryOperator.None)
            {
                copied.Kubun3Code = ap.ShiresakiKubun3Condition.Single;
                copied.Kubun3CodeCollection = ap.ShiresakiKubun3Condition.Collection;
                copied.Kubun3CodeOperator = ap.ShiresakiKubun3Condition.Operator;
            }
            // Kubun4Code
            if (ap.ShiresakiKubun4Condition.Operator != WhereQueryOperator.None)
            {
                copied.Kubun4Code = ap.ShiresakiKubun4Condition.Single;
                copied.Kubun4CodeCollection = ap.ShiresakiKubun4Condition.Collection;
                copied.Kubun4CodeOperator = ap.ShiresakiKubun4Condition.Operator;
            }
            // Kubun5Code
            if (ap.ShiresakiKubun5Condition.Operator != WhereQueryOperator.None)
            {
                copied.Kubun5Code = ap.ShiresakiKubun5Condition.Single;
                copied.Kubun5CodeCollection = ap.ShiresakiKubun5Condition.Collection;
                copied.Kubun5CodeOperator = ap.ShiresakiKubun5Condition.Operator;
            }
            // ShiharaisakiCode
            if (ap.ShiharaisakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                // The ShiharaisakiCode, ShiharaisakiMei and ShiharaisakiHojinBango filters land in
                // the SeikyusakiCode, SeikyusakiMei and SeikyuHojinBango fields.
                copied.SeikyusakiCode = ap.ShiharaisakiCodeCondition.Single;
                copied.SeikyusakiCodeCollection = ap.ShiharaisakiCodeCondition.Collection;
                copied.SeikyusakiCodeOperator = ap.ShiharaisakiCodeCondition.Operator;
            }
            // ShiharaisakiMei
            if (!string.IsNullOrEmpty(ap.ShiharaisakiMei))
            {
                copied.SeikyusakiMei = ap.ShiharaisakiMei;
            }
            // ShiharaisakiHojinBango
            if (!string.IsNullOrEmpty(ap.ShiharaisakiHojinBango))
            {
                copied.SeikyuHojinBango = ap.ShiharaisakiHojinBango;
            }
            // ChumonNo
            if (ap.ChumonNoCondition.Operator != WhereQueryOperator.None)
            {
                // ChumonNo and TehaiNo filters go to LinkJuchuChumonNo and LinkTehaiNo
                // respectively.
                copied.LinkJuchuChumonNo = ap.ChumonNoCondition.Single;
                copied.LinkJuchuChumonNoCollection = ap.ChumonNoCondition.Collection;
                copied.LinkJuchuChumonNoOperator = ap.ChumonNoCondition.Operator;
            }
            // SokoCode
            if (ap.SokoCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.SokoCode = ap.SokoCodeCondition.Single;
                copied.SokoCodeCollection = ap.SokoCodeCondition.Collection;
                copied.SokoCodeOperator = ap.SokoCodeCondition.Operator;
            }
            // irisuSuu
            if (ap.IrisuCondition.Operator != WhereQueryOperator.None)
            {
                // The numeric row filters Irisu, Hakosu, Suryo, Tanka and Kingaku keep their own
                // names and use the same Operator gate.
                copied.Irisu = ap.IrisuCondition.Single;
                copied.IrisuCollection = ap.IrisuCondition.Collection;
                copied.IrisuOperator = ap.IrisuCondition.Operator;
            }
            // hakosuu
            if (ap.HakosuCondition.Operator != WhereQueryOperator.None)
            {
                copied.Hakosu = ap.HakosuCondition.Single;
                copied.HakosuCollection = ap.HakosuCondition.Collection;
                copied.HakosuOperator = ap.HakosuCondition.Operator;
            }
            // suryou
            if (ap.SuryoCondition.Operator != WhereQueryOperator.None)
            {
                copied.Suryo = ap.SuryoCondition.Single;
                copied.SuryoCollection = ap.SuryoCondition.Collection;
                copied.SuryoOperator = ap.SuryoCondition.Operator;
            }
            // tanka
            if (ap.TankaCondition.Operator != WhereQueryOperator.None)
            {
                copied.Tanka = ap.TankaCondition.Single;
                copied.TankaCollection = ap.TankaCondition.Collection;
                copied.TankaOperator = ap.TankaCondition.Operator;
            }
            // kingaku
            if (ap.KingakuCondition.Operator != WhereQueryOperator.None)
            {
                copied.Kingaku = ap.KingakuCondition.Single;
                copied.KingakuCollection = ap.KingakuCondition.Collection;
                copied.KingakuOperator = ap.KingakuCondition.Operator;
            }
            // syohin_komoku1
            if (ap.SyohinKomoku1Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKomoku1 = ap.SyohinKomoku1Condition.Single;
                copied.SyohinKomoku1Collection = ap.SyohinKomoku1Condition.Collection;
                copied.SyohinKomoku1Operator = ap.SyohinKomoku1Condition.Operator;
            }
            // syohin_komoku2
            if (ap.SyohinKomoku2Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKomoku2 = ap.SyohinKomoku2Condition.Single;
                copied.SyohinKomoku2Collection = ap.SyohinKomoku2Condition.Collection;
                copied.SyohinKomoku2Operator = ap.SyohinKomoku2Condition.Operator;
            }
            // syohin_komoku3
            if (ap.SyohinKomoku3Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKomoku3 = ap.SyohinKomoku3Condition.Single;
                copied.SyohinKomoku3Collection = ap.SyohinKomoku3Condition.Collection;
                copied.SyohinKomoku3Operator = ap.SyohinKomoku3Condition.Operator;
            }
            // shire_komoku1
            if (ap.ShireKomoku1Condition.Operator != WhereQueryOperator.None)
            {
                // ShireKomoku1 to 3 fill the UriageKomoku1 to 3 fields of the business condition.
                copied.UriageKomoku1 = ap.ShireKomoku1Condition.Single;
                copied.UriageKomoku1Collection = ap.ShireKomoku1Condition.Collection;
                copied.UriageKomoku1Operator = ap.ShireKomoku1Condition.Operator;
            }
            // shire_komoku2
            if (ap.ShireKomoku2Condition.Operator != WhereQueryOperator.None)
            {
                copied.UriageKomoku2 = ap.ShireKomoku2Condition.Single;
                copied.UriageKomoku2Collection = ap.ShireKomoku2Condition.Collection;
                copied.UriageKomoku2Operator = ap.ShireKomoku2Condition.Operator;
            }
            // shire_komoku3
            if (ap.ShireKomoku3Condition.Operator != WhereQueryOperator.None)
            {
                copied.UriageKomoku3 = ap.ShireKomoku3Condition.Single;
                copied.UriageKomoku3Collection = ap.ShireKomoku3Condition.Collection;
                copied.UriageKomoku3Operator = ap.ShireKomoku3Condition.Operator;
            }
            // ShiharaizumiFlag
            if (ap.ShiharaizumiFlagOperator != WhereQueryOperator.None)
            {
                // ShiharaizumiFlag maps to NyukinSumiFlag together with its operator, and
                // ShiharaiYoteibiCondition maps to the KaisyuYoteibi fields.
                copied.NyukinSumiFlag = ap.ShiharaizumiFlagEnum;
                copied.NyukinSumiFlagOperator = ap.ShiharaizumiFlagOperator;
            }
            // ShiharaizumiYOteibi
            if (ap.ShiharaiYoteibiCondition.Operator != WhereQueryOperator.None)
            {
                copied.KaisyuYoteibi = ap.ShiharaiYoteibiCondition.Single;
                copied.KaisyuYoteibiCollection = ap.ShiharaiYoteibiCondition.Collection;
                copied.KaisyuYoteibiOperator = ap.ShiharaiYoteibiCondition.Operator;
            }
            // zeiritsu
            if (ap.ZeiRitsuCondition.Operator != WhereQueryOperator.None)
            {
                copied.ZeiRitsu = ap.ZeiRitsuCondition.Single;
                copied.ZeiRitsuCollection = ap.ZeiRitsuCondition.Collection;
                copied.ZeiRitsuOperator = ap.ZeiRitsuCondition.Operator;
            }
            // TehaiNo
            if (ap.TehaiNoCondition.Operator != WhereQueryOperator.None)
            {
                copied.LinkTehaiNo = ap.TehaiNoCondition.Single;
                copied.LinkTehaiNoCollection = ap.TehaiNoCondition.Collection;
                copied.LinkTehaiNoOperator = ap.TehaiNoCondition.Operator;
            }
            // LotNo
            if (ap.LotNoCondition.Operator != WhereQueryOperator.None)
            {
                copied.LotNo = ap.LotNoCondition.Single;
                copied.LotNoCollection = ap.LotNoCondition.Collection;
                copied.LotNoOperator = ap.LotNoCondition.Operator;
            }
            // TaniKubunFlag
            copied.IsIncludeTaniKubun2to5 = ap.TaniKubunFlagEnum;
            // TaniKubunFlagEnum was copied just above without any operator check, so it always
            // replaces the base's IsIncludeTaniKubun2to5.
            return copied;
        }
        /// <summary>
        /// BusinessEntityのロック(統合)
        /// </summary>
        /// <param name="targetList"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        protected override IntegratedResult LockCore(List<IntEntityType.BEInputKNS> targetList, NameValueCollection query)
        {
            // 存在チェック種別
            bool existCheck = GetExistCheck(query);
            // 一括ロック処理
            TORMETO.Pelrinix.BusinessEntity.BILockResult<TORMETO.Pelrinix.BusinessEntity.BEInputKNS> lockResult = CPS4400Factory.Create().BatchLockIntegration(CallerId, targetList, existCheck);

            // APIが返却するデータ形式に変換する
            BILockInputKNSResult apLockResult = new BILockInputKNSResult();
            // ロック取れたもののみ
            if (lockResult.Status == BusinessStatus.Success)
            {
                // Only a Success status fills the API lock result. existCheck, which GetExistCheck
                // read from the query, was passed to BatchLockIntegration above. BELockList
                // entries are added as they are, and EntityList goes through the list overload of
                // CopyToAPEntity.
                apLockResult.ArrayOfBELock.AddRange(lockResult.BELockList);
                apLockResult.ArrayOfBEInputKNS.AddRange(CopyToAPEntity(lockResult.EntityList));
            }

            // 戻り値型に合わせて返却する値を作り直す
            IntegratedResult serverResult = new IntegratedResult();
            // The same Status test decides what the caller gets back. On Success the API lock
            // result is serialized to XML into BusinessValue; on any other status nothing is
            // serialized and FromBusinessResult carries the lock result's outcome over.
            if (lockResult.Status == BusinessStatus.Success)
            {
                // Serialization runs only after both lists are filled, so the XML holds the lock
                // entries and the converted entities together.
                serverResult.BusinessValue = IntegrationHelper.SerializeToXml(apLockResult);
            }
            else
            {
                serverResult.FromBusinessResult(lockResult);
            }
            // A new IntegratedResult is returned on every path; the service's BILockResult itself
            // is never returned to the caller.
            return serverResult;
        }
    }
}
