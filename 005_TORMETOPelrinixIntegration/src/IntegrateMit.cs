/*
 * Maps estimate records between the BusinessEntity types that CPH2100Factory's service works with
 * and the Integration types of this namespace, by overriding hooks of PelrinixAccessor.
 * CreateCondition builds a BEInputCondition from a raw query, CopyToPelrinixCondition builds one
 * from a BEInputMITCondition, and FindCore takes that condition. CopyToAPEntity and
 * CopyToPelrinixEntity convert an estimate in either direction: its header, detail lines, totals,
 * per-tax-rate totals and sticky-note block. The two copy methods must stay matched field for
 * field. CreateCore, ModifyCore, EraseCore and FusenUpdateCore each pick a whole-transaction or
 * per-item batch call from the query's transaction scope, and LockCore returns locked entities as
 * XML.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration.Remoting;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// Binds the accessor's four type parameters to the BusinessEntity estimate, the Integration
    /// estimate, the generic BEInputCondition and the estimate-specific BEInputMITCondition. The
    /// class sits in TORMETO.Pelrinix.Integration, so an unqualified BEInputMIT inside it resolves
    /// to the Integration type before the one imported by the using directive. For that reason the
    /// BusinessEntity type is written out in full wherever it is meant.
    /// </summary>
    internal sealed class IntegrateMit : PelrinixAccessor<TORMETO.Pelrinix.BusinessEntity.BEInputMIT, TORMETO.Pelrinix.Integration.BEInputMIT, BEInputCondition, BEInputMITCondition>
    {
        #region Constructors (1)

        /// <summary>
        /// Passes both arguments straight to the base accessor. This class declares no fields of
        /// its own; CallerId, which every service call below forwards, comes from the base.
        /// </summary>
        public IntegrateMit(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        #endregion

        #region Properties (6)

        /// <summary>
        /// Constant handed to the base accessor through the override; the same literal is returned
        /// on every call and does not depend on the entity path or the caller.
        /// </summary>
        protected override string ProgramId
        {
            get
            {
                return "PA_MIT";
            }
        }

        /// <summary>
        /// Another fixed override value; like ProgramId it is a literal and is not derived from any
        /// query or entity data.
        /// </summary>
        protected override string SymbolName
        {
            get
            {
                return "BCH21";
            }
        }

        /// <summary>
        /// Lock table name given to the base accessor as a constant; GetMultipleKey and LockCore
        /// below are the lock-related overrides in this class.
        /// </summary>
        protected override string LockTableName
        {
            get
            {
                return "MITH";
            }
        }

        /// <summary>
        /// SupportInvoke and the two flags after it return true unconditionally. LockCore and
        /// FusenUpdateCore below are the overrides that match the lock and sticky-note flags.
        /// </summary>
        protected override bool SupportInvoke
        {
            get { return true; }
        }

        protected override bool SupportInvoke_Lock
        {
            get { return true; }
        }

        //付箋更新処理を行うか
        protected override bool SupportInvoke_FusenUpdate
        {
            get { return true; }
        }

        #endregion

        #region Methods (11)

        /// <summary>
        /// Builds the key from TargetId alone, so two lock entities with the same TargetId produce
        /// equal keys whatever other fields they carry.
        /// </summary>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            return new MultipleKey(entity.TargetId);
        }

        /// <summary>
        /// Forces two search options before querying: history rows are excluded and IsWithSuryoHasu
        /// is switched on, overwriting whatever the caller set on the condition object. A null
        /// condition skips both overrides and is passed to FindIntegration as is, so the service
        /// decides how to handle it.
        /// </summary>
        protected override BusinessEntityResult<List<TORMETO.Pelrinix.BusinessEntity.BEInputMIT>> FindCore(BEInputCondition beCondition)
        {
            if (null != beCondition)
            {
                beCondition.IsWithHistory = OnOffType.Off;
                beCondition.IsWithSuryoHasu = OnOffType.On;
            }
            // A service proxy is obtained from CPH2100Factory on each call; this class stores none
            // between calls.
            return CPH2100Factory.Create().FindIntegration(this.CallerId, beCondition);
        }

        /// <summary>
        /// Reads four optional query flags, stamps two of them on every entity, and hands the list
        /// to one batch-create call. BaseTotalEntity defaults to TEntity. CalcDetailTax is written
        /// onto each entity, while CalcTotal and CalcTax go to the service as call arguments.
        /// </summary>
        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEInputMIT> CreateCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEInputMIT> targetList, NameValueCollection query)
        {
            //未入力の場合は親に合わせる
            BaseTotalEntity besystotalF = BaseTotalEntity.TEntity;
            // Enum.IsDefined with a string matches member names exactly, letter case included. A
            // numeric string such as "1" or a lower-cased name fails the check and keeps the
            // TEntity default instead of reaching Enum.Parse, so any value that passes is certain
            // to parse.
            if (null != query["BaseTotalEntity"] && Enum.IsDefined(typeof(BaseTotalEntity), query["BaseTotalEntity"]))
            {
                besystotalF = (BaseTotalEntity)(Enum.Parse(typeof(BaseTotalEntity), query["BaseTotalEntity"]));
            }
            bool calcDetailTax = false;
            // bool.TryParse accepts "true" or "false" in any letter case. Any other text,
            // including the comma-joined value NameValueCollection returns for a repeated key,
            // leaves the flag false, because TryParse writes false on failure.
            if (null != query["CalcDetailTax"])
            {
                bool.TryParse(query["CalcDetailTax"], out calcDetailTax);
            }
            // The two values are written into the caller's own entity objects, so the same objects
            // reach the service already carrying them; an empty list passes through unchanged.
            targetList.ForEach((target) =>
            {
                // Example: BaseTotalEntity absent gives TEntity and so true on each entity;
                // BaseTotalEntity set to the exact name of any other defined member gives false.
                target.RecaluculateSubtotalByTotal = (besystotalF == BaseTotalEntity.TEntity);
                target.IsCalcDetailTax = calcDetailTax;
            }
            );
            bool calcTotal = false;
            // CalcTotal and CalcTax follow the same rule as CalcDetailTax: a missing key or any
            // text other than a boolean word means false.
            if (null != query["CalcTotal"])
            {
                bool.TryParse(query["CalcTotal"], out calcTotal);
            }
            bool calcTax = false;
            if (null != query["CalcTax"])
            {
                bool.TryParse(query["CalcTax"], out calcTax);
            }
            //一括登録(src,cust,ruiは別トラン,intは同トラン)
            if (UriTransactionScope.Whole == ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual))
            {
                // Whole is chosen only when ApiTool.ParseTransactionScope returns Whole; any other
                // result, including the Individual value passed in as its second argument, falls
                // through to BatchCreateIntegration. Both calls receive identical arguments, so
                // the scope is the only difference between the two paths.
                return CPH2100Factory.Create().BatchCreateIntegrationWholeTransaction(this.CallerId, targetList, calcTotal, calcTax);
            }
            else
            {
                return CPH2100Factory.Create().BatchCreateIntegration(this.CallerId, targetList, calcTotal, calcTax);
            }
        }

        /// <summary>
        /// Repeats CreateCore step for step, with the same defaults and the same per-entity
        /// stamping, and differs only in calling the batch-modify service methods. A change to flag
        /// parsing in one of the two methods needs the same change in the other to keep create and
        /// modify consistent.
        /// </summary>
        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEInputMIT> ModifyCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEInputMIT> targetList, NameValueCollection query)
        {
            //未入力の場合は親に合わせる
            BaseTotalEntity besystotalF = BaseTotalEntity.TEntity;
            // As in CreateCore, only an exact member name overrides the TEntity default.
            if (null != query["BaseTotalEntity"] && Enum.IsDefined(typeof(BaseTotalEntity), query["BaseTotalEntity"]))
            {
                besystotalF = (BaseTotalEntity)(Enum.Parse(typeof(BaseTotalEntity), query["BaseTotalEntity"]));
            }
            bool calcDetailTax = false;
            if (null != query["CalcDetailTax"])
            {
                bool.TryParse(query["CalcDetailTax"], out calcDetailTax);
            }
            // The stamping happens before the service call, so RecaluculateSubtotalByTotal and
            // IsCalcDetailTax on each modified entity reflect this request's query and not values
            // the entity arrived with.
            targetList.ForEach((target) =>
            {
                target.RecaluculateSubtotalByTotal = (besystotalF == BaseTotalEntity.TEntity);
                target.IsCalcDetailTax = calcDetailTax;
            }
            );
            bool calcTotal = false;
            if (null != query["CalcTotal"])
            {
                bool.TryParse(query["CalcTotal"], out calcTotal);
            }
            bool calcTax = false;
            if (null != query["CalcTax"])
            {
                bool.TryParse(query["CalcTax"], out calcTax);
            }
            //一括更新(src,cust,ruiは別トラン,intは同トラン)
            if (UriTransactionScope.Whole == ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual))
            {
                // Same scope test as CreateCore: Whole only on an exact Whole result, the per-item
                // batch call otherwise.
                return CPH2100Factory.Create().BatchModifyIntegrationWholeTransaction(this.CallerId, targetList, calcTotal, calcTax);
            }
            else
            {
                return CPH2100Factory.Create().BatchModifyIntegration(this.CallerId, targetList, calcTotal, calcTax);
            }
        }

        /// <summary>
        /// Reads no calculation flags: neither BaseTotalEntity nor the Calc keys are read, and the
        /// entities are passed to the service untouched. The query is used only for the transaction
        /// scope, with the same Whole-or-per-item split as create and modify. The result type is
        /// the erasure-specific BEResultListForIntegrationErasure.
        /// </summary>
        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEInputMIT> targetList, NameValueCollection query)
        {
            //一括削除(src,cust,ruiは別トラン,intは同トラン)
            if (UriTransactionScope.Whole == ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual))
            {
                return CPH2100Factory.Create().BatchEraseIntegrationWholeTransaction(this.CallerId, targetList);
            }
            else
            {
                return CPH2100Factory.Create().BatchEraseIntegration(this.CallerId, targetList);
            }
        }

        /// <summary>
        /// Lets the base fill the Integration entity first, then copies each estimate part onto it:
        /// header fields into the existing InputMITH, a new BEInputMITD per detail line, totals
        /// into InputMITT, a new BEInputMITZ per tax-rate row, and the note block into InputMITC.
        /// The renamed pairs must match CopyToPelrinixEntity: Mitsumoribi to MitsumoribiIntDate,
        /// HojinBango to TokuisakiHojinBango, CommentString to Comment, and enum values to the
        /// properties ending in Enum.
        /// </summary>
        protected override TORMETO.Pelrinix.Integration.BEInputMIT CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEInputMIT be, TORMETO.Pelrinix.Integration.BEInputMIT ap)
        {
            // Unqualified BEInputMIT here is the Integration type. The base result is the object
            // every assignment below writes into, so header, totals and note are filled in place
            // on its existing child objects.
            BEInputMIT apEntity = base.CopyToAPEntity(be, ap);
            // State travels as StateEnum on the Integration side; CopyToPelrinixEntity reads it
            // back from the same property.
            apEntity.StateEnum = be.State;
            apEntity.InputMITH.Id = be.InputMITH.Id;
            // Dates on the Integration header use names ending in IntDate (Mitsumoribi, Syokaibi,
            // Seiyakubi, Syoninbi), while the BusinessEntity side keeps the plain names. Torokubi
            // and Kosinbi keep the same name on both sides.
            apEntity.InputMITH.MitsumoribiIntDate = be.InputMITH.Mitsumoribi;
            apEntity.InputMITH.MitsumoriNo = be.InputMITH.MitsumoriNo;
            apEntity.InputMITH.TokuisakiCode = be.InputMITH.TokuisakiCode;
            apEntity.InputMITH.AitesakiId = be.InputMITH.AitesakiId;
            apEntity.InputMITH.TokuisakiMei1 = be.InputMITH.TokuisakiMei1;
            apEntity.InputMITH.TokuisakiMei2 = be.InputMITH.TokuisakiMei2;
            apEntity.InputMITH.Jyusyo1 = be.InputMITH.Jyusyo1;
            apEntity.InputMITH.Jyusyo2 = be.InputMITH.Jyusyo2;
            apEntity.InputMITH.YubinBango = be.InputMITH.YubinBango;
            apEntity.InputMITH.TelNo = be.InputMITH.TelNo;
            apEntity.InputMITH.FAXNo = be.InputMITH.FAXNo;
            apEntity.InputMITH.Keisyo = be.InputMITH.Keisyo;
            apEntity.InputMITH.MailAddress = be.InputMITH.MailAddress;
            // HojinBango on the BusinessEntity header becomes TokuisakiHojinBango on the
            // Integration header; it is the only header field whose stem changes.
            apEntity.InputMITH.TokuisakiHojinBango = be.InputMITH.HojinBango;
            // Each property ending in Enum takes the BusinessEntity value with the same stem
            // directly. The assignment compiles only while the two property types stay
            // assignment-compatible, so a type change on either side shows up here and in the
            // matching line of CopyToPelrinixEntity.
            apEntity.InputMITH.TekiyoBaikaNoEnum = be.InputMITH.TekiyoBaikaNo;
            apEntity.InputMITH.Kakeritsu = be.InputMITH.Kakeritsu;
            apEntity.InputMITH.ZeiKansanEnum = be.InputMITH.ZeiKansan;
            apEntity.InputMITH.KingakuHasuEnum = be.InputMITH.KingakuHasu;
            apEntity.InputMITH.SyohizeiHasuEnum = be.InputMITH.SyohizeiHasu;
            apEntity.InputMITH.SyohizeiTsuchiEnum = be.InputMITH.SyohizeiTsuchi;
            apEntity.InputMITH.BaiTankaKansanEnum = be.InputMITH.BaiTankaKansan;
            apEntity.InputMITH.StoreTorihikisakiCode = be.InputMITH.StoreTorihikisakiCode;
            apEntity.InputMITH.SeikyusakiCode = be.InputMITH.SeikyusakiCode;
            apEntity.InputMITH.SpotAitesakiId = be.InputMITH.SpotAitesakiId;
            apEntity.InputMITH.SenpoTantosyaId = be.InputMITH.SenpoTantosyaId;
            apEntity.InputMITH.SenpoTantosyaMei = be.InputMITH.SenpoTantosyaMei;
            apEntity.InputMITH.SyokaibiIntDate = be.InputMITH.Syokaibi;
            apEntity.InputMITH.SyokaiNo = be.InputMITH.SyokaiNo;
            apEntity.InputMITH.SyokaisyaCode = be.InputMITH.SyokaisyaCode;
            apEntity.InputMITH.Syokaisya = be.InputMITH.Syokaisya;
            apEntity.InputMITH.NonyuKijitsuCode = be.InputMITH.NonyuKijitsuCode;
            apEntity.InputMITH.NonyuKijitsu = be.InputMITH.NonyuKijitsu;
            apEntity.InputMITH.NonyuBasyoCode = be.InputMITH.NonyuBasyoCode;
            apEntity.InputMITH.NonyuBasyo = be.InputMITH.NonyuBasyo;
            apEntity.InputMITH.ShiharaiHohoCode = be.InputMITH.ShiharaiHohoCode;
            apEntity.InputMITH.ShiharaiHoho = be.InputMITH.ShiharaiHoho;
            apEntity.InputMITH.YukoKigenCode = be.InputMITH.YukoKigenCode;
            apEntity.InputMITH.YukoKigen = be.InputMITH.YukoKigen;
            apEntity.InputMITH.YokenCode = be.InputMITH.YokenCode;
            apEntity.InputMITH.Yoken = be.InputMITH.Yoken;
            apEntity.InputMITH.SeiyakuEnum = be.InputMITH.Seiyaku;
            apEntity.InputMITH.SeiyakubiIntDate = be.InputMITH.Seiyakubi;
            apEntity.InputMITH.BumonCode = be.InputMITH.BumonCode;
            apEntity.InputMITH.BumonMei = be.InputMITH.BumonMei;
            apEntity.InputMITH.BumonSoko = be.InputMITH.BumonSoko;
            apEntity.InputMITH.TantosyaCode = be.InputMITH.TantosyaCode;
            apEntity.InputMITH.TantosyaMei = be.InputMITH.TantosyaMei;
            apEntity.InputMITH.ProCode = be.InputMITH.ProCode;
            apEntity.InputMITH.ProMei = be.InputMITH.ProMei;
            apEntity.InputMITH.MitsumoriNo2 = be.InputMITH.MitsumoriNo2;
            apEntity.InputMITH.FusenCommentEnum = be.InputMITH.FusenComment;
            // The Toroku and Kosin fields are copied as stored on the BusinessEntity, so the
            // Integration entity reports those recorded values and not the current CallerId.
            apEntity.InputMITH.TorokuUser = be.InputMITH.TorokuUser;
            apEntity.InputMITH.TorokuProgram = be.InputMITH.TorokuProgram;
            apEntity.InputMITH.Torokubi = be.InputMITH.Torokubi;
            apEntity.InputMITH.KosinUser = be.InputMITH.KosinUser;
            apEntity.InputMITH.KosinProgram = be.InputMITH.KosinProgram;
            apEntity.InputMITH.Kosinbi = be.InputMITH.Kosinbi;
            apEntity.InputMITH.YobiShort1 = be.InputMITH.YobiShort1;
            apEntity.InputMITH.YobiShort2 = be.InputMITH.YobiShort2;
            apEntity.InputMITH.YobiShort3 = be.InputMITH.YobiShort3;
            apEntity.InputMITH.YobiInt1 = be.InputMITH.YobiInt1;
            apEntity.InputMITH.YobiInt2 = be.InputMITH.YobiInt2;
            apEntity.InputMITH.YobiDecimal1 = be.InputMITH.YobiDecimal1;
            apEntity.InputMITH.YobiDecimal2 = be.InputMITH.YobiDecimal2;
            apEntity.InputMITH.YobiDecimal3 = be.InputMITH.YobiDecimal3;
            apEntity.InputMITH.YobiString1 = be.InputMITH.YobiString1;
            apEntity.InputMITH.YobiString2 = be.InputMITH.YobiString2;
            apEntity.InputMITH.YobiString3 = be.InputMITH.YobiString3;
            apEntity.InputMITH.SyoninFlagEnum = be.InputMITH.SyoninFlag;
            apEntity.InputMITH.SyoninUser = be.InputMITH.SyoninUser;
            apEntity.InputMITH.SyoninbiIntDate = be.InputMITH.Syoninbi;

            // Builds a fresh Integration detail object for each source line, because the two sides
            // are different types. ForEach walks the list in order, so lines arrive in source-list
            // order with their Sequence and Edaban unchanged. An empty InputMITDList adds nothing.
            be.InputMITDList.ForEach(
                (mitd) =>
                {
                    TORMETO.Pelrinix.Integration.BEInputMITD mitd2 = new TORMETO.Pelrinix.Integration.BEInputMITD();
                    mitd2.HeaderId = mitd.HeaderId;
                    mitd2.Sequence = mitd.Sequence;
                    mitd2.Edaban = mitd.Edaban;
                    mitd2.SyohinCode = mitd.SyohinCode;
                    // Enum-typed detail fields (MasterKubun, TaniKubun, ZeiKubun, ZeikomiKubun,
                    // TankaKeta, SuryoKeta, SyokeiMark, IrisuKeta, HakosuKeta, SuryoHasu) map onto
                    // properties ending in Enum; all other detail fields keep their names.
                    mitd2.MasterKubunEnum = mitd.MasterKubun;
                    mitd2.TaniKubunEnum = mitd.TaniKubun;
                    mitd2.ZeiKubunEnum = mitd.ZeiKubun;
                    mitd2.ZeikomiKubunEnum = mitd.ZeikomiKubun;
                    mitd2.TankaKetaEnum = mitd.TankaKeta;
                    mitd2.SuryoKetaEnum = mitd.SuryoKeta;
                    mitd2.SyohinMei = mitd.SyohinMei;
                    mitd2.SyohinMei2 = mitd.SyohinMei2;
                    mitd2.KikakuKataban = mitd.KikakuKataban;
                    mitd2.Color = mitd.Color;
                    mitd2.Size = mitd.Size;
                    mitd2.SokoCode = mitd.SokoCode;
                    mitd2.Irisu = mitd.Irisu;
                    mitd2.Hakosu = mitd.Hakosu;
                    mitd2.Suryo = mitd.Suryo;
                    mitd2.Tani = mitd.Tani;
                    mitd2.Tanka = mitd.Tanka;
                    mitd2.GenTanka = mitd.GenTanka;
                    mitd2.BaiTanka = mitd.BaiTanka;
                    mitd2.Kingaku = mitd.Kingaku;
                    mitd2.Genka = mitd.Genka;
                    mitd2.BaikaKingaku = mitd.BaikaKingaku;
                    mitd2.Ararieki = mitd.Ararieki;
                    mitd2.RiekiRitsu = mitd.RiekiRitsu;
                    mitd2.Biko = mitd.Biko;
                    mitd2.SyokeiMarkEnum = mitd.SyokeiMark;
                    mitd2.HyojunKakaku = mitd.HyojunKakaku;
                    mitd2.HyojunKakaku2 = mitd.HyojunKakaku2;
                    mitd2.ZeiRitsu = mitd.ZeiRitsu;
                    mitd2.SotoZeigaku = mitd.SotoZeigaku;
                    mitd2.UchiZeigaku = mitd.UchiZeigaku;
                    mitd2.SyokonKeisan = mitd.SyokonKeisan;
                    mitd2.SyohinKomoku1 = mitd.SyohinKomoku1;
                    mitd2.SyohinKomoku2 = mitd.SyohinKomoku2;
                    mitd2.SyohinKomoku3 = mitd.SyohinKomoku3;
                    mitd2.UriageKomoku1 = mitd.UriageKomoku1;
                    mitd2.UriageKomoku2 = mitd.UriageKomoku2;
                    mitd2.UriageKomoku3 = mitd.UriageKomoku3;
                    mitd2.YobiShort1 = mitd.YobiShort1;
                    mitd2.YobiShort2 = mitd.YobiShort2;
                    mitd2.YobiShort3 = mitd.YobiShort3;
                    mitd2.YobiInt1 = mitd.YobiInt1;
                    mitd2.YobiInt2 = mitd.YobiInt2;
                    mitd2.YobiInt3 = mitd.YobiInt3;
                    mitd2.YobiDecimal1 = mitd.YobiDecimal1;
                    mitd2.YobiDecimal2 = mitd.YobiDecimal2;
                    mitd2.YobiDecimal3 = mitd.YobiDecimal3;
                    mitd2.YobiString1 = mitd.YobiString1;
                    mitd2.YobiString2 = mitd.YobiString2;
                    mitd2.YobiString3 = mitd.YobiString3;
                    mitd2.IrisuKetaEnum = mitd.IrisuKeta;
                    mitd2.HakosuKetaEnum = mitd.HakosuKeta;
                    mitd2.SuryoHasuEnum = mitd.SuryoHasu;
                    mitd2.BaraSuryo = mitd.BaraSuryo;
                    // The lambda captures apEntity, so each pass of ForEach appends exactly one
                    // row to its InputMITDList, after any rows the base call may already have put
                    // there.
                    apEntity.InputMITDList.Add(mitd2);
                }
            );
            // Totals are written into the InputMITT object already on apEntity, not into a new
            // one; only HeaderId and the three total amounts are carried.
            apEntity.InputMITT.HeaderId = be.InputMITT.HeaderId;
            apEntity.InputMITT.KingakuGokei = be.InputMITT.KingakuGokei;
            apEntity.InputMITT.SotoZeiGokei = be.InputMITT.SotoZeiGokei;
            apEntity.InputMITT.UchiZeiGokei = be.InputMITT.UchiZeiGokei;
            // One BEInputMITZ is created per tax-rate row, holding ZeiRitsu and that rate's three
            // totals; a source list with no rows adds none.
            be.InputMITZList.ForEach(
                (mitz) =>
                {
                    TORMETO.Pelrinix.Integration.BEInputMITZ mitz2 = new TORMETO.Pelrinix.Integration.BEInputMITZ();
                    mitz2.HeaderId = mitz.HeaderId;
                    mitz2.ZeiRitsu = mitz.ZeiRitsu;
                    mitz2.KingakuGokei = mitz.KingakuGokei;
                    mitz2.SotoZeiGokei = mitz.SotoZeiGokei;
                    mitz2.UchiZeiGokei = mitz.UchiZeiGokei;
                    apEntity.InputMITZList.Add(mitz2);
                }
            );
            // Comment text is read from CommentString and written to Comment, while FusenString
            // keeps its name. UpdateLastDenpyoNo is taken from the root entity, not from a child
            // part.
            apEntity.InputMITC.HeaderId = be.InputMITC.HeaderId;
            apEntity.InputMITC.FusenString = be.InputMITC.FusenString;
            apEntity.InputMITC.Comment = be.InputMITC.CommentString;
            apEntity.UpdateLastDenpyoNo = be.UpdateLastDenpyoNo;

            // Set to the constant 4 after all copying, replacing whatever the base call put there.
            // CopyToPelrinixEntity does not restore this constant; it carries ap.BEVersion back,
            // so the version a caller sends reaches the BusinessEntity side unchanged.
            apEntity.BEVersion = 4;

            return apEntity;
        }

        /// <summary>
        /// Reverses CopyToAPEntity: the base fills the BusinessEntity estimate, then header, detail
        /// lines, totals, tax-rate rows and the note block are copied from the Integration entity
        /// with every rename undone. Lines and tax rows are again new objects appended in order. A
        /// field added to one copy method needs its matching line in the other, or it is lost on
        /// the round trip.
        /// </summary>
        protected override TORMETO.Pelrinix.BusinessEntity.BEInputMIT CopyToPelrinixEntity(TORMETO.Pelrinix.Integration.BEInputMIT ap, TORMETO.Pelrinix.BusinessEntity.BEInputMIT be)
        {
            // The BusinessEntity type is spelled out in full because an unqualified BEInputMIT in
            // this namespace means the Integration type.
            TORMETO.Pelrinix.BusinessEntity.BEInputMIT beEntity = base.CopyToPelrinixEntity(ap, be);
            beEntity.State = ap.StateEnum;
            beEntity.InputMITH.Id = ap.InputMITH.Id;
            beEntity.InputMITH.Mitsumoribi = ap.InputMITH.MitsumoribiIntDate;
            beEntity.InputMITH.MitsumoriNo = ap.InputMITH.MitsumoriNo;
            beEntity.InputMITH.TokuisakiCode = ap.InputMITH.TokuisakiCode;
            beEntity.InputMITH.AitesakiId = ap.InputMITH.AitesakiId;
            beEntity.InputMITH.TokuisakiMei1 = ap.InputMITH.TokuisakiMei1;
            beEntity.InputMITH.TokuisakiMei2 = ap.InputMITH.TokuisakiMei2;
            beEntity.InputMITH.Jyusyo1 = ap.InputMITH.Jyusyo1;
            beEntity.InputMITH.Jyusyo2 = ap.InputMITH.Jyusyo2;
            beEntity.InputMITH.YubinBango = ap.InputMITH.YubinBango;
            beEntity.InputMITH.TelNo = ap.InputMITH.TelNo;
            beEntity.InputMITH.FAXNo = ap.InputMITH.FAXNo;
            beEntity.InputMITH.Keisyo = ap.InputMITH.Keisyo;
            beEntity.InputMITH.MailAddress = ap.InputMITH.MailAddress;
            // TokuisakiHojinBango goes back to HojinBango, undoing the rename made in
            // CopyToAPEntity.
            beEntity.InputMITH.HojinBango = ap.InputMITH.TokuisakiHojinBango;
            beEntity.InputMITH.TekiyoBaikaNo = ap.InputMITH.TekiyoBaikaNoEnum;
            beEntity.InputMITH.Kakeritsu = ap.InputMITH.Kakeritsu;
            beEntity.InputMITH.ZeiKansan = ap.InputMITH.ZeiKansanEnum;
            beEntity.InputMITH.KingakuHasu = ap.InputMITH.KingakuHasuEnum;
            beEntity.InputMITH.SyohizeiHasu = ap.InputMITH.SyohizeiHasuEnum;
            beEntity.InputMITH.SyohizeiTsuchi = ap.InputMITH.SyohizeiTsuchiEnum;
            beEntity.InputMITH.BaiTankaKansan = ap.InputMITH.BaiTankaKansanEnum;
            beEntity.InputMITH.StoreTorihikisakiCode = ap.InputMITH.StoreTorihikisakiCode;
            beEntity.InputMITH.SeikyusakiCode = ap.InputMITH.SeikyusakiCode;
            beEntity.InputMITH.SpotAitesakiId = ap.InputMITH.SpotAitesakiId;
            beEntity.InputMITH.SenpoTantosyaId = ap.InputMITH.SenpoTantosyaId;
            beEntity.InputMITH.SenpoTantosyaMei = ap.InputMITH.SenpoTantosyaMei;
            beEntity.InputMITH.Syokaibi = ap.InputMITH.SyokaibiIntDate;
            beEntity.InputMITH.SyokaiNo = ap.InputMITH.SyokaiNo;
            beEntity.InputMITH.SyokaisyaCode = ap.InputMITH.SyokaisyaCode;
            beEntity.InputMITH.Syokaisya = ap.InputMITH.Syokaisya;
            beEntity.InputMITH.NonyuKijitsuCode = ap.InputMITH.NonyuKijitsuCode;
            beEntity.InputMITH.NonyuKijitsu = ap.InputMITH.NonyuKijitsu;
            beEntity.InputMITH.NonyuBasyoCode = ap.InputMITH.NonyuBasyoCode;
            beEntity.InputMITH.NonyuBasyo = ap.InputMITH.NonyuBasyo;
            beEntity.InputMITH.ShiharaiHohoCode = ap.InputMITH.ShiharaiHohoCode;
            beEntity.InputMITH.ShiharaiHoho = ap.InputMITH.ShiharaiHoho;
            beEntity.InputMITH.YukoKigenCode = ap.InputMITH.YukoKigenCode;
            // YokenCode, Yoken and YukoKigen are assigned in a different order than in
            // CopyToAPEntity; each is an independent property write, so the order does not change
            // the result.
            beEntity.InputMITH.YokenCode = ap.InputMITH.YokenCode;
            beEntity.InputMITH.Yoken = ap.InputMITH.Yoken;
            beEntity.InputMITH.YukoKigen = ap.InputMITH.YukoKigen;
            beEntity.InputMITH.Seiyaku = ap.InputMITH.SeiyakuEnum;
            beEntity.InputMITH.Seiyakubi = ap.InputMITH.SeiyakubiIntDate;
            beEntity.InputMITH.BumonCode = ap.InputMITH.BumonCode;
            beEntity.InputMITH.BumonMei = ap.InputMITH.BumonMei;
            beEntity.InputMITH.BumonSoko = ap.InputMITH.BumonSoko;
            beEntity.InputMITH.TantosyaCode = ap.InputMITH.TantosyaCode;
            beEntity.InputMITH.TantosyaMei = ap.InputMITH.TantosyaMei;
            beEntity.InputMITH.ProCode = ap.InputMITH.ProCode;
            beEntity.InputMITH.ProMei = ap.InputMITH.ProMei;
            beEntity.InputMITH.MitsumoriNo2 = ap.InputMITH.MitsumoriNo2;
            beEntity.InputMITH.FusenComment = ap.InputMITH.FusenCommentEnum;
            beEntity.InputMITH.TorokuUser = ap.InputMITH.TorokuUser;
            beEntity.InputMITH.TorokuProgram = ap.InputMITH.TorokuProgram;
            beEntity.InputMITH.Torokubi = ap.InputMITH.Torokubi;
            beEntity.InputMITH.KosinUser = ap.InputMITH.KosinUser;
            beEntity.InputMITH.KosinProgram = ap.InputMITH.KosinProgram;
            beEntity.InputMITH.Kosinbi = ap.InputMITH.Kosinbi;
            beEntity.InputMITH.YobiShort1 = ap.InputMITH.YobiShort1;
            beEntity.InputMITH.YobiShort2 = ap.InputMITH.YobiShort2;
            beEntity.InputMITH.YobiShort3 = ap.InputMITH.YobiShort3;
            beEntity.InputMITH.YobiInt1 = ap.InputMITH.YobiInt1;
            beEntity.InputMITH.YobiInt2 = ap.InputMITH.YobiInt2;
            beEntity.InputMITH.YobiDecimal1 = ap.InputMITH.YobiDecimal1;
            beEntity.InputMITH.YobiDecimal2 = ap.InputMITH.YobiDecimal2;
            beEntity.InputMITH.YobiDecimal3 = ap.InputMITH.YobiDecimal3;
            beEntity.InputMITH.YobiString1 = ap.InputMITH.YobiString1;
            beEntity.InputMITH.YobiString2 = ap.InputMITH.YobiString2;
            beEntity.InputMITH.YobiString3 = ap.InputMITH.YobiString3;
            beEntity.InputMITH.SyoninFlag = ap.InputMITH.SyoninFlagEnum;
            beEntity.InputMITH.SyoninUser = ap.InputMITH.SyoninUser;
            beEntity.InputMITH.Syoninbi = ap.InputMITH.SyoninbiIntDate;

            // Creates one BusinessEntity BEInputMITD per incoming line and appends it, so the
            // service receives lines in the order the Integration list holds them. An empty list
            // adds no lines.
            ap.InputMITDList.ForEach(
                (mitd) =>
                {
                    TORMETO.Pelrinix.BusinessEntity.BEInputMITD mitd2 = new TORMETO.Pelrinix.BusinessEntity.BEInputMITD();
                    mitd2.HeaderId = mitd.HeaderId;
                    mitd2.Sequence = mitd.Sequence;
                    mitd2.Edaban = mitd.Edaban;
                    mitd2.SyohinCode = mitd.SyohinCode;
                    mitd2.MasterKubun = mitd.MasterKubunEnum;
                    mitd2.TaniKubun = mitd.TaniKubunEnum;
                    mitd2.ZeiKubun = mitd.ZeiKubunEnum;
                    mitd2.ZeikomiKubun = mitd.ZeikomiKubunEnum;
                    mitd2.TankaKeta = mitd.TankaKetaEnum;
                    mitd2.SuryoKeta = mitd.SuryoKetaEnum;
                    mitd2.SyohinMei = mitd.SyohinMei;
                    mitd2.SyohinMei2 = mitd.SyohinMei2;
                    mitd2.KikakuKataban = mitd.KikakuKataban;
                    mitd2.Color = mitd.Color;
                    mitd2.Size = mitd.Size;
                    mitd2.SokoCode = mitd.SokoCode;
                    mitd2.Irisu = mitd.Irisu;
                    mitd2.Hakosu = mitd.Hakosu;
                    mitd2.Suryo = mitd.Suryo;
                    mitd2.Tani = mitd.Tani;
                    mitd2.Tanka = mitd.Tanka;
                    mitd2.GenTanka = mitd.GenTanka;
                    mitd2.BaiTanka = mitd.BaiTanka;
                    mitd2.Kingaku = mitd.Kingaku;
                    mitd2.Genka = mitd.Genka;
                    mitd2.BaikaKingaku = mitd.BaikaKingaku;
                    mitd2.Ararieki = mitd.Ararieki;
                    mitd2.RiekiRitsu = mitd.RiekiRitsu;
                    mitd2.Biko = mitd.Biko;
                    mitd2.SyokeiMark = mitd.SyokeiMarkEnum;
                    mitd2.HyojunKakaku = mitd.HyojunKakaku;
                    mitd2.HyojunKakaku2 = mitd.HyojunKakaku2;
                    mitd2.ZeiRitsu = mitd.ZeiRitsu;
                    mitd2.SotoZeigaku = mitd.SotoZeigaku;
                    mitd2.UchiZeigaku = mitd.UchiZeigaku;
                    mitd2.SyokonKeisan = mitd.SyokonKeisan;
                    mitd2.SyohinKomoku1 = mitd.SyohinKomoku1;
                    mitd2.SyohinKomoku2 = mitd.SyohinKomoku2;
                    mitd2.SyohinKomoku3 = mitd.SyohinKomoku3;
                    mitd2.UriageKomoku1 = mitd.UriageKomoku1;
                    mitd2.UriageKomoku2 = mitd.UriageKomoku2;
                    mitd2.UriageKomoku3 = mitd.UriageKomoku3;
                    mitd2.YobiShort1 = mitd.YobiShort1;
                    mitd2.YobiShort2 = mitd.YobiShort2;
                    mitd2.YobiShort3 = mitd.YobiShort3;
                    mitd2.YobiInt1 = mitd.YobiInt1;
                    mitd2.YobiInt2 = mitd.YobiInt2;
                    mitd2.YobiInt3 = mitd.YobiInt3;
                    mitd2.YobiDecimal1 = mitd.YobiDecimal1;
                    mitd2.YobiDecimal2 = mitd.YobiDecimal2;
                    mitd2.YobiDecimal3 = mitd.YobiDecimal3;
                    mitd2.YobiString1 = mitd.YobiString1;
                    mitd2.YobiString2 = mitd.YobiString2;
                    mitd2.YobiString3 = mitd.YobiString3;
                    mitd2.IrisuKeta = mitd.IrisuKetaEnum;
                    mitd2.HakosuKeta = mitd.HakosuKetaEnum;
                    mitd2.SuryoHasu = mitd.SuryoHasuEnum;
                    mitd2.BaraSuryo = mitd.BaraSuryo;
                    beEntity.InputMITDList.Add(mitd2);
                }
            );
            beEntity.InputMITT.HeaderId = ap.InputMITT.HeaderId;
            beEntity.InputMITT.KingakuGokei = ap.InputMITT.KingakuGokei;
            beEntity.InputMITT.SotoZeiGokei = ap.InputMITT.SotoZeiGokei;
            beEntity.InputMITT.UchiZeiGokei = ap.InputMITT.UchiZeiGokei;
            // Tax-rate rows are rebuilt the same way, one new BusinessEntity BEInputMITZ per
            // incoming row, in list order.
            ap.InputMITZList.ForEach(
                (mitz) =>
                {
                    TORMETO.Pelrinix.BusinessEntity.BEInputMITZ mitz2 = new TORMETO.Pelrinix.BusinessEntity.BEInputMITZ();
                    mitz2.HeaderId = mitz.HeaderId;
                    mitz2.ZeiRitsu = mitz.ZeiRitsu;
                    mitz2.KingakuGokei = mitz.KingakuGokei;
                    mitz2.SotoZeiGokei = mitz.SotoZeiGokei;
                    mitz2.UchiZeiGokei = mitz.UchiZeiGokei;
                    beEntity.InputMITZList.Add(mitz2);

                }
            );
            beEntity.InputMITC.HeaderId = ap.InputMITC.HeaderId;
            beEntity.InputMITC.FusenString = ap.InputMITC.FusenString;
            // Comment returns to CommentString, undoing the rename made in CopyToAPEntity.
            beEntity.InputMITC.CommentString = ap.InputMITC.Comment;
            beEntity.UpdateLastDenpyoNo = ap.UpdateLastDenpyoNo;
            // BEVersion is copied from the incoming entity here rather than fixed, unlike
            // CopyToAPEntity, which stamps 4 on the outgoing object.
            beEntity.BEVersion = ap.BEVersion;
            return beEntity;
        }

        /// <summary>
        /// Adds estimate-specific keys to the condition the base builds from the raw query. Each
        /// key counts only when present and meaningful: Id and MitsumoriNo need a positive integer,
        /// Mitsumoribi a non-empty IntDate, and TokuisakiCode a non-empty string; otherwise the
        /// base's value stands. Query names map onto the generic condition's names: Mitsumoribi to
        /// DenpyoHizuke, MitsumoriNo to DenpyoNo, TokuisakiCode to TorihikisakiCode.
        /// </summary>
        protected override BEInputCondition CreateCondition(NameValueCollection query)
        {
            BEInputCondition condition = base.CreateCondition(query);

            if (null != query["Id"])
            {
                // GetInt receives the key and a display label. A result of 0 or below is ignored,
                // so Id=0 or Id=-5 searches as if no Id had been given.
                int value = PelrinixAccessorCore.GetInt(query, "Id", "見積ヘッダーID");
                if (0 < value)
                {
                    condition.Id = value;
                }
            }
            if (null != query["Mitsumoribi"])
            {
                // IntDate.Empty counts as no filter, so only a real date narrows DenpyoHizuke.
                IntDate value = PelrinixAccessorCore.GetIntDate(query, "Mitsumoribi", "見積日");
                if (IntDate.Empty != value)
                {
                    condition.DenpyoHizuke = value;
                }
            }
            if (null != query["MitsumoriNo"])
            {
                int value = PelrinixAccessorCore.GetInt(query, "MitsumoriNo", "見積No");
                if (0 < value)
                {
                    condition.DenpyoNo = value;
                }
            }
            if (null != query["TokuisakiCode"])
            {
                // An empty value, as in TokuisakiCode= with nothing after it, leaves
                // TorihikisakiCode as the base set it.
                string value = PelrinixAccessorCore.GetString(query, "TokuisakiCode");
                if (!string.IsNullOrEmpty(value))
                {
                    condition.TorihikisakiCode = value;
                }
            }
            // TaniKubunFlag has three outcomes. If absent, IsIncludeTaniKubun2to5 is set to Off.
            // If present but empty, nothing changes and the base's value remains. If present and
            // non-empty, it must parse as an integer that OnOffType defines, or a
            // TormetoIntegratedException naming the rejected text is thrown.
            if (null != query["TaniKubunFlag"])
            {
                string special = PelrinixAccessorCore.GetString(query, "TaniKubunFlag");
                if (!string.IsNullOrEmpty(special))
                {
                    int num = 0;
                    // Enum.IsDefined with an int checks the underlying numeric values. Text such
                    // as "On" fails int.TryParse, and the && skips IsDefined, so it goes to the
                    // exception just as an undefined number does.
                    if (int.TryParse(special, out num) && Enum.IsDefined(typeof(OnOffType), num))
                    {
                        condition.IsIncludeTaniKubun2to5 = (OnOffType)num;
                    }
                    else
                    {
                        // The message embeds the rejected text and the flag's label. For
                        // TaniKubunFlag=9, where 9 is not an OnOffType value, it reads
                        // '9'は単位区分フラグとして無効です。
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", special, "単位区分フラグ"));
                    }
                }
            }
            else
            {
                //指定がない場合は単品検索のため、デフォルトはOFF
                condition.IsIncludeTaniKubun2to5 = OnOffType.Off;
            }

            //2012/03/23 ソート順はidに指定
            condition.OrderType = BEInputCondition.SearchOrderType.ById;
            // Direction is fixed to true together with the ById order just above, and both are
            // written after every other key, so no query key or base default can change the sort
            // on this path.
            condition.Direction = true;
            return condition;
        }

        /// <summary>
        /// Translates a typed BEInputMITCondition onto the generic BEInputCondition the base
        /// prepared. Ranged fields share one pattern: when the field's Operator is not None, its
        /// Single value, Collection and Operator are copied together, and with None the target
        /// keeps its earlier value. Free-text fields are copied only when non-empty. Several names
        /// change: TokuisakiCode to TorihikisakiCode, Yoken to Tekiyo, Seiyakubi to DenpyoHizuke2,
        /// Kosin to Nyuryoku, TokuisakiKubunN to KubunNCode.
        /// </summary>
        protected override BEInputCondition CopyToPelrinixCondition(BEInputCondition be, BEInputMITCondition ap)
        {
            BEInputCondition pelrinix = base.CopyToPelrinixCondition(be, ap);

            // Example: an Id condition with Operator None is skipped, so any Id already on the
            // target is kept. With any other operator, all three parts overwrite the target as a
            // set, whichever of Single or Collection the operator uses.
            if (WhereQueryOperator.None != ap.IdCondition.Operator)
            {
                pelrinix.Id = ap.IdCondition.Single;
                pelrinix.IdCollection = ap.IdCondition.Collection;
                pelrinix.IdOperator = ap.IdCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.MitsumoribiCondition.Operator)
            {
                pelrinix.DenpyoHizuke = ap.MitsumoribiCondition.Single;
                pelrinix.DenpyoHizukeCollection = ap.MitsumoribiCondition.Collection;
                pelrinix.DenpyoHizukeOperator = ap.MitsumoribiCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.MitsumoriNoCondition.Operator)
            {
                pelrinix.DenpyoNo = ap.MitsumoriNoCondition.Single;
                pelrinix.DenpyoNoCollection = ap.MitsumoriNoCondition.Collection;
                pelrinix.DenpyoNoOperator = ap.MitsumoriNoCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.TokuisakiCodeCondition.Operator)
            {
                pelrinix.TorihikisakiCode = ap.TokuisakiCodeCondition.Single;
                pelrinix.TorihikisakiCodeCollection = ap.TokuisakiCodeCondition.Collection;
                pelrinix.TorihikisakiCodeOperator = ap.TokuisakiCodeCondition.Operator;
            }
            // Text filters are gated by IsNullOrEmpty instead of an operator, so a null or empty
            // value means no filter. TokuisakiMei lands in TorihikisakiMei1.
            if (!string.IsNullOrEmpty(ap.TokuisakiMei))
            {
                pelrinix.TorihikisakiMei1 = ap.TokuisakiMei;
            }
            if (!string.IsNullOrEmpty(ap.TokuisakiHojinBango))
            {
                pelrinix.TorihikisakiHojinBango = ap.TokuisakiHojinBango;
            }
            if (WhereQueryOperator.None != ap.SyohinCodeCondition.Operator)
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

            if (!string.IsNullOrEmpty(ap.MitsumoriNo2))
            {
                pelrinix.DenpyoNo2 = ap.MitsumoriNo2;
            }
            if (WhereQueryOperator.None != ap.ProCodeCondition.Operator)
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
            if (WhereQueryOperator.None != ap.TantosyaCodeCondition.Operator)
            {
                pelrinix.TantosyaCode = ap.TantosyaCodeCondition.Single;
                pelrinix.TantosyaCodeCollection = ap.TantosyaCodeCondition.Collection;
                pelrinix.TantosyaCodeOperator = ap.TantosyaCodeCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.BumonCodeCondition.Operator)
            {
                pelrinix.BumonCode = ap.BumonCodeCondition.Single;
                pelrinix.BumonCodeCollection = ap.BumonCodeCondition.Collection;
                pelrinix.BumonCodeOperator = ap.BumonCodeCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.YokenCodeCondition.Operator)
            {
                // The Yoken code condition fills the generic Tekiyo code fields, and the free-text
                // Yoken below goes to Tekiyo.
                pelrinix.TekiyoCode = ap.YokenCodeCondition.Single;
                pelrinix.TekiyoCodeCollection = ap.YokenCodeCondition.Collection;
                pelrinix.TekiyoCodeOperator = ap.YokenCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.Yoken))
            {
                pelrinix.Tekiyo = ap.Yoken;
            }
            if (WhereQueryOperator.None != ap.SyokaisyaCodeCondition.Operator)
            {
                pelrinix.SyokaisyaCode = ap.SyokaisyaCodeCondition.Single;
                pelrinix.SyokaisyaCodeCollection = ap.SyokaisyaCodeCondition.Collection;
                pelrinix.SyokaisyaCodeOperator = ap.SyokaisyaCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.Syokaisya))
            {
                pelrinix.SyokaisyaMei = ap.Syokaisya;
            }
            if (WhereQueryOperator.None != ap.NonyuKijitsuCodeCondition.Operator)
            {
                pelrinix.NonyuKijitsuCode = ap.NonyuKijitsuCodeCondition.Single;
                pelrinix.NonyuKijitsuCodeCollection = ap.NonyuKijitsuCodeCondition.Collection;
                pelrinix.NonyuKijitsuCodeOperator = ap.NonyuKijitsuCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.NonyuKijitsu))
            {
                pelrinix.NonyuKijitsuMei = ap.NonyuKijitsu;
            }
            if (WhereQueryOperator.None != ap.NonyuBasyoCodeCondition.Operator)
            {
                pelrinix.NonyuBasyoCode = ap.NonyuBasyoCodeCondition.Single;
                pelrinix.NonyuBasyoCodeCollection = ap.NonyuBasyoCodeCondition.Collection;
                pelrinix.NonyuBasyoCodeOperator = ap.NonyuBasyoCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.NonyuBasyo))
            {
                pelrinix.NonyuBasyoMei = ap.NonyuBasyo;
            }
            if (WhereQueryOperator.None != ap.ShiharaiHohoCodeCondition.Operator)
            {
                pelrinix.ShiharaiHohoCode = ap.ShiharaiHohoCodeCondition.Single;
                pelrinix.ShiharaiHohoCodeCollection = ap.ShiharaiHohoCodeCondition.Collection;
                pelrinix.ShiharaiHohoCodeOperator = ap.ShiharaiHohoCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.ShiharaiHoho))
            {
                pelrinix.ShiharaiHohoMei = ap.ShiharaiHoho;
            }
            if (WhereQueryOperator.None != ap.YukoKigenCodeCondition.Operator)
            {
                pelrinix.YukoKigenCode = ap.YukoKigenCodeCondition.Single;
                pelrinix.YukoKigenCodeCollection = ap.YukoKigenCodeCondition.Collection;
                pelrinix.YukoKigenCodeOperator = ap.YukoKigenCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.YukoKigen))
            {
                pelrinix.YukoKigenMei = ap.YukoKigen;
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
            // For FusenCommentFlag and SyoninFlag the operator only decides whether to copy; just
            // the enum value is carried over.
            if (WhereQueryOperator.None != ap.FusenCommentFlagOperator)
            {
                pelrinix.FusenCommentFlag = ap.FusenCommentFlagEnum;
            }
            if (WhereQueryOperator.None != ap.SyoninFlagOperator)
            {
                pelrinix.SyoninFlag = ap.SyoninFlagEnum;
            }
            // KosinUser maps to NyuryokuUser with its operator but no collection, unlike the
            // ranged conditions around it.
            if (WhereQueryOperator.None != ap.KosinUserOperator)
            {
                pelrinix.NyuryokuUser = ap.KosinUser;
                pelrinix.NyuryokuUserOperator = ap.KosinUserOperator;
            }
            if (WhereQueryOperator.None != ap.KosinbiCondition.Operator)
            {
                pelrinix.NyuryokuHizuke = ap.KosinbiCondition.Single;
                pelrinix.NyuryokuHizukeCollection = ap.KosinbiCondition.Collection;
                pelrinix.NyuryokuHizukeOperator = ap.KosinbiCondition.Operator;
            }
            // OrderType is always copied, but Direction only for ById; for any other order type,
            // Direction keeps the value the base step left on the target.
            pelrinix.OrderType = ap.OrderTypeEnum;
            if (BEInputCondition.SearchOrderType.ById == pelrinix.OrderType)
            {
                pelrinix.Direction = ap.Direction;
            }
            if (WhereQueryOperator.None != ap.TokuisakiKubun1Condition.Operator)
            {
                pelrinix.Kubun1Code = ap.TokuisakiKubun1Condition.Single;
                pelrinix.Kubun1CodeCollection = ap.TokuisakiKubun1Condition.Collection;
                pelrinix.Kubun1CodeOperator = ap.TokuisakiKubun1Condition.Operator;
            }
            if (WhereQueryOperator.None != ap.TokuisakiKubun2Condition.Operator)
            {
                pelrinix.Kubun2Code = ap.TokuisakiKubun2Condition.Single;
                pelrinix.Kubun2CodeCollection = ap.TokuisakiKubun2Condition.Collection;
                pelrinix.Kubun2CodeOperator = ap.TokuisakiKubun2Condition.Operator;
            }
            if (WhereQueryOperator.None != ap.TokuisakiKubun3Condition.Operator)
            {
                pelrinix.Kubun3Code = ap.TokuisakiKubun3Condition.Single;
                pelrinix.Kubun3CodeCollection = ap.TokuisakiKubun3Condition.Collection;
                pelrinix.Kubun3CodeOperator = ap.TokuisakiKubun3Condition.Operator;
            }
            if (WhereQueryOperator.None != ap.TokuisakiKubun4Condition.Operator)
            {
                pelrinix.Kubun4Code = ap.TokuisakiKubun4Condition.Single;
                pelrinix.Kubun4CodeCollection = ap.TokuisakiKubun4Condition.Collection;
                pelrinix.Kubun4CodeOperator = ap.TokuisakiKubun4Condition.Operator;
            }
            if (WhereQueryOperator.None != ap.TokuisakiKubun5Condition.Operator)
            {
                pelrinix.Kubun5Code = ap.TokuisakiKubun5Condition.Single;
                pelrinix.Kubun5CodeCollection = ap.TokuisakiKubun5Condition.Collection;
                pelrinix.Kubun5CodeOperator = ap.TokuisakiKubun5Condition.Operator;
            }
            // A SeiyakuEnum other than NotCancel is cast to PledgeType by its numeric value, so
            // the two enums' numbers must line up for the filter to mean the same thing. NotCancel
            // has no single PledgeType counterpart and is expanded in the else branch.
            if (WhereQueryOperator.None != ap.SeiyakuOperator)
            {
                if (ap.SeiyakuEnum != APISearchPledgeType.NotCancel)
                {
                    pelrinix.Seiyaku = (PledgeType)ap.SeiyakuEnum;
                    pelrinix.SeiyakuOperator = ap.SeiyakuOperator;
                }
                //「見積」and「未成約」(新様式のみ)
                else
                {
                    // NotCancel becomes an equality test against the set of Mitumori and
                    // BeforePledge through CollectionEqual, with Seiyaku itself set to Mitumori.
                    // Both values are appended with Add, so anything SeiyakuCollection already
                    // held stays in the set.
                    pelrinix.Seiyaku = PledgeType.Mitumori;
                    pelrinix.SeiyakuCollection.Add(PledgeType.Mitumori);
                    pelrinix.SeiyakuCollection.Add(PledgeType.BeforePledge);
                    pelrinix.SeiyakuOperator = WhereQueryOperator.CollectionEqual;
                }
            }
            if (WhereQueryOperator.None != ap.SeiyakubiCondition.Operator)
            {
                // Seiyakubi uses the generic second date field, DenpyoHizuke2, while Mitsumoribi
                // above uses DenpyoHizuke.
                pelrinix.DenpyoHizuke2 = ap.SeiyakubiCondition.Single;
                pelrinix.DenpyoHizuke2Collection = ap.SeiyakubiCondition.Collection;
                pelrinix.DenpyoHizuke2Operator = ap.SeiyakubiCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.SokoCodeCondition.Operator)
            {
                pelrinix.SokoCode = ap.SokoCodeCondition.Single;
                pelrinix.SokoCodeCollection = ap.SokoCodeCondition.Collection;
                pelrinix.SokoCodeOperator = ap.SokoCodeCondition.Operator;
            }
            // From here on, the detail-level quantity, price, amount, item and sales slot, and
            // tax-rate filters follow the same operator-gated triple copy, with their names
            // unchanged.
            if (WhereQueryOperator.None != ap.IrisuCondition.Operator)
            {
                pelrinix.Irisu = ap.IrisuCondition.Single;
                pelrinix.IrisuCollection = ap.IrisuCondition.Collection;
                pelrinix.IrisuOperator = ap.IrisuCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.HakosuCondition.Operator)
            {
                pelrinix.Hakosu = ap.HakosuCondition.Single;
                pelrinix.HakosuCollection = ap.HakosuCondition.Collection;
                pelrinix.HakosuOperator = ap.HakosuCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.SuryoCondition.Operator)
            {
                pelrinix.Suryo = ap.SuryoCondition.Single;
                pelrinix.SuryoCollection = ap.SuryoCondition.Collection;
                pelrinix.SuryoOperator = ap.SuryoCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.TankaCondition.Operator)
            {
                pelrinix.Tanka = ap.TankaCondition.Single;
                pelrinix.TankaCollection = ap.TankaCondition.Collection;
                pelrinix.TankaOperator = ap.TankaCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.GenTankaCondition.Operator)
            {
                pelrinix.GenTanka = ap.GenTankaCondition.Single;
                pelrinix.GenTankaCollection = ap.GenTankaCondition.Collection;
                pelrinix.GenTankaOperator = ap.GenTankaCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.BaiTankaCondition.Operator)
            {
                pelrinix.BaiTanka = ap.BaiTankaCondition.Single;
                pelrinix.BaiTankaCollection = ap.BaiTankaCondition.Collection;
                pelrinix.BaiTankaOperator = ap.BaiTankaCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.KingakuCondition.Operator)
            {
                pelrinix.Kingaku = ap.KingakuCondition.Single;
                pelrinix.KingakuCollection = ap.KingakuCondition.Collection;
                pelrinix.KingakuOperator = ap.KingakuCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.GenkaCondition.Operator)
            {
                pelrinix.Genka = ap.GenkaCondition.Single;
                pelrinix.GenkaCollection = ap.GenkaCondition.Collection;
                pelrinix.GenkaOperator = ap.GenkaCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.BaikaKingakuCondition.Operator)
            {
                pelrinix.BaikaKingaku = ap.BaikaKingakuCondition.Single;
                pelrinix.BaikaKingakuCollection = ap.BaikaKingakuCondition.Collection;
                pelrinix.BaikaKingakuOperator = ap.BaikaKingakuCondition.Operator;
            }
            if (WhereQueryOperator.None != ap.SyohinKomoku1Condition.Operator)
            {
                pelrinix.SyohinKomoku1 = ap.SyohinKomoku1Condition.Single;
                pelrinix.SyohinKomoku1Collection = ap.SyohinKomoku1Condition.Collection;
                pelrinix.SyohinKomoku1Operator = ap.SyohinKomoku1Condition.Operator;
            }
            if (WhereQueryOperator.None != ap.SyohinKomoku2Condition.Operator)
            {
                pelrinix.SyohinKomoku2 = ap.SyohinKomoku2Condition.Single;
                pelrinix.SyohinKomoku2Collection = ap.SyohinKomoku2Condition.Collection;
                pelrinix.SyohinKomoku2Operator = ap.SyohinKomoku2Condition.Operator;
            }
            if (WhereQueryOperator.None != ap.SyohinKomoku3Condition.Operator)
            {
                pelrinix.SyohinKomoku3 = ap.SyohinKomoku3Condition.Single;
                pelrinix.SyohinKomoku3Collection = ap.SyohinKomoku3Condition.Collection;
                pelrinix.SyohinKomoku3Operator = ap.SyohinKomoku3Condition.Operator;
            }
            if (WhereQueryOperator.None != ap.UriageKomoku1Condition.Operator)
            {
                pelrinix.UriageKomoku1 = ap.UriageKomoku1Condition.Single;
                pelrinix.UriageKomoku1Collection = ap.UriageKomoku1Condition.Collection;
                pelrinix.UriageKomoku1Operator = ap.UriageKomoku1Condition.Operator;
            }
            if (WhereQueryOperator.None != ap.UriageKomoku2Condition.Operator)
            {
                pelrinix.UriageKomoku2 = ap.UriageKomoku2Condition.Single;
                pelrinix.UriageKomoku2Collection = ap.UriageKomoku2Condition.Collection;
                pelrinix.UriageKomoku2Operator = ap.UriageKomoku2Condition.Operator;
            }
            if (WhereQueryOperator.None != ap.UriageKomoku3Condition.Operator)
            {
                pelrinix.UriageKomoku3 = ap.UriageKomoku3Condition.Single;
                pelrinix.UriageKomoku3Collection = ap.UriageKomoku3Condition.Collection;
                pelrinix.UriageKomoku3Operator = ap.UriageKomoku3Condition.Operator;
            }
            if (WhereQueryOperator.None != ap.ZeiRitsuCondition.Operator)
            {
                pelrinix.ZeiRitsu = ap.ZeiRitsuCondition.Single;
                pelrinix.ZeiRitsuCollection = ap.ZeiRitsuCondition.Collection;
                pelrinix.ZeiRitsuOperator = ap.ZeiRitsuCondition.Operator;
            }
            // Copied without any operator check as the last step, so IsIncludeTaniKubun2to5 here
            // always equals ap.TaniKubunFlagEnum. CreateCondition differs: it sets Off when its
            // key is absent.
            pelrinix.IsIncludeTaniKubun2to5 = ap.TaniKubunFlagEnum;

            return pelrinix;
        }

        /// <summary>
        /// Locks the given entities in one BatchLockIntegration call, with existCheck read from the
        /// query by the base's GetExistCheck. On Success, the lock records and the locked entities,
        /// converted with the list overload of CopyToAPEntity, go into a BILockInputMITResult that
        /// is serialized to XML as BusinessValue. On any other status the result is filled by
        /// FromBusinessResult and carries no XML.
        /// </summary>
        protected override IntegratedResult LockCore(List<TORMETO.Pelrinix.BusinessEntity.BEInputMIT> targetList, NameValueCollection query)
        {
            bool existCheck = this.GetExistCheck(query);
            BILockResult<TORMETO.Pelrinix.BusinessEntity.BEInputMIT> pelrinixResult = CPH2100Factory.Create().BatchLockIntegration(this.CallerId, targetList, existCheck);
            BILockInputMITResult apResult = new BILockInputMITResult();
            // Lock records are added before entities, and both come only from a successful service
            // result, so a failed lock produces no partial payload.
            if (pelrinixResult.Status == BusinessStatus.Success)
            {
                apResult.ArrayOfBELock.AddRange(pelrinixResult.BELockList);
                apResult.ArrayOfBEInputMIT.AddRange(CopyToAPEntity(pelrinixResult.EntityList));
            }
            IntegratedResult result = new IntegratedResult();
            if (pelrinixResult.Status == BusinessStatus.Success)
            {
                result.BusinessValue = IntegrationHelper.SerializeToXml(apResult);
            }
            else
            {
                result.FromBusinessResult(pelrinixResult);
            }
            return result;
        }

        //付箋更新時にコールされる
        protected override BEIntegrationResultList<BEFusen> FusenUpdateCore(List<BEFusen> beList, NameValueCollection query)
        {
            //一括更新(src,cust,ruiは別トラン,intは同トラン)
            if (UriTransactionScope.Whole == ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual))
            {
                // Sticky-note updates use the same Whole-or-per-item choice as the entity writes,
                // but pass the BEFusen records straight to the service with no flag parsing or
                // conversion.
                return CPH2100Factory.Create().BatchModifyFusenIntegrationWholeTransaction(this.CallerId, beList);
            }
            else
            {
                return CPH2100Factory.Create().BatchModifyFusenIntegration(this.CallerId, beList);
            }
        }

        #endregion
    }
}
