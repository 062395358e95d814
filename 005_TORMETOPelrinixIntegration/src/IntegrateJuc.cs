/*
 * Adapts the generic PelrinixAccessor to BEInputJUC records by filling in its protected hooks.
 * Search, batch create, modify and erase, locking, and Fusen updates each go to a client that
 * CPH3100Factory.Create() returns on every call, always passing this instance's CallerId. Before
 * those calls, incoming query strings are read for calculation flags and transaction scope.
 * CreateCondition reads raw query strings for search keys, while CopyToPelrinixCondition maps a
 * structured API condition instead. Two long copy methods translate between the Pelrinix
 * BusinessEntity.BEInputJUC and the unqualified BEInputJUC, renaming some fields and rebuilding
 * the detail and ZeiRitsu lists item by item. Both copy methods and both condition builders call
 * the base version first and then overwrite fields on its result.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// Sealed and internal. The first and third type arguments are the Pelrinix BusinessEntity
    /// types handed to the client calls. The second and fourth are the unqualified entity and
    /// condition types that the copy methods convert to and from.
    /// </summary>
    internal sealed class IntegrateJuc : PelrinixAccessor<BusinessEntity.BEInputJUC, BEInputJUC, BusinessEntity.BEInputCondition, BEInputJUCCondition>
    {
        /// <summary>
        /// Fixed identifiers that the base class reads through these overrides. Each getter returns
        /// the same literal every time, so changing one changes it for every request this accessor
        /// handles.
        /// </summary>
        protected override string ProgramId { get { return "PA_JUC"; } }
        protected override string SymbolName { get { return "BCH31"; } }
        protected override string LockTableName { get { return "JUCH"; } }
        /// <summary>
        /// All three support flags are true. SupportInvoke_Lock and SupportInvoke_FusenUpdate pair
        /// with the LockCore and FusenUpdateCore overrides that this class supplies further down.
        /// </summary>
        protected override bool SupportInvoke { get { return true; } }
        protected override bool SupportInvoke_Lock { get { return true; } }
        /// <summary>
        /// Unlike its neighbours, this flag is an auto-property with an initializer. It has no
        /// setter, so it stays true for the object's whole lifetime.
        /// </summary>
        protected override bool SupportInvoke_FusenUpdate { get; } = true;

        /// <summary>
        /// Builds the key for a lock entry from one component only, the entity's TargetId; no other
        /// field of BELock takes part in it.
        /// </summary>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            return new MultipleKey(entity.TargetId);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">データURI</param>
        /// <param name="callerId">呼び出し元</param>
        public IntegrateJuc(string entityPath, string callerId) : base(entityPath, callerId) { }

        /// <summary>
        /// 受注伝票連携検索処理
        /// </summary>
        protected override BusinessEntityResult<List<BusinessEntity.BEInputJUC>> FindCore(BusinessEntity.BEInputCondition beCondition)
        {
            // A null condition is passed straight to FindIntegration untouched. Otherwise the
            // caller's condition object is changed in place, so these two settings override
            // whatever the caller had put there, and the caller sees the change afterwards.
            if (beCondition != null)
            {
                // 履歴データは検索対象外
                beCondition.IsWithHistory = OnOffType.Off;

                // 数量端数は検索用として見るので、検索する
                beCondition.IsWithSuryoHasu = OnOffType.On;
            }
            // A new client is created for each search, and nothing is cached on this instance
            // between calls. The client's result is returned as is, without conversion.
            return CPH3100Factory.Create().FindIntegration(this.CallerId, beCondition);
        }

        /// <summary>
        /// エンティティリストの登録処理
        /// </summary>
        /// <param name="entity">データURI</param>
        /// <param name="targetList">エンティティリスト</param>
        /// <param name="query">クエリ</param>
        protected override BEIntegrationResultList<BusinessEntity.BEInputJUC> CreateCore(string entity, List<BusinessEntity.BEInputJUC> targetList, NameValueCollection query)
        {
            // 小計再計算の判定
            BaseTotalEntity judgmentEntity = BaseTotalEntity.TEntity;
            // Both checks are needed. Enum.IsDefined throws on a null value. Given a string, it
            // matches only exact, case-sensitive member names, so the Enum.Parse below cannot
            // fail. A numeric string such as "1", or a name with different casing, is not a
            // defined name and leaves the default TEntity in place.
            if (query["BaseTotalEntity"] != null
                && Enum.IsDefined(typeof(BaseTotalEntity), query["BaseTotalEntity"]))
            {
                judgmentEntity = (BaseTotalEntity)Enum.Parse(typeof(BaseTotalEntity), query["BaseTotalEntity"]);
            }

            // 明細税計算の設定
            Boolean isCalcDetailTax = false;
            // An absent key keeps false. TryParse accepts only true or false in any letter case
            // and sets false on failure, and its return value is ignored. A value such as "1" or
            // "yes" therefore silently yields false rather than an error.
            if (query["CalcDetailTax"] != null)
            {
                Boolean.TryParse(query["CalcDetailTax"], out isCalcDetailTax);
            }

            // 小計基準再計算および明細税計算の設定
            targetList.ForEach(target =>
                {
                    // True exactly when the judged entity is TEntity, which includes the case
                    // where the query omitted BaseTotalEntity. Any other defined name turns
                    // RecaluculateSubtotalByTotal off for every row at once.
                    target.RecaluculateSubtotalByTotal = judgmentEntity == BaseTotalEntity.TEntity;
                    target.IsCalcDetailTax = isCalcDetailTax;
                });

            // 計算フラグの決定
            Boolean calcTotal = false;
            // CalcTotal and CalcTax follow the same parsing rule as CalcDetailTax and also default
            // to false. Unlike CalcDetailTax, they are not stored on the entities: they travel as
            // separate arguments to the batch call.
            if (query["CalcTotal"] != null)
            {
                Boolean.TryParse(query["CalcTotal"], out calcTotal);
            }
            Boolean calcTax = false;
            if (query["CalcTax"] != null)
            {
                Boolean.TryParse(query["CalcTax"], out calcTax);
            }

            // Individual is the default handed to ParseTransactionScope. Only a result of Whole
            // selects the whole-transaction client method, and every other result takes the
            // individual batch path.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                // The two branches send identical arguments and differ only in which client method
                // receives them.
                return CPH3100Factory.Create().BatchCreateIntegrationWholeTransaction(this.CallerId, targetList, calcTotal, calcTax);
            }
            else
            {
                return CPH3100Factory.Create().BatchCreateIntegration(this.CallerId, targetList, calcTotal, calcTax);
            }
        }

        /// <summary>
        /// エンティティリストの修正処理
        /// </summary>
        /// <param name="entity">データURI</param>
        /// <param name="targetList">エンティティリスト</param>
        /// <param name="query">クエリ</param>
        protected override BEIntegrationResultList<BusinessEntity.BEInputJUC> ModifyCore(string entity, List<BusinessEntity.BEInputJUC> targetList, NameValueCollection query)
        {
            // 小計再計算の判定
            BaseTotalEntity judgmentEntity = BaseTotalEntity.TEntity;
            // Query handling here mirrors CreateCore step for step: BaseTotalEntity defaults to
            // TEntity, and the three Boolean flags default to false. A change to one of these
            // rules needs to be made in both methods to keep create and modify consistent.
            if (query["BaseTotalEntity"] != null
                && Enum.IsDefined(typeof(BaseTotalEntity), query["BaseTotalEntity"]))
            {
                judgmentEntity = (BaseTotalEntity)Enum.Parse(typeof(BaseTotalEntity), query["BaseTotalEntity"]);
            }

            // 明細税計算の設定
            Boolean isCalcDetailTax = false;
            if (query["CalcDetailTax"] != null)
            {
                Boolean.TryParse(query["CalcDetailTax"], out isCalcDetailTax);
            }

            // 小計基準再計算および明細税計算の設定
            targetList.ForEach(target =>
            {
                // As in CreateCore, every row gets the same two values, regardless of what it
                // carried before.
                target.RecaluculateSubtotalByTotal = judgmentEntity == BaseTotalEntity.TEntity;
                target.IsCalcDetailTax = isCalcDetailTax;
            });

            // 計算フラグの決定
            Boolean calcTotal = false;
            if (query["CalcTotal"] != null)
            {
                Boolean.TryParse(query["CalcTotal"], out calcTotal);
            }
            Boolean calcTax = false;
            if (query["CalcTax"] != null)
            {
                Boolean.TryParse(query["CalcTax"], out calcTax);
            }

            // Only the client methods differ from CreateCore. The Modify pair is chosen by the
            // same test: Whole against anything else.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPH3100Factory.Create().BatchModifyIntegrationWholeTransaction(this.CallerId, targetList, calcTotal, calcTax);
            }
            else
            {
                return CPH3100Factory.Create().BatchModifyIntegration(this.CallerId, targetList, calcTotal, calcTax);
            }
        }

        /// <summary>
        /// エンティティリストの削除処理
        /// </summary>
        /// <param name="entity">データURI</param>
        /// <param name="targetList">エンティティリスト</param>
        /// <param name="query">クエリ</param>
        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<BusinessEntity.BEInputJUC> targetList, NameValueCollection query)
        {
            // Erasure reads no calculation flags and leaves the entities untouched. It only
            // chooses between the whole-transaction and individual erase calls, and it returns the
            // erasure-specific result list type rather than BEIntegrationResultList.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPH3100Factory.Create().BatchEraseIntegrationWholeTransaction(this.CallerId, targetList);
            }
            else
            {
                return CPH3100Factory.Create().BatchEraseIntegration(this.CallerId, targetList);
            }
        }

        /// <summary>
        /// データベースエンティティからAPエンティティのコピー
        /// </summary>
        protected override BEInputJUC CopyToAPEntity(global::TORMETO.Pelrinix.BusinessEntity.BEInputJUC be, BEInputJUC ap)
        {
            // The base copy runs first, and its result is the object filled here. Both copied and
            // be must already expose non-null InputJUCH, InputJUCT and InputJUCC objects and
            // non-null InputJUCDList and InputJUCZList, because they are dereferenced without
            // checks.
            var copied = base.CopyToAPEntity(be, ap);

            // Names differ between the two shapes. A plain property on the Pelrinix side, such as
            // State, lands in a property with an Enum suffix here, and dates such as Juchubi and
            // Noki go into properties with an IntDate suffix.
            copied.StateEnum = be.State;
            copied.UpdateLastDenpyoNo = be.UpdateLastDenpyoNo;
            copied.InputJUCH.Id = be.InputJUCH.Id;
            copied.InputJUCH.JuchubiIntDate = be.InputJUCH.Juchubi;
            copied.InputJUCH.NokiIntDate = be.InputJUCH.Noki;
            copied.InputJUCH.JuchuNo = be.InputJUCH.JuchuNo;
            copied.InputJUCH.TokuisakiCode = be.InputJUCH.TokuisakiCode;
            copied.InputJUCH.AitesakiId = be.InputJUCH.AitesakiId;
            copied.InputJUCH.TokuisakiMei1 = be.InputJUCH.TokuisakiMei1;
            copied.InputJUCH.TokuisakiMei2 = be.InputJUCH.TokuisakiMei2;
            copied.InputJUCH.Jyusyo1 = be.InputJUCH.Jyusyo1;
            copied.InputJUCH.Jyusyo2 = be.InputJUCH.Jyusyo2;
            copied.InputJUCH.YubinBango = be.InputJUCH.YubinBango;
            copied.InputJUCH.TelNo = be.InputJUCH.TelNo;
            copied.InputJUCH.FAXNo = be.InputJUCH.FAXNo;
            copied.InputJUCH.Keisyo = be.InputJUCH.Keisyo;
            copied.InputJUCH.MailAddress = be.InputJUCH.MailAddress;
            // The Pelrinix HojinBango is renamed TokuisakiHojinBango on this side;
            // CopyToPelrinixEntity maps it back the other way.
            copied.InputJUCH.TokuisakiHojinBango = be.InputJUCH.HojinBango;
            // Values such as TekiyoBaikaNo are assigned directly to the Enum-suffixed properties;
            // this method does no conversion or range check on them.
            copied.InputJUCH.TekiyoBaikaNoEnum = be.InputJUCH.TekiyoBaikaNo;
            copied.InputJUCH.Kakeritsu = be.InputJUCH.Kakeritsu;
            copied.InputJUCH.ZeiKansanEnum = be.InputJUCH.Zeikansan;
            copied.InputJUCH.KingakuHasuEnum = be.InputJUCH.KingakuHasu;
            copied.InputJUCH.SyohizeiHasuEnum = be.InputJUCH.SyohizeiHasu;
            copied.InputJUCH.SyohizeiTsuchiEnum = be.InputJUCH.SyohizeiTsuchi;
            copied.InputJUCH.BaiTankaKansanEnum = be.InputJUCH.BaiTankaKansan;
            copied.InputJUCH.StoreTorihikisakiCode = be.InputJUCH.StoreTorihikisakiCode;
            copied.InputJUCH.SeikyusakiCode = be.InputJUCH.SeikyusakiCode;
            copied.InputJUCH.MitsumoriNo = be.InputJUCH.MitsumoriNo;
            copied.InputJUCH.SpotAitesakiId = be.InputJUCH.SpotAitesakiId;
            copied.InputJUCH.SenpoTantosyaId = be.InputJUCH.SenpoTantosyaId;
            copied.InputJUCH.SenpoTantosyaMei = be.InputJUCH.SenpoTantosyaMei;
            copied.InputJUCH.BumonCode = be.InputJUCH.BumonCode;
            copied.InputJUCH.BumonMei = be.InputJUCH.BumonMei;
            copied.InputJUCH.BumonSoko = be.InputJUCH.BumonSoko;
            copied.InputJUCH.TantosyaCode = be.InputJUCH.TantosyaCode;
            copied.InputJUCH.TantosyaMei = be.InputJUCH.TantosyaMei;
            copied.InputJUCH.TekiyoCode = be.InputJUCH.TekiyoCode;
            copied.InputJUCH.Tekiyo = be.InputJUCH.Tekiyo;
            copied.InputJUCH.ProCode = be.InputJUCH.ProCode;
            copied.InputJUCH.ProMei = be.InputJUCH.ProMei;
            copied.InputJUCH.ChokusosakiCode = be.InputJUCH.ChokusosakiCode;
            copied.InputJUCH.ChokusosakiMei1 = be.InputJUCH.ChokusosakiMei1;
            copied.InputJUCH.ChokusosakiMei2 = be.InputJUCH.ChokusosakiMei2;
            copied.InputJUCH.ChokusosakiJyusyo1 = be.InputJUCH.ChokusosakiJyusyo1;
            copied.InputJUCH.ChokusosakiJyusyo2 = be.InputJUCH.ChokusosakiJyusyo2;
            copied.InputJUCH.ChokusosakiYubinBango = be.InputJUCH.ChokusosakiYubinBango;
            copied.InputJUCH.ChokusosakiTelNo = be.InputJUCH.ChokusosakiTelNo;
            copied.InputJUCH.ChokusosakiFAXNo = be.InputJUCH.ChokusosakiFAXNo;
            copied.InputJUCH.ChokusosakiKeisyo = be.InputJUCH.ChokusosakiKeisyo;
            copied.InputJUCH.ChokusosakiMailAddress = be.InputJUCH.ChokusosakiMailAddress;
            copied.InputJUCH.ChokusosakiHojinBango = be.InputJUCH.ChokusosakiHojinBango;
            copied.InputJUCH.ChokusosakiTantosyaMei = be.InputJUCH.ChokusosakiTantosyaMei;
            copied.InputJUCH.SpotChokusoAitesakiId = be.InputJUCH.SpotChokusoAitesakiId;
            copied.InputJUCH.JuchuNo2 = be.InputJUCH.JuchuNo2;
            copied.InputJUCH.FusenCommentEnum = be.InputJUCH.FusenComment;
            // The TorokuUser through Kosinbi fields are copied unchanged from be, so the produced
            // entity reports exactly what the source record held.
            copied.InputJUCH.TorokuUser = be.InputJUCH.TorokuUser;
            copied.InputJUCH.TorokuProgram = be.InputJUCH.TorokuProgram;
            copied.InputJUCH.Torokubi = be.InputJUCH.Torokubi;
            copied.InputJUCH.KosinUser = be.InputJUCH.KosinUser;
            copied.InputJUCH.KosinProgram = be.InputJUCH.KosinProgram;
            copied.InputJUCH.Kosinbi = be.InputJUCH.Kosinbi;
            copied.InputJUCH.YobiShort1 = be.InputJUCH.YobiShort1;
            copied.InputJUCH.YobiShort2 = be.InputJUCH.YobiShort2;
            copied.InputJUCH.YobiShort3 = be.InputJUCH.YobiShort3;
            copied.InputJUCH.YobiInt1 = be.InputJUCH.YobiInt1;
            copied.InputJUCH.YobiInt2 = be.InputJUCH.YobiInt2;
            copied.InputJUCH.YobiDecimal1 = be.InputJUCH.YobiDecimal1;
            copied.InputJUCH.YobiDecimal2 = be.InputJUCH.YobiDecimal2;
            copied.InputJUCH.YobiDecimal3 = be.InputJUCH.YobiDecimal3;
            copied.InputJUCH.YobiString1 = be.InputJUCH.YobiString1;
            copied.InputJUCH.YobiString2 = be.InputJUCH.YobiString2;
            copied.InputJUCH.YobiString3 = be.InputJUCH.YobiString3;
            // SyoninFlag, SyoninUser and Syoninbi close the header copy. Syoninbi goes to an
            // IntDate-suffixed property, like the other header dates.
            copied.InputJUCH.SyoninFlagEnum = be.InputJUCH.SyoninFlag;
            copied.InputJUCH.SyoninUser = be.InputJUCH.SyoninUser;
            copied.InputJUCH.SyoninbiIntDate = be.InputJUCH.Syoninbi;

            // Each detail becomes a new object appended to copied.InputJUCDList, and the source
            // order is kept. The list is not cleared first, so any items already present after the
            // base copy stay ahead of these.
            be.InputJUCDList.ForEach(jucd =>
            {
                // A fresh object per row means no detail instance is shared between the source and
                // the copy.
                BEInputJUCD juucd = new BEInputJUCD();

                juucd.HeaderId = jucd.HeaderId;
                // HeaderId, Sequence and Edaban are copied as stored, so detail numbering is not
                // recomputed here.
                juucd.Sequence = jucd.Sequence;
                juucd.Edaban = jucd.Edaban;
                juucd.SyohinCode = jucd.SyohinCode;
                juucd.MasterKubunEnum = jucd.MasterKubun;
                juucd.TaniKubunEnum = jucd.TaniKubun;
                juucd.ZeiKubunEnum = jucd.ZeiKubun;
                juucd.ZeikomiKubunEnum = jucd.ZeikomiKubun;
                juucd.TankaKetaEnum = jucd.TankaKeta;
                juucd.SuryoKetaEnum = jucd.SuryoKeta;
                juucd.SyohinMei = jucd.SyohinMei;
                juucd.SyohinMei2 = jucd.SyohinMei2;
                juucd.KikakuKataban = jucd.KikakuKataban;
                juucd.Color = jucd.Color;
                juucd.Size = jucd.Size;
                juucd.SokoCode = jucd.SokoCode;
                // Fields from Irisu through UchiZeigaku are copied as given; none of them is
                // recomputed from another in this method.
                juucd.Irisu = jucd.Irisu;
                juucd.Hakosu = jucd.Hakosu;
                juucd.Suryo = jucd.Suryo;
                juucd.Tani = jucd.Tani;
                juucd.Tanka = jucd.Tanka;
                juucd.GenTanka = jucd.GenTanka;
                juucd.BaiTanka = jucd.BaiTanka;
                juucd.Kingaku = jucd.Kingaku;
                juucd.Genka = jucd.Genka;
                juucd.BaikaKingaku = jucd.BaikaKingaku;
                juucd.Ararieki = jucd.Ararieki;
                juucd.RiekiRitsu = jucd.RiekiRitsu;
                juucd.Biko = jucd.Biko;
                juucd.HachuMarkEnum = jucd.HachuMark;
                juucd.HyojunKakaku = jucd.HyojunKakaku;
                juucd.HyojunKakaku2 = jucd.HyojunKakaku2;
                juucd.ZeiRitsu = jucd.ZeiRitsu;
                juucd.SotoZeigaku = jucd.SotoZeigaku;
                juucd.UchiZeigaku = jucd.UchiZeigaku;
                juucd.SyokonKeisan = jucd.SyokonKeisan;
                juucd.SyohinKomoku1 = jucd.SyohinKomoku1;
                juucd.SyohinKomoku2 = jucd.SyohinKomoku2;
                juucd.SyohinKomoku3 = jucd.SyohinKomoku3;
                juucd.UriageKomoku1 = jucd.UriageKomoku1;
                juucd.UriageKomoku2 = jucd.UriageKomoku2;
                juucd.UriageKomoku3 = jucd.UriageKomoku3;
                // SyukazumiFlag, and later IrisuKeta, HakosuKeta, SuryoHasu and HachuzumiFlag, go
                // to Enum-suffixed properties. SyukaRuikei and BaraSyukaRuikei keep their names.
                juucd.SyukazumiFlagEnum = jucd.SyukazumiFlag;
                juucd.SyukaRuikei = jucd.SyukaRuikei;
                juucd.YobiShort1 = jucd.YobiShort1;
                juucd.YobiShort2 = jucd.YobiShort2;
                juucd.YobiShort3 = jucd.YobiShort3;
                juucd.YobiInt1 = jucd.YobiInt1;
                juucd.YobiInt2 = jucd.YobiInt2;
                juucd.YobiInt3 = jucd.YobiInt3;
                juucd.YobiDecimal1 = jucd.YobiDecimal1;
                juucd.YobiDecimal2 = jucd.YobiDecimal2;
                juucd.YobiDecimal3 = jucd.YobiDecimal3;
                juucd.YobiString1 = jucd.YobiString1;
                juucd.YobiString2 = jucd.YobiString2;
                juucd.YobiString3 = jucd.YobiString3;
                juucd.IrisuKetaEnum = jucd.IrisuKeta;
                juucd.HakosuKetaEnum = jucd.HakosuKeta;
                juucd.SuryoHasuEnum = jucd.SuryoHasu;
                // Detail dates such as Noki and LotYukoKigen follow the same IntDate-suffix
                // renaming as the header dates.
                juucd.NokiIntDate = jucd.Noki;
                juucd.BaraSuryo = jucd.BaraSuryo;
                juucd.BaraSyukaRuikei = jucd.BaraSyukaRuikei;
                juucd.LotId = jucd.LotId;
                juucd.LotNo = jucd.LotNo;
                juucd.LotYukoKigenIntDate = jucd.LotYukoKigen;
                juucd.HachuzumiFlagEnum = jucd.HachuzumiFlag;

                copied.InputJUCDList.Add(juucd);
            });

            // The InputJUCT object is not rebuilt: its four fields are written into the InputJUCT
            // object that copied already holds.
            copied.InputJUCT.HeaderId = be.InputJUCT.HeaderId;
            copied.InputJUCT.KingakuGokei = be.InputJUCT.KingakuGokei;
            copied.InputJUCT.SotoZeiGokei = be.InputJUCT.SotoZeiGokei;
            copied.InputJUCT.UchiZeiGokei = be.InputJUCT.UchiZeiGokei;

            // Same append-without-clear rule as the detail list, with one new BEInputJUCZ per
            // source item.
            be.InputJUCZList.ForEach(jucz =>
            {
                BEInputJUCZ juucz = new BEInputJUCZ();
                juucz.HeaderId = jucz.HeaderId;
                juucz.ZeiRitsu = jucz.ZeiRitsu;
                juucz.KingakuGokei = jucz.KingakuGokei;
                juucz.SotoZeiGokei = jucz.SotoZeiGokei;
                juucz.UchiZeiGokei = jucz.UchiZeiGokei;
                copied.InputJUCZList.Add(juucz);
            });

            // InputJUCC, like InputJUCT, is filled in place and carries only HeaderId and
            // FusenString.
            copied.InputJUCC.HeaderId = be.InputJUCC.HeaderId;
            copied.InputJUCC.FusenString = be.InputJUCC.FusenString;

            // Every entity produced here is stamped with BEVersion 500, whatever the source held.
            // The stamp comes after the base copy, so nothing earlier can leave a different value.
            // CopyToPelrinixEntity, by contrast, carries the caller's BEVersion through.
            copied.BEVersion = 500;

            return copied;
        }

        /// <summary>
        /// APエンティティからデータべ－スエンティティのコピー
        /// </summary>
        protected override global::TORMETO.Pelrinix.BusinessEntity.BEInputJUC CopyToPelrinixEntity(BEInputJUC ap, global::TORMETO.Pelrinix.BusinessEntity.BEInputJUC be)
        {
            // Reverse of CopyToAPEntity, with the same non-null preconditions on both sides. The
            // base copy runs first, then each field is copied back under its Pelrinix name, with
            // the Enum and IntDate suffixes dropped.
            var copied = base.CopyToPelrinixEntity(ap, be);

            // State moves from StateEnum back to the plain State property.
            copied.State = ap.StateEnum;
            copied.UpdateLastDenpyoNo = ap.UpdateLastDenpyoNo;
            copied.InputJUCH.Id = ap.InputJUCH.Id;
            copied.InputJUCH.Juchubi = ap.InputJUCH.JuchubiIntDate;
            copied.InputJUCH.Noki = ap.InputJUCH.NokiIntDate;
            copied.InputJUCH.JuchuNo = ap.InputJUCH.JuchuNo;
            copied.InputJUCH.TokuisakiCode = ap.InputJUCH.TokuisakiCode;
            copied.InputJUCH.AitesakiId = ap.InputJUCH.AitesakiId;
            copied.InputJUCH.TokuisakiMei1 = ap.InputJUCH.TokuisakiMei1;
            copied.InputJUCH.TokuisakiMei2 = ap.InputJUCH.TokuisakiMei2;
            copied.InputJUCH.Jyusyo1 = ap.InputJUCH.Jyusyo1;
            copied.InputJUCH.Jyusyo2 = ap.InputJUCH.Jyusyo2;
            copied.InputJUCH.YubinBango = ap.InputJUCH.YubinBango;
            copied.InputJUCH.TelNo = ap.InputJUCH.TelNo;
            copied.InputJUCH.FAXNo = ap.InputJUCH.FAXNo;
            copied.InputJUCH.Keisyo = ap.InputJUCH.Keisyo;
            copied.InputJUCH.MailAddress = ap.InputJUCH.MailAddress;
            // TokuisakiHojinBango returns to HojinBango here, the inverse of the renaming in
            // CopyToAPEntity.
            copied.InputJUCH.HojinBango = ap.InputJUCH.TokuisakiHojinBango;
            copied.InputJUCH.TekiyoBaikaNo = ap.InputJUCH.TekiyoBaikaNoEnum;
            copied.InputJUCH.Kakeritsu = ap.InputJUCH.Kakeritsu;
            copied.InputJUCH.Zeikansan = ap.InputJUCH.ZeiKansanEnum;
            copied.InputJUCH.KingakuHasu = ap.InputJUCH.KingakuHasuEnum;
            copied.InputJUCH.SyohizeiHasu = ap.InputJUCH.SyohizeiHasuEnum;
            copied.InputJUCH.SyohizeiTsuchi = ap.InputJUCH.SyohizeiTsuchiEnum;
            copied.InputJUCH.BaiTankaKansan = ap.InputJUCH.BaiTankaKansanEnum;
            copied.InputJUCH.StoreTorihikisakiCode = ap.InputJUCH.StoreTorihikisakiCode;
            copied.InputJUCH.SeikyusakiCode = ap.InputJUCH.SeikyusakiCode;
            copied.InputJUCH.MitsumoriNo = ap.InputJUCH.MitsumoriNo;
            copied.InputJUCH.SpotAitesakiId = ap.InputJUCH.SpotAitesakiId;
            copied.InputJUCH.SenpoTantosyaId = ap.InputJUCH.SenpoTantosyaId;
            copied.InputJUCH.SenpoTantosyaMei = ap.InputJUCH.SenpoTantosyaMei;
            copied.InputJUCH.BumonCode = ap.InputJUCH.BumonCode;
            copied.InputJUCH.BumonMei = ap.InputJUCH.BumonMei;
            copied.InputJUCH.BumonSoko = ap.InputJUCH.BumonSoko;
            copied.InputJUCH.TantosyaCode = ap.InputJUCH.TantosyaCode;
            copied.InputJUCH.TantosyaMei = ap.InputJUCH.TantosyaMei;
            copied.InputJUCH.TekiyoCode = ap.InputJUCH.TekiyoCode;
            copied.InputJUCH.Tekiyo = ap.InputJUCH.Tekiyo;
            copied.InputJUCH.ProCode = ap.InputJUCH.ProCode;
            copied.InputJUCH.ProMei = ap.InputJUCH.ProMei;
            copied.InputJUCH.ChokusosakiCode = ap.InputJUCH.ChokusosakiCode;
            copied.InputJUCH.ChokusosakiMei1 = ap.InputJUCH.ChokusosakiMei1;
            copied.InputJUCH.ChokusosakiMei2 = ap.InputJUCH.ChokusosakiMei2;
            copied.InputJUCH.ChokusosakiJyusyo1 = ap.InputJUCH.ChokusosakiJyusyo1;
            copied.InputJUCH.ChokusosakiJyusyo2 = ap.InputJUCH.ChokusosakiJyusyo2;
            copied.InputJUCH.ChokusosakiYubinBango = ap.InputJUCH.ChokusosakiYubinBango;
            copied.InputJUCH.ChokusosakiTelNo = ap.InputJUCH.ChokusosakiTelNo;
            copied.InputJUCH.ChokusosakiFAXNo = ap.InputJUCH.ChokusosakiFAXNo;
            copied.InputJUCH.ChokusosakiKeisyo = ap.InputJUCH.ChokusosakiKeisyo;
            copied.InputJUCH.ChokusosakiMailAddress = ap.InputJUCH.ChokusosakiMailAddress;
            copied.InputJUCH.ChokusosakiHojinBango = ap.InputJUCH.ChokusosakiHojinBango;
            copied.InputJUCH.ChokusosakiTantosyaMei = ap.InputJUCH.ChokusosakiTantosyaMei;
            copied.InputJUCH.SpotChokusoAitesakiId = ap.InputJUCH.SpotChokusoAitesakiId;
            copied.InputJUCH.JuchuNo2 = ap.InputJUCH.JuchuNo2;
            // FusenComment and the other Enum-suffixed header values return to their plain
            // Pelrinix names without any conversion step.
            copied.InputJUCH.FusenComment = ap.InputJUCH.FusenCommentEnum;
            copied.InputJUCH.TorokuUser = ap.InputJUCH.TorokuUser;
            copied.InputJUCH.TorokuProgram = ap.InputJUCH.TorokuProgram;
            copied.InputJUCH.Torokubi = ap.InputJUCH.Torokubi;
            copied.InputJUCH.KosinUser = ap.InputJUCH.KosinUser;
            copied.InputJUCH.KosinProgram = ap.InputJUCH.KosinProgram;
            copied.InputJUCH.Kosinbi = ap.InputJUCH.Kosinbi;
            copied.InputJUCH.YobiShort1 = ap.InputJUCH.YobiShort1;
            copied.InputJUCH.YobiShort2 = ap.InputJUCH.YobiShort2;
            copied.InputJUCH.YobiShort3 = ap.InputJUCH.YobiShort3;
            copied.InputJUCH.YobiInt1 = ap.InputJUCH.YobiInt1;
            copied.InputJUCH.YobiInt2 = ap.InputJUCH.YobiInt2;
            copied.InputJUCH.YobiDecimal1 = ap.InputJUCH.YobiDecimal1;
            copied.InputJUCH.YobiDecimal2 = ap.InputJUCH.YobiDecimal2;
            copied.InputJUCH.YobiDecimal3 = ap.InputJUCH.YobiDecimal3;
            copied.InputJUCH.YobiString1 = ap.InputJUCH.YobiString1;
            copied.InputJUCH.YobiString2 = ap.InputJUCH.YobiString2;
            copied.InputJUCH.YobiString3 = ap.InputJUCH.YobiString3;
            copied.InputJUCH.SyoninFlag = ap.InputJUCH.SyoninFlagEnum;
            copied.InputJUCH.SyoninUser = ap.InputJUCH.SyoninUser;
            copied.InputJUCH.Syoninbi = ap.InputJUCH.SyoninbiIntDate;

            // Details are appended to copied.InputJUCDList in the caller's order, each as a new
            // Pelrinix detail object, without clearing the list first.
            ap.InputJUCDList.ForEach(jucd =>
            {
                global::TORMETO.Pelrinix.BusinessEntity.BEInputJUCD juucd = new global::TORMETO.Pelrinix.BusinessEntity.BEInputJUCD();

                juucd.HeaderId = jucd.HeaderId;
                juucd.Sequence = jucd.Sequence;
                juucd.Edaban = jucd.Edaban;
                juucd.SyohinCode = jucd.SyohinCode;
                juucd.MasterKubun = jucd.MasterKubunEnum;
                juucd.TaniKubun = jucd.TaniKubunEnum;
                juucd.ZeiKubun = jucd.ZeiKubunEnum;
                juucd.ZeikomiKubun = jucd.ZeikomiKubunEnum;
                juucd.TankaKeta = jucd.TankaKetaEnum;
                juucd.SuryoKeta = jucd.SuryoKetaEnum;
                juucd.SyohinMei = jucd.SyohinMei;
                juucd.SyohinMei2 = jucd.SyohinMei2;
                juucd.KikakuKataban = jucd.KikakuKataban;
                juucd.Color = jucd.Color;
                juucd.Size = jucd.Size;
                juucd.SokoCode = jucd.SokoCode;
                juucd.Irisu = jucd.Irisu;
                juucd.Hakosu = jucd.Hakosu;
                juucd.Suryo = jucd.Suryo;
                juucd.Tani = jucd.Tani;
                juucd.Tanka = jucd.Tanka;
                juucd.GenTanka = jucd.GenTanka;
                juucd.BaiTanka = jucd.BaiTanka;
                juucd.Kingaku = jucd.Kingaku;
                juucd.Genka = jucd.Genka;
                juucd.BaikaKingaku = jucd.BaikaKingaku;
                juucd.Ararieki = jucd.Ararieki;
                juucd.RiekiRitsu = jucd.RiekiRitsu;
                juucd.Biko = jucd.Biko;
                juucd.HachuMark = jucd.HachuMarkEnum;
                juucd.HyojunKakaku = jucd.HyojunKakaku;
                juucd.HyojunKakaku2 = jucd.HyojunKakaku2;
                juucd.ZeiRitsu = jucd.ZeiRitsu;
                juucd.SotoZeigaku = jucd.SotoZeigaku;
                juucd.UchiZeigaku = jucd.UchiZeigaku;
                juucd.SyokonKeisan = jucd.SyokonKeisan;
                juucd.SyohinKomoku1 = jucd.SyohinKomoku1;
                juucd.SyohinKomoku2 = jucd.SyohinKomoku2;
                juucd.SyohinKomoku3 = jucd.SyohinKomoku3;
                juucd.UriageKomoku1 = jucd.UriageKomoku1;
                juucd.UriageKomoku2 = jucd.UriageKomoku2;
                juucd.UriageKomoku3 = jucd.UriageKomoku3;
                juucd.SyukazumiFlag = jucd.SyukazumiFlagEnum;
                juucd.SyukaRuikei = jucd.SyukaRuikei;
                juucd.YobiShort1 = jucd.YobiShort1;
                juucd.YobiShort2 = jucd.YobiShort2;
                juucd.YobiShort3 = jucd.YobiShort3;
                juucd.YobiInt1 = jucd.YobiInt1;
                juucd.YobiInt2 = jucd.YobiInt2;
                juucd.YobiInt3 = jucd.YobiInt3;
                juucd.YobiDecimal1 = jucd.YobiDecimal1;
                juucd.YobiDecimal2 = jucd.YobiDecimal2;
                juucd.YobiDecimal3 = jucd.YobiDecimal3;
                juucd.YobiString1 = jucd.YobiString1;
                juucd.YobiString2 = jucd.YobiString2;
                juucd.YobiString3 = jucd.YobiString3;
                juucd.IrisuKeta = jucd.IrisuKetaEnum;
                juucd.HakosuKeta = jucd.HakosuKetaEnum;
                juucd.SuryoHasu = jucd.SuryoHasuEnum;
                juucd.Noki = jucd.NokiIntDate;
                juucd.BaraSuryo = jucd.BaraSuryo;
                juucd.BaraSyukaRuikei = jucd.BaraSyukaRuikei;
                juucd.LotId = jucd.LotId;
                juucd.LotNo = jucd.LotNo;
                juucd.LotYukoKigen = jucd.LotYukoKigenIntDate;
                juucd.HachuzumiFlag = jucd.HachuzumiFlagEnum;

                copied.InputJUCDList.Add(juucd);
            });

            // Totals are written into the existing InputJUCT object; only the ZeiRitsu list below
            // is rebuilt item by item.
            copied.InputJUCT.HeaderId = ap.InputJUCT.HeaderId;
            copied.InputJUCT.KingakuGokei = ap.InputJUCT.KingakuGokei;
            copied.InputJUCT.SotoZeiGokei = ap.InputJUCT.SotoZeiGokei;
            copied.InputJUCT.UchiZeiGokei = ap.InputJUCT.UchiZeiGokei;

            ap.InputJUCZList.ForEach(jucz =>
            {
                // Each item becomes a new Pelrinix BEInputJUCZ carrying the same HeaderId,
                // ZeiRitsu and three totals, appended after anything already in the list.
                global::TORMETO.Pelrinix.BusinessEntity.BEInputJUCZ juucz = new global::TORMETO.Pelrinix.BusinessEntity.BEInputJUCZ();
                juucz.HeaderId = jucz.HeaderId;
                juucz.ZeiRitsu = jucz.ZeiRitsu;
                juucz.KingakuGokei = jucz.KingakuGokei;
                juucz.SotoZeiGokei = jucz.SotoZeiGokei;
                juucz.UchiZeiGokei = jucz.UchiZeiGokei;
                copied.InputJUCZList.Add(juucz);
            });

            copied.InputJUCC.HeaderId = ap.InputJUCC.HeaderId;
            copied.InputJUCC.FusenString = ap.InputJUCC.FusenString;

            // The version comes from the API entity as sent. An entity read through CopyToAPEntity
            // therefore round-trips with 500 unless the caller changed BEVersion in between.
            copied.BEVersion = ap.BEVersion;

            return copied;
        }

        /// <summary>
        /// クエリから管理条件クラスの作成
        /// </summary>
        protected override BusinessEntity.BEInputCondition CreateCondition(NameValueCollection query)
        {
            // Builds a search condition from raw query strings. The base result is filled first,
            // and each key below overrides it only when the key is present and its value passes
            // the check.
            var copied = base.CreateCondition(query);

            // A present key whose value is 0 or negative leaves the base Id in place; for example,
            // Id=0 is ignored rather than searched for.
            if (query["Id"] != null)
            {
                int value = GetInt(query, "Id", "受注ヘッダーID");
                if (value > 0)
                {
                    copied.Id = value;
                }
            }
            // Juchubi is stored as DenpyoHizuke. An IntDate.Empty result leaves the base value
            // unchanged.
            if (query["Juchubi"] != null)
            {
                IntDate value = GetIntDate(query, "Juchubi", "受注日");
                if (value != IntDate.Empty)
                {
                    copied.DenpyoHizuke = value;
                }
            }
            // JuchuNo is stored as DenpyoNo and, like Id, must be greater than zero to take
            // effect.
            if (query["JuchuNo"] != null)
            {
                int value = GetInt(query, "JuchuNo", "受注No");
                if (value > 0)
                {
                    copied.DenpyoNo = value;
                }
            }
            // TokuisakiCode is stored as TorihikisakiCode. A null or empty value is skipped.
            if (query["TokuisakiCode"] != null)
            {
                string value = GetString(query, "TokuisakiCode");
                if (!string.IsNullOrEmpty(value))
                {
                    copied.TorihikisakiCode = value;
                }
            }
            // Unlike the keys above, this one gets a fallback when absent (Off) and throws when
            // its value is invalid.
            if (query["TaniKubunFlag"] != null)
            {
                string value = GetString(query, "TaniKubunFlag");
                if (!string.IsNullOrEmpty(value))
                {
                    int number;
                    // The value must parse as an integer that is a defined OnOffType value. A name
                    // such as "On" fails int.TryParse, and a number outside the enum fails
                    // IsDefined; both throw. A present but empty value skips this block entirely
                    // and keeps the base value rather than forcing Off.
                    if (int.TryParse(value, out number) && Enum.IsDefined(typeof(OnOffType), number))
                    {
                        copied.IsIncludeTaniKubun2to5 = (OnOffType)number;
                    }
                    else
                    {
                        // The exception message quotes the rejected value together with the field
                        // label.
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分フラグ"));
                    }
                }
            }
            else
            {
                // 指定がなかった場合はオフにする
                copied.IsIncludeTaniKubun2to5 = OnOffType.Off;
            }

            // 固定としておく
            copied.OrderType = BEInputCondition.SearchOrderType.InputJUCHHenshuu;
            // Searches built from the query always sort by InputJUCHHenshuu with Direction true,
            // whatever the base set. CopyToPelrinixCondition lets the caller choose the order
            // instead.
            copied.Direction = true;
            return copied;
        }

        /// <summary>
        /// API条件クラスから管理条件クラスのコピー
        /// </summary>
        protected override BusinessEntity.BEInputCondition CopyToPelrinixCondition(BusinessEntity.BEInputCondition be, BEInputJUCCondition ap)
        {
            // Maps a structured API condition onto the Pelrinix condition. For each Condition
            // property, Operator None means no filter: nothing is copied and the base value stays.
            // Any other operator copies Single, Collection and Operator together, so the three
            // always come from one source.
            var copied = base.CopyToPelrinixCondition(be, ap);

            if (ap.IdCondition.Operator != WhereQueryOperator.None)
            {
                copied.Id = ap.IdCondition.Single;
                copied.IdCollection = ap.IdCondition.Collection;
                copied.IdOperator = ap.IdCondition.Operator;
            }
            // Several keys change name on the way across: Juchubi becomes DenpyoHizuke, JuchuNo
            // becomes DenpyoNo, and TokuisakiCode becomes TorihikisakiCode.
            if (ap.JuchubiCondition.Operator != WhereQueryOperator.None)
            {
                copied.DenpyoHizuke = ap.JuchubiCondition.Single;
                copied.DenpyoHizukeCollection = ap.JuchubiCondition.Collection;
                copied.DenpyoHizukeOperator = ap.JuchubiCondition.Operator;
            }
            if (ap.JuchuNoCondition.Operator != WhereQueryOperator.None)
            {
                copied.DenpyoNo = ap.JuchuNoCondition.Single;
                copied.DenpyoNoCollection = ap.JuchuNoCondition.Collection;
                copied.DenpyoNoOperator = ap.JuchuNoCondition.Operator;
            }
            if (ap.TokuisakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.TorihikisakiCode = ap.TokuisakiCodeCondition.Single;
                copied.TorihikisakiCodeCollection = ap.TokuisakiCodeCondition.Collection;
                copied.TorihikisakiCodeOperator = ap.TokuisakiCodeCondition.Operator;
            }
            // Plain string filters have no operator. A null or empty string means no filter and
            // keeps the base value, so a filter cannot be cleared to empty through this path.
            if (!String.IsNullOrEmpty(ap.TokuisakiMei))
            {
                copied.TorihikisakiMei1 = ap.TokuisakiMei;
            }
            if (!String.IsNullOrEmpty(ap.TokuisakiHojinBango))
            {
                copied.TorihikisakiHojinBango = ap.TokuisakiHojinBango;
            }
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinCode = ap.SyohinCodeCondition.Single;
                copied.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                copied.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }
            if (!String.IsNullOrEmpty(ap.SyohinMei))
            {
                copied.SyohinMei = ap.SyohinMei;
            }
            if (!String.IsNullOrEmpty(ap.SyohinMei2))
            {
                copied.SyohinMei2 = ap.SyohinMei2;
            }
            if (!String.IsNullOrEmpty(ap.JuchuNo2))
            {
                copied.DenpyoNo2 = ap.JuchuNo2;
            }
            // ProCode, TantosyaCode, BumonCode and TekiyoCode keep their names on both sides and
            // follow the same Operator rule.
            if (ap.ProCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.ProCode = ap.ProCodeCondition.Single;
                copied.ProCodeCollection = ap.ProCodeCondition.Collection;
                copied.ProCodeOperator = ap.ProCodeCondition.Operator;
            }
            if (!String.IsNullOrEmpty(ap.ProMei))
            {
                copied.ProMei = ap.ProMei;
            }
            if (!String.IsNullOrEmpty(ap.SenpoTantosyaMei))
            {
                copied.SenpoTantosyaMei = ap.SenpoTantosyaMei;
            }
            if (ap.TantosyaCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.TantosyaCode = ap.TantosyaCodeCondition.Single;
                copied.TantosyaCodeCollection = ap.TantosyaCodeCondition.Collection;
                copied.TantosyaCodeOperator = ap.TantosyaCodeCondition.Operator;
            }
            if (ap.BumonCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.BumonCode = ap.BumonCodeCondition.Single;
                copied.BumonCodeCollection = ap.BumonCodeCondition.Collection;
                copied.BumonCodeOperator = ap.BumonCodeCondition.Operator;
            }
            if (ap.TekiyoCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.TekiyoCode = ap.TekiyoCodeCondition.Single;
                copied.TekiyoCodeCollection = ap.TekiyoCodeCondition.Collection;
                copied.TekiyoCodeOperator = ap.TekiyoCodeCondition.Operator;
            }
            if (!String.IsNullOrEmpty(ap.Tekiyo))
            {
                copied.Tekiyo = ap.Tekiyo;
            }
            if (!String.IsNullOrEmpty(ap.KikakuKataban))
            {
                copied.KikakuKataban = ap.KikakuKataban;
            }
            if (!String.IsNullOrEmpty(ap.Color))
            {
                copied.Color = ap.Color;
            }
            if (!String.IsNullOrEmpty(ap.Size))
            {
                copied.Size = ap.Size;
            }
            if (!String.IsNullOrEmpty(ap.Biko))
            {
                copied.Biko = ap.Biko;
            }
            // For these two flags, the operator only decides whether to copy. Only the enum value
            // is passed on, and the operator itself is dropped.
            if (ap.FusenCommentFlagOperator != WhereQueryOperator.None)
            {
                copied.FusenCommentFlag = ap.FusenCommentFlagEnum;
            }
            if (ap.SyoninFlagOperator != WhereQueryOperator.None)
            {
                copied.SyoninFlag = ap.SyoninFlagEnum;
            }
            // KosinUser maps to NyuryokuUser with its operator but no collection; KosinbiCondition
            // fills the full NyuryokuHizuke trio.
            if (ap.KosinUserOperator != WhereQueryOperator.None)
            {
                copied.NyuryokuUser = ap.KosinUser;
                copied.NyuryokuUserOperator = ap.KosinUserOperator;
            }
            if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
            {
                copied.NyuryokuHizuke = ap.KosinbiCondition.Single;
                copied.NyuryokuHizukeCollection = ap.KosinbiCondition.Collection;
                copied.NyuryokuHizukeOperator = ap.KosinbiCondition.Operator;
            }
            // OrderType is always taken from the API condition, but Direction only when the order
            // is InputJUCHHenshuu. With any other order, Direction stays at whatever the base
            // condition held.
            copied.OrderType = ap.OrderTypeEnum;
            if (copied.OrderType == BEInputCondition.SearchOrderType.InputJUCHHenshuu)
            {
                copied.Direction = ap.Direction;
            }
            // NokiCondition fills the DenpyoHizuke2 trio, kept apart from the DenpyoHizuke trio
            // that JuchubiCondition fills.
            if (ap.NokiCondition.Operator != WhereQueryOperator.None)
            {
                copied.DenpyoHizuke2 = ap.NokiCondition.Single;
                copied.DenpyoHizuke2Collection = ap.NokiCondition.Collection;
                copied.DenpyoHizuke2Operator = ap.NokiCondition.Operator;
            }
            // TokuisakiKubun1Condition through TokuisakiKubun5Condition map to Kubun1Code through
            // Kubun5Code under the same operator rule.
            if (ap.TokuisakiKubun1Condition.Operator != WhereQueryOperator.None)
            {
                copied.Kubun1Code = ap.TokuisakiKubun1Condition.Single;
                copied.Kubun1CodeCollection = ap.TokuisakiKubun1Condition.Collection;
                copied.Kubun1CodeOperator = ap.TokuisakiKubun1Condition.Operator;
            }
            if (ap.TokuisakiKubun2Condition.Operator != WhereQueryOperator.None)
            {
                copied.Kubun2Code = ap.TokuisakiKubun2Condition.Single;
                copied.Kubun2CodeCollection = ap.TokuisakiKubun2Condition.Collection;
                copied.Kubun2CodeOperator = ap.TokuisakiKubun2Condition.Operator;
            }
            if (ap.TokuisakiKubun3Condition.Operator != WhereQueryOperator.None)
            {
                copied.Kubun3Code = ap.TokuisakiKubun3Condition.Single;
                copied.Kubun3CodeCollection = ap.TokuisakiKubun3Condition.Collection;
                copied.Kubun3CodeOperator = ap.TokuisakiKubun3Condition.Operator;
            }
            if (ap.TokuisakiKubun4Condition.Operator != WhereQueryOperator.None)
            {
                copied.Kubun4Code = ap.TokuisakiKubun4Condition.Single;
                copied.Kubun4CodeCollection = ap.TokuisakiKubun4Condition.Collection;
                copied.Kubun4CodeOperator = ap.TokuisakiKubun4Condition.Operator;
            }
            if (ap.TokuisakiKubun5Condition.Operator != WhereQueryOperator.None)
            {
                copied.Kubun5Code = ap.TokuisakiKubun5Condition.Single;
                copied.Kubun5CodeCollection = ap.TokuisakiKubun5Condition.Collection;
                copied.Kubun5CodeOperator = ap.TokuisakiKubun5Condition.Operator;
            }
            // MitsumoriNoCondition is stored under the LinkMitsumoriNo names.
            if (ap.MitsumoriNoCondition.Operator != WhereQueryOperator.None)
            {
                copied.LinkMitsumoriNo = ap.MitsumoriNoCondition.Single;
                copied.LinkMitsumoriNoCollection = ap.MitsumoriNoCondition.Collection;
                copied.LinkMitsumoriNoOperator = ap.MitsumoriNoCondition.Operator;
            }
            if (ap.ChokusosakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.ChokusosakiCode = ap.ChokusosakiCodeCondition.Single;
                copied.ChokusosakiCodeCollection = ap.ChokusosakiCodeCondition.Collection;
                copied.ChokusosakiCodeOperator = ap.ChokusosakiCodeCondition.Operator;
            }
            if (!String.IsNullOrEmpty(ap.ChokusosakiMei))
            {
                copied.ChokusosakiMei = ap.ChokusosakiMei;
            }
            // ChokusosakiHojinBango is stored as ChokusoHojinBango.
            if (!String.IsNullOrEmpty(ap.ChokusosakiHojinBango))
            {
                copied.ChokusoHojinBango = ap.ChokusosakiHojinBango;
            }
            // Filters on fields that the detail rows carry, from SokoCode through LotNo, follow
            // the same Operator-None rule, one trio per field.
            if (ap.SokoCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.SokoCode = ap.SokoCodeCondition.Single;
                copied.SokoCodeCollection = ap.SokoCodeCondition.Collection;
                copied.SokoCodeOperator = ap.SokoCodeCondition.Operator;
            }
            if (ap.IrisuCondition.Operator != WhereQueryOperator.None)
            {
                copied.Irisu = ap.IrisuCondition.Single;
                copied.IrisuCollection = ap.IrisuCondition.Collection;
                copied.IrisuOperator = ap.IrisuCondition.Operator;
            }
            if (ap.HakosuCondition.Operator != WhereQueryOperator.None)
            {
                copied.Hakosu = ap.HakosuCondition.Single;
                copied.HakosuCollection = ap.HakosuCondition.Collection;
                copied.HakosuOperator = ap.HakosuCondition.Operator;
            }
            if (ap.SuryoCondition.Operator != WhereQueryOperator.None)
            {
                copied.Suryo = ap.SuryoCondition.Single;
                copied.SuryoCollection = ap.SuryoCondition.Collection;
                copied.SuryoOperator = ap.SuryoCondition.Operator;
            }
            if (ap.TankaCondition.Operator != WhereQueryOperator.None)
            {
                copied.Tanka = ap.TankaCondition.Single;
                copied.TankaCollection = ap.TankaCondition.Collection;
                copied.TankaOperator = ap.TankaCondition.Operator;
            }
            if (ap.GenTankaCondition.Operator != WhereQueryOperator.None)
            {
                copied.GenTanka = ap.GenTankaCondition.Single;
                copied.GenTankaCollection = ap.GenTankaCondition.Collection;
                copied.GenTankaOperator = ap.GenTankaCondition.Operator;
            }
            if (ap.BaiTankaCondition.Operator != WhereQueryOperator.None)
            {
                copied.BaiTanka = ap.BaiTankaCondition.Single;
                copied.BaiTankaCollection = ap.BaiTankaCondition.Collection;
                copied.BaiTankaOperator = ap.BaiTankaCondition.Operator;
            }
            if (ap.KingakuCondition.Operator != WhereQueryOperator.None)
            {
                copied.Kingaku = ap.KingakuCondition.Single;
                copied.KingakuCollection = ap.KingakuCondition.Collection;
                copied.KingakuOperator = ap.KingakuCondition.Operator;
            }
            if (ap.GenkaCondition.Operator != WhereQueryOperator.None)
            {
                copied.Genka = ap.GenkaCondition.Single;
                copied.GenkaCollection = ap.GenkaCondition.Collection;
                copied.GenkaOperator = ap.GenkaCondition.Operator;
            }
            if (ap.BaikaKingakuCondition.Operator != WhereQueryOperator.None)
            {
                copied.BaikaKingaku = ap.BaikaKingakuCondition.Single;
                copied.BaikaKingakuCollection = ap.BaikaKingakuCondition.Collection;
                copied.BaikaKingakuOperator = ap.BaikaKingakuCondition.Operator;
            }
            if (ap.SyohinKomoku1Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKomoku1 = ap.SyohinKomoku1Condition.Single;
                copied.SyohinKomoku1Collection = ap.SyohinKomoku1Condition.Collection;
                copied.SyohinKomoku1Operator = ap.SyohinKomoku1Condition.Operator;
            }
            if (ap.SyohinKomoku2Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKomoku2 = ap.SyohinKomoku2Condition.Single;
                copied.SyohinKomoku2Collection = ap.SyohinKomoku2Condition.Collection;
                copied.SyohinKomoku2Operator = ap.SyohinKomoku2Condition.Operator;
            }
            if (ap.SyohinKomoku3Condition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinKomoku3 = ap.SyohinKomoku3Condition.Single;
                copied.SyohinKomoku3Collection = ap.SyohinKomoku3Condition.Collection;
                copied.SyohinKomoku3Operator = ap.SyohinKomoku3Condition.Operator;
            }
            if (ap.UriageKomoku1Condition.Operator != WhereQueryOperator.None)
            {
                copied.UriageKomoku1 = ap.UriageKomoku1Condition.Single;
                copied.UriageKomoku1Collection = ap.UriageKomoku1Condition.Collection;
                copied.UriageKomoku1Operator = ap.UriageKomoku1Condition.Operator;
            }
            if (ap.UriageKomoku2Condition.Operator != WhereQueryOperator.None)
            {
                copied.UriageKomoku2 = ap.UriageKomoku2Condition.Single;
                copied.UriageKomoku2Collection = ap.UriageKomoku2Condition.Collection;
                copied.UriageKomoku2Operator = ap.UriageKomoku2Condition.Operator;
            }
            if (ap.UriageKomoku3Condition.Operator != WhereQueryOperator.None)
            {
                copied.UriageKomoku3 = ap.UriageKomoku3Condition.Single;
                copied.UriageKomoku3Collection = ap.UriageKomoku3Condition.Collection;
                copied.UriageKomoku3Operator = ap.UriageKomoku3Condition.Operator;
            }
            // The API arrival type is translated member by member. With operator None the filter
            // becomes All. With an operator set but a value outside the three cases, no case
            // matches, and SyukazumiFlag keeps the base value.
            if (ap.SyukazumiFlagOperator != WhereQueryOperator.None)
            {
                switch (ap.SyukazumiFlagEnum)
                {
                    case APISearchArrivedType.Arrived: copied.SyukazumiFlag = BEInputCondition.SearchArrivedType.ArrivedOnly; break;
                    case APISearchArrivedType.Unarrival: copied.SyukazumiFlag = BEInputCondition.SearchArrivedType.UnarrivalOnly; break;
                    case APISearchArrivedType.All: copied.SyukazumiFlag = BEInputCondition.SearchArrivedType.All; break;
                }
            }
            else
            {
                copied.SyukazumiFlag = BEInputCondition.SearchArrivedType.All;
            }
            if (ap.ZeiRitsuCondition.Operator != WhereQueryOperator.None)
            {
                copied.ZeiRitsu = ap.ZeiRitsuCondition.Single;
                copied.ZeiRitsuCollection = ap.ZeiRitsuCondition.Collection;
                copied.ZeiRitsuOperator = ap.ZeiRitsuCondition.Operator;
            }
            if (ap.LotNoCondition.Operator != WhereQueryOperator.None)
            {
                copied.LotNo = ap.LotNoCondition.Single;
                copied.LotNoCollection = ap.LotNoCondition.Collection;
                copied.LotNoOperator = ap.LotNoCondition.Operator;
            }
            // Copied unconditionally, so the API value always wins here, unlike CreateCondition,
            // which falls back to Off only when TaniKubunFlag is absent.
            copied.IsIncludeTaniKubun2to5 = ap.TaniKubunFlagEnum;

            return copied;
        }

        /// <summary>
        /// エンティティリストの排他チェック処理
        /// </summary>
        /// <param name="targetList">エンティティリスト</param>
        /// <param name="query">クエリ</param>
        protected override IntegratedResult LockCore(List<BusinessEntity.BEInputJUC> targetList, NameValueCollection query)
        {
            // The flag that GetExistCheck derives from the query is handed unchanged to
            // BatchLockIntegration as its third argument.
            bool exists = this.GetExistCheck(query);

            // One client call covers the whole list. Its status is checked twice below: once to
            // fill the payload and once to choose the response form.
            var result = CPH3100Factory.Create().BatchLockIntegration(this.CallerId, targetList, exists);

            // The lock payload object is created on every call but filled only on success.
            var locked = new BILockInputJUCResult();
            if (result.Status == BusinessStatus.Success)
            {
                locked.ArrayOfBELock.AddRange(result.BELockList);
                // The locked entities are converted from Pelrinix entities to the unqualified
                // BEInputJUC before being added next to the BELock entries.
                locked.ArrayOfBEInputJUC.AddRange(this.CopyToAPEntity(result.EntityList));
            }
            var array = new IntegratedResult();
            if (result.Status == BusinessStatus.Success)
            {
                // On success, the response carries the locks and entities serialized as XML in
                // BusinessValue. On failure, FromBusinessResult copies the failure from the client
                // result, and BusinessValue is not set here.
                array.BusinessValue = IntegrationHelper.SerializeToXml(locked);
            }
            else
            {
                array.FromBusinessResult(result);
            }
            // The IntegratedResult is returned in both cases, so callers read success or failure
            // from it; this method throws nothing of its own.
            return array;
        }

        /// <summary>
        /// エンティティリストの付箋更新処理
        /// </summary>
        /// <param name="beList">エンティティリスト</param>
        /// <param name="query">クエリ</param>
        protected override BEIntegrationResultList<BusinessEntity.BEFusen> FusenUpdateCore(List<BusinessEntity.BEFusen> beList, NameValueCollection query)
        {
            // Fusen updates take Pelrinix BEFusen entities directly, with no copy step. They use
            // the same Whole-versus-individual choice as create, modify and erase.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPH3100Factory.Create().BatchModifyFusenIntegrationWholeTransaction(this.CallerId, beList);
            }
            else
            {
                return CPH3100Factory.Create().BatchModifyFusenIntegration(this.CallerId, beList);
            }
        }
    }
}
