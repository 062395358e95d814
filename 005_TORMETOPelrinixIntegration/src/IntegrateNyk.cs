/*
 * Adapts goods-receipt records between the integration API's AP entities and the Pelrinix business
 * entities, and hands every data operation to the component returned by CPS4100Factory.Create().
 * The overridden Core methods handle find, create, modify, erase, lock and fusen-update requests:
 * they read options from the query collection, set flags on the entities, and pick a batch call by
 * transaction scope. The CopyTo methods translate entities and search conditions field by field,
 * renaming wherever the two models differ. Constant strings from the properties give the base
 * accessor its program ID, lock symbol and lock table.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// Adapter between the integration interface and the goods-receipt business component. The type
    /// arguments pair each Pelrinix entity and condition with its AP counterpart, and the copy methods
    /// below map them field by field in both directions.
    /// </summary>
    internal sealed class IntegrateNyk : PelrinixAccessor<TORMETO.Pelrinix.BusinessEntity.BEInputNYK, BEInputNYK, TORMETO.Pelrinix.BusinessEntity.BEInputCondition, BEInputNYKCondition>
    {
        #region プロパティ

        /// <summary>
        /// プログラムIDの取得を行います。
        /// </summary>
        protected override string ProgramId
        {
            get
            {
                // Returned unchanged on every call, so every request handled by this accessor
                // reports the same program ID.
                return "PA_NYK";
            }
        }

        /// <summary>
        /// 排他制御用のキーとして使用するシンボル名を取得します。
        /// </summary>
        protected override string SymbolName
        {
            get
            {
                // The same constant is returned for every entity, so all locks taken through this
                // accessor share one symbol. GetMultipleKey below supplies the per-record part.
                return "BCS41";
            }
        }

        /// <summary>
        /// ロックするテーブル名を取得します。
        /// </summary>
        protected override string LockTableName
        {
            get
            {
                // The lock table name is fixed and does not depend on which records are in the
                // request.
                return "NYKH";
            }
        }

        /// <summary>
        /// 統合IA操作をサポートしているか取得または設定します。
        /// </summary>
        protected override bool SupportInvoke
        {
            get
            {
                // This flag and the other two support flags are hard-coded to true, so support
                // does not vary by caller, entity or query.
                return true;
            }
        }

        /// <summary>
        /// 統合IAロック操作をサポートしているか取得または設定します。
        /// </summary>
        protected override bool SupportInvoke_Lock
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 統合IA付箋更新操作をサポートしているか取得または設定します。
        /// </summary>
        protected override bool SupportInvoke_FusenUpdate
        {
            get
            {
                return true;
            }
        }

        #endregion

        /// <summary>
        /// 指定したエンティティから排他制御用キーに設定する情報を取得します。
        /// </summary>
        /// <param name="entity">対象エンティティ。</param>
        /// <returns>排他ロックキー。</returns>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            // The key carries only TargetId. No other BELock field takes part in it.
            return new MultipleKey(entity.TargetId);
        }


        /// <summary>
        /// 指定したエンティティのパスおよび呼出し元の情報を指定して、<see cref="IntegrateNyk"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="entityPath">エンティティのパス。</param>
        /// <param name="callerId">呼出し元ID。</param>
        public IntegrateNyk(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        #region 抽象メソッドの実装
        /// <summary>
        /// インスタンスのデータアクセス処理を行います。
        /// </summary>
        /// <returns>入荷エンティティリストを保持したビジネスエンティティの結果。</returns>
        protected override BusinessEntityResult<List<TORMETO.Pelrinix.BusinessEntity.BEInputNYK>> FindCore(TORMETO.Pelrinix.BusinessEntity.BEInputCondition beCondition)
        {
            // A null condition is passed to FindIntegration as it is. Only a non-null condition
            // has the two flags below forced, which overrides whatever the caller or
            // CreateCondition set.
            if (beCondition != null)
            {
                // History rows are excluded from every integration search made through this
                // method, whatever the condition held before.
                beCondition.IsWithHistory = OnOffType.Off;
                //数量端数処理を含める
                beCondition.IsWithSuryoHasu = OnOffType.On;
            }

            // The component is obtained from the factory on each call, and its result is returned
            // directly with no post-processing.
            return CPS4100Factory.Create().FindIntegration(CallerId, beCondition);
        }


        /// <summary>
        /// 入荷エンティティリストの作成処理を行います。
        /// </summary>
        /// <param name="entity">対象エンティティ。</param>
        /// <param name="targetList">作成を行う入荷エンティティのリスト。</param>
        /// <param name="query">付加情報。</param>
        /// <returns>作成した入荷エンティティリストを保持したビジネスエンティティの結果。</returns>
        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEInputNYK> CreateCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEInputNYK> targetList, NameValueCollection query)
        {
            // Defaults to TEntity. The query value replaces it only when Enum.IsDefined accepts it
            // as a name of BaseTotalEntity, which for a string is an exact, case-sensitive name
            // match. A misspelled, differently cased or numeric value therefore keeps TEntity
            // silently instead of failing.
            BaseTotalEntity baseTotalEntity = BaseTotalEntity.TEntity;
            if (query["BaseTotalEntity"] != null && Enum.IsDefined(typeof(BaseTotalEntity), query["BaseTotalEntity"]))
            {
                // Parse cannot fail here, because IsDefined has just confirmed the exact name.
                baseTotalEntity = (BaseTotalEntity)Enum.Parse(typeof(BaseTotalEntity), query["BaseTotalEntity"]);
            }
            // Boolean.TryParse accepts only true or false, ignoring case. Anything else, such as 1
            // or yes, leaves calcDetailTax false, and so does an absent key.
            bool calcDetailTax = false;
            if (query["CalcDetailTax"] != null)
            {
                Boolean.TryParse(query["CalcDetailTax"], out calcDetailTax);
            }

            // Both settings are written onto every entity before the batch call, and an empty list
            // makes this a no-op. RecaluculateSubtotalByTotal is true only for TEntity. For
            // example, CalcDetailTax=True with no BaseTotalEntity key gives each entity true for
            // both properties, while any other defined BaseTotalEntity name gives false for the
            // subtotal flag.
            targetList.ForEach(target =>
            {
                target.RecaluculateSubtotalByTotal = baseTotalEntity == BaseTotalEntity.TEntity;
                target.IsCalcDetailTax = calcDetailTax;
            });

            // CalcTotal and CalcTax are not stored on the entities. They are passed as arguments
            // to the batch call, and both default to false under the same TryParse rule.
            bool calcTotal = false;
            if (query["CalcTotal"] != null)
            {
                Boolean.TryParse(query["CalcTotal"], out calcTotal);
            }

            bool calcTax = false;
            if (query["CalcTax"] != null)
            {
                Boolean.TryParse(query["CalcTax"], out calcTax);
            }

            // Individual is the default handed to ParseTransactionScope. Only a result of Whole
            // routes the list to the WholeTransaction variant; every other value goes to the plain
            // batch method.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPS4100Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList, calcTotal, calcTax);
            }
            else
            {
                return CPS4100Factory.Create().BatchCreateIntegration(CallerId, targetList, calcTotal, calcTax);
            }
        }

        /// <summary>
        /// 入荷エンティティリストの更新処理を行います。
        /// </summary>
        /// <param name="entity">対象エンティティ。</param>
        /// <param name="targetList">更新を行う入荷エンティティのリスト。</param>
        /// <param name="query">付加情報。</param>
        /// <returns>更新した入荷エンティティリストを保持したビジネスエンティティの結果。</returns>
        protected override BEIntegrationResultList<TORMETO.Pelrinix.BusinessEntity.BEInputNYK> ModifyCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEInputNYK> targetList, NameValueCollection query)
        {
            // Reads the same query options as CreateCore, with the same defaults and parsing, and
            // applies them to the entities the same way. Create and modify behave alike only while
            // both methods are changed together.
            BaseTotalEntity baseTotalEntity = BaseTotalEntity.TEntity;
            if (query["BaseTotalEntity"] != null && Enum.IsDefined(typeof(BaseTotalEntity), query["BaseTotalEntity"]))
            {
                baseTotalEntity = (BaseTotalEntity)Enum.Parse(typeof(BaseTotalEntity), query["BaseTotalEntity"]);
            }
            bool calcDetailTax = false;
            if (query["CalcDetailTax"] != null)
            {
                Boolean.TryParse(query["CalcDetailTax"], out calcDetailTax);
            }

            // Changes the caller's entities in place before they are sent to the modify batch
            // call.
            targetList.ForEach(target =>
            {
                target.RecaluculateSubtotalByTotal = baseTotalEntity == BaseTotalEntity.TEntity;
                target.IsCalcDetailTax = calcDetailTax;
            });

            bool calcTotal = false;
            if (query["CalcTotal"] != null)
            {
                Boolean.TryParse(query["CalcTotal"], out calcTotal);
            }

            bool calcTax = false;
            if (query["CalcTax"] != null)
            {
                Boolean.TryParse(query["CalcTax"], out calcTax);
            }

            // Scope selection mirrors CreateCore: Whole goes to
            // BatchModifyIntegrationWholeTransaction, and anything else goes to
            // BatchModifyIntegration.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPS4100Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList, calcTotal, calcTax);
            }
            else
            {
                return CPS4100Factory.Create().BatchModifyIntegration(CallerId, targetList, calcTotal, calcTax);
            }
        }

        /// <summary>
        /// 入荷エンティティリストの削除処理を行います。
        /// </summary>
        /// <param name="entity">対象エンティティ。</param>
        /// <param name="targetList">削除を行う入荷エンティティのリスト。</param>
        /// <param name="query">付加情報。</param>
        /// <returns>削除した入荷エンティティリストを保持したビジネスエンティティの結果。</returns>
        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<TORMETO.Pelrinix.BusinessEntity.BEInputNYK> targetList, NameValueCollection query)
        {
            // Erasure reads no calculation options from the query. Only the transaction scope
            // matters, and the entities pass through without any flag being set.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPS4100Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                return CPS4100Factory.Create().BatchEraseIntegration(CallerId, targetList);
            }
        }

        /// <summary>
        /// Kon引数の内容を元にAPエンティティへの値設定を行います。
        /// </summary>
        /// <param name="be">設定元KonBeのEntity。</param>
        /// <param name="ap">設定先AP引数のEntity。</param>
        /// <returns>処理結果</returns>
        protected override BEInputNYK CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEInputNYK be, BEInputNYK ap)
        {
            // The base copy runs first and produces the AP instance. Every assignment below then
            // overwrites or extends it, so a field set both in the base and here ends up with this
            // method's value.
            BEInputNYK result = base.CopyToAPEntity(be, ap);
            // Pelrinix enum properties map to the AP properties with the Enum suffix, and IntDate
            // fields map to the IntDate-suffixed ones. The reverse copy must use the same pairs.
            result.StateEnum = be.State;
            // Copied verbatim, as in the reverse copy, like every field below whose names match on
            // both sides.
            result.UpdateLastDenpyoNo = be.UpdateLastDenpyoNo;
            #region 入荷ヘッダー
            // result.InputNYKH must already be non-null after the base copy, and so must InputNYKT
            // and InputNYKC below. This method assigns into those objects and never creates them.
            // Id carries over unchanged, so a round trip keeps the header identity.
            result.InputNYKH.Id = be.InputNYKH.Id;
            result.InputNYKH.ShireKamokuEnum = be.InputNYKH.ShireKamoku;
            result.InputNYKH.DenkuEnum = be.InputNYKH.Denku;
            result.InputNYKH.ShirebiIntDate = be.InputNYKH.Shirebi;
            result.InputNYKH.SeisanbiIntDate = be.InputNYKH.Seisanbi;
            result.InputNYKH.DenpyoNo = be.InputNYKH.DenpyoNo;
            result.InputNYKH.ShiresakiCode = be.InputNYKH.ShiresakiCode;
            result.InputNYKH.AitesakiId = be.InputNYKH.AitesakiId;
            result.InputNYKH.ShiresakiMei1 = be.InputNYKH.ShiresakiMei1;
            result.InputNYKH.ShiresakiMei2 = be.InputNYKH.ShiresakiMei2;
            result.InputNYKH.Jyusyo1 = be.InputNYKH.Jyusyo1;
            result.InputNYKH.Jyusyo2 = be.InputNYKH.Jyusyo2;
            result.InputNYKH.YubinBango = be.InputNYKH.YubinBango;
            result.InputNYKH.TelNo = be.InputNYKH.TelNo;
            result.InputNYKH.FAXNo = be.InputNYKH.FAXNo;
            result.InputNYKH.Keisyo = be.InputNYKH.Keisyo;
            result.InputNYKH.MailAddress = be.InputNYKH.MailAddress;
            // The AP name for this field is ShiresakiHojinBango, while the Pelrinix name is just
            // HojinBango.
            result.InputNYKH.ShiresakiHojinBango = be.InputNYKH.HojinBango;
            result.InputNYKH.ZeiKansanEnum = be.InputNYKH.ZeiKansan;
            result.InputNYKH.KingakuHasuEnum = be.InputNYKH.KingakuHasu;
            result.InputNYKH.SyohizeiHasuEnum = be.InputNYKH.SyohizeiHasu;
            result.InputNYKH.SyohizeiTsuchiEnum = be.InputNYKH.SyohizeiTsuchi;
            result.InputNYKH.ShiharaisakiCode = be.InputNYKH.ShiharaisakiCode;
            result.InputNYKH.ChumonNo = be.InputNYKH.ChumonNo;
            result.InputNYKH.SpotAitesakiId = be.InputNYKH.SpotAitesakiId;
            result.InputNYKH.SenpoTantosyaId = be.InputNYKH.SenpoTantosyaId;
            result.InputNYKH.SenpoTantosyaMei = be.InputNYKH.SenpoTantosyaMei;
            result.InputNYKH.BumonCode = be.InputNYKH.BumonCode;
            result.InputNYKH.BumonMei = be.InputNYKH.BumonMei;
            result.InputNYKH.BumonSoko = be.InputNYKH.BumonSoko;
            result.InputNYKH.TantosyaCode = be.InputNYKH.TantosyaCode;
            result.InputNYKH.TantosyaMei = be.InputNYKH.TantosyaMei;
            result.InputNYKH.TekiyoCode = be.InputNYKH.TekiyoCode;
            result.InputNYKH.Tekiyo = be.InputNYKH.Tekiyo;
            result.InputNYKH.ProCode = be.InputNYKH.ProCode;
            result.InputNYKH.ProMei = be.InputNYKH.ProMei;
            result.InputNYKH.DenpyoNo2 = be.InputNYKH.DenpyoNo2;
            result.InputNYKH.NyukaHohoEnum = be.InputNYKH.NyukaHoho;
            result.InputNYKH.TehaiNo = be.InputNYKH.TehaiNo;
            result.InputNYKH.FusenCommentEnum = be.InputNYKH.FusenComment;
            // The TorokuUser through Kosinbi fields are copied as given. They are not stamped with
            // the current caller or time here.
            result.InputNYKH.TorokuUser = be.InputNYKH.TorokuUser;
            result.InputNYKH.TorokuProgram = be.InputNYKH.TorokuProgram;
            result.InputNYKH.Torokubi = be.InputNYKH.Torokubi;
            result.InputNYKH.KosinUser = be.InputNYKH.KosinUser;
            result.InputNYKH.KosinProgram = be.InputNYKH.KosinProgram;
            result.InputNYKH.Kosinbi = be.InputNYKH.Kosinbi;
            // The header's Yobi fields run Short1-3, Int1-2, Decimal1-3 and String1-3. The header
            // has no YobiInt3, unlike the line items below, which copy YobiInt1 through YobiInt3.
            result.InputNYKH.YobiShort1 = be.InputNYKH.YobiShort1;
            result.InputNYKH.YobiShort2 = be.InputNYKH.YobiShort2;
            result.InputNYKH.YobiShort3 = be.InputNYKH.YobiShort3;
            result.InputNYKH.YobiInt1 = be.InputNYKH.YobiInt1;
            result.InputNYKH.YobiInt2 = be.InputNYKH.YobiInt2;
            result.InputNYKH.YobiDecimal1 = be.InputNYKH.YobiDecimal1;
            result.InputNYKH.YobiDecimal2 = be.InputNYKH.YobiDecimal2;
            result.InputNYKH.YobiDecimal3 = be.InputNYKH.YobiDecimal3;
            result.InputNYKH.YobiString1 = be.InputNYKH.YobiString1;
            result.InputNYKH.YobiString2 = be.InputNYKH.YobiString2;
            result.InputNYKH.YobiString3 = be.InputNYKH.YobiString3;
            // SyoninFlag goes through its Enum property and Syoninbi through its IntDate property,
            // while SyoninUser is a plain copy.
            result.InputNYKH.SyoninFlagEnum = be.InputNYKH.SyoninFlag;
            result.InputNYKH.SyoninUser = be.InputNYKH.SyoninUser;
            result.InputNYKH.SyoninbiIntDate = be.InputNYKH.Syoninbi;
            #endregion
            #region 入荷明細
            // Each Pelrinix line becomes a new AP BEInputNYKD, appended to result.InputNYKDList
            // after any lines already there and in source order. An empty source list adds
            // nothing, and a null one throws NullReferenceException at ForEach.
            be.InputNYKDList.ForEach(nykd =>
            {
                // A fresh item is built for each line, so the AP line shares no object with the
                // Pelrinix line. Any AP line property not assigned below keeps the value the
                // BEInputNYKD constructor gives it.
                BEInputNYKD item = new BEInputNYKD();
                item.HeaderId = nykd.HeaderId;
                item.Sequence = nykd.Sequence;
                item.Edaban = nykd.Edaban;
                item.SyohinCode = nykd.SyohinCode;
                item.MasterKubunEnum = nykd.MasterKubun;
                item.TaniKubunEnum = nykd.TaniKubun;
                item.ZeiKubunEnum = nykd.ZeiKubun;
                item.ZeikomiKubunEnum = nykd.ZeikomiKubun;
                item.TankaKetaEnum = nykd.TankaKeta;
                item.SuryoKetaEnum = nykd.SuryoKeta;
                item.SyohinMei = nykd.SyohinMei;
                item.SyohinMei2 = nykd.SyohinMei2;
                item.KikakuKataban = nykd.KikakuKataban;
                item.Color = nykd.Color;
                item.Size = nykd.Size;
                item.SokoCode = nykd.SokoCode;
                item.KuEnum = nykd.Ku;
                item.Irisu = nykd.Irisu;
                item.Hakosu = nykd.Hakosu;
                // Quantities, prices and amounts are copied as stored. This method performs no
                // arithmetic, so derived values are only as consistent as the source.
                item.Suryo = nykd.Suryo;
                item.Tani = nykd.Tani;
                item.Tanka = nykd.Tanka;
                item.Kingaku = nykd.Kingaku;
                item.Biko = nykd.Biko;
                item.HyojunShireTanka = nykd.HyojunShireTanka;
                // The line's ZeiRitsu, SotoZeigaku and UchiZeigaku are copied as stored,
                // independent of the header's ZeiKansan and rounding settings.
                item.ZeiRitsu = nykd.ZeiRitsu;
                item.SotoZeigaku = nykd.SotoZeigaku;
                item.UchiZeigaku = nykd.UchiZeigaku;
                item.SyokanKeisan = nykd.SyokanKeisan;
                item.SyohinKomoku1 = nykd.SyohinKomoku1;
                item.SyohinKomoku2 = nykd.SyohinKomoku2;
                item.SyohinKomoku3 = nykd.SyohinKomoku3;
                item.ShireKomoku1 = nykd.ShireKomoku1;
                item.ShireKomoku2 = nykd.ShireKomoku2;
                item.ShireKomoku3 = nykd.ShireKomoku3;
                item.NyukaShiji = nykd.NyukaShiji;
                // HachuHeaderId and HachuSequence are copied as a pair. Nothing here checks that
                // they refer to an existing record.
                item.HachuHeaderId = nykd.HachuHeaderId;
                item.HachuSequence = nykd.HachuSequence;
                item.NyukaKubunEnum = nykd.NyukaKubun;
                item.YobiShort1 = nykd.YobiShort1;
                item.YobiShort2 = nykd.YobiShort2;
                item.YobiShort3 = nykd.YobiShort3;
                item.YobiInt1 = nykd.YobiInt1;
                item.YobiInt2 = nykd.YobiInt2;
                item.YobiInt3 = nykd.YobiInt3;
                item.YobiDecimal1 = nykd.YobiDecimal1;
                item.YobiDecimal2 = nykd.YobiDecimal2;
                item.YobiDecimal3 = nykd.YobiDecimal3;
                item.YobiString1 = nykd.YobiString1;
                item.YobiString2 = nykd.YobiString2;
                item.YobiString3 = nykd.YobiString3;
                // The two sides spell this flag differently, ShiharaiSumiFlag and
                // ShiharaizumiFlagEnum. The reverse copy uses the same pair.
                item.ShiharaizumiFlagEnum = nykd.ShiharaiSumiFlag;
                item.IrisuKetaEnum = nykd.IrisuKeta;
                item.HakosuKetaEnum = nykd.HakosuKeta;
                item.SuryoHasuEnum = nykd.SuryoHasu;
                // BaraSuryo and the lot fields come last. LotYukoKigen is the only date on the
                // line, and it goes to the IntDate property.
                item.BaraSuryo = nykd.BaraSuryo;
                item.LotId = nykd.LotId;
                item.LotNo = nykd.LotNo;
                item.LotYukoKigenIntDate = nykd.LotYukoKigen;

                result.InputNYKDList.Add(item);
            });
            #endregion

            #region 入荷合計

            result.InputNYKT.HeaderId = be.InputNYKT.HeaderId;
            // Pelrinix ShireGokei maps to AP KingakuGokei, both on the total and on each tax-rate row
            // below.
            result.InputNYKT.KingakuGokei = be.InputNYKT.ShireGokei;
            result.InputNYKT.SotoZeiGokei = be.InputNYKT.SotoZeiGokei;
            result.InputNYKT.UchiZeiGokei = be.InputNYKT.UchiZeiGokei;
            result.InputNYKT.Hasu = be.InputNYKT.Hasu;
            result.InputNYKT.Hosei = be.InputNYKT.Hosei;
            // HoseiHizuke is the one date in the total block and goes to its IntDate property, the
            // same as on each tax-rate row.
            result.InputNYKT.HoseiHizukeIntDate = be.InputNYKT.HoseiHizuke;
            // One AP BEInputNYKZ is created per Pelrinix tax-rate row and appended in source
            // order. For example, two rows at different ZeiRitsu give two AP rows in the same
            // order, each keeping its own rate, tax totals and Hosei values.
            be.InputNYKZList.ForEach(nykz =>
            {
                BEInputNYKZ item = new BEInputNYKZ();
                item.HeaderId = nykz.HeaderId;
                item.ZeiRitsu = nykz.ZeiRitsu;
                item.KingakuGokei = nykz.ShireGokei;
                item.SotoZeiGokei = nykz.SotoZeiGokei;
                item.UchiZeiGokei = nykz.UchiZeiGokei;
                item.Hasu = nykz.Hasu;
                item.Hosei = nykz.Hosei;
                item.HoseiHizukeIntDate = nykz.HoseiHizuke;

                result.InputNYKZList.Add(item);
            });

            #endregion
            #region　入荷付箋

            // Only HeaderId and FusenString of the fusen block are carried. No other property of
            // InputNYKC is set here.
            result.InputNYKC.HeaderId = be.InputNYKC.HeaderId;
            result.InputNYKC.FusenString = be.InputNYKC.FusenString;

            #endregion
            // The AP result always carries BEVersion 500, whatever be holds. CopyToPelrinixEntity,
            // by contrast, takes BEVersion from the AP entity instead of a constant.
            result.BEVersion = 500;
            return result;
        }

        /// <summary>
        /// APエンティティの内容を元にKonエンティティへの値設定を行います。
        /// </summary>
        /// <param name="ap">設定元AP引数のEntity。</param>
        /// <param name="be">設定先KonBeのEntity。</param>
        /// <returns>処理結果</returns>
        protected override TORMETO.Pelrinix.BusinessEntity.BEInputNYK CopyToPelrinixEntity(BEInputNYK ap, TORMETO.Pelrinix.BusinessEntity.BEInputNYK be)
        {
            // Mirror of CopyToAPEntity: the base copy runs first, then each property is read from
            // its AP name and written to its Pelrinix name.
            TORMETO.Pelrinix.BusinessEntity.BEInputNYK result = base.CopyToPelrinixEntity(ap, be);
            // State comes back from StateEnum, the inverse of the forward mapping.
            result.State = ap.StateEnum;
            result.UpdateLastDenpyoNo = ap.UpdateLastDenpyoNo;
            #region 入荷ヘッダー
            // The header, total and fusen objects on result are written into, not replaced, so the
            // base copy has to leave them non-null.
            result.InputNYKH.Id = ap.InputNYKH.Id;
            result.InputNYKH.ShireKamoku = ap.InputNYKH.ShireKamokuEnum;
            result.InputNYKH.Denku = ap.InputNYKH.DenkuEnum;
            result.InputNYKH.Shirebi = ap.InputNYKH.ShirebiIntDate;
            result.InputNYKH.Seisanbi = ap.InputNYKH.SeisanbiIntDate;
            result.InputNYKH.DenpyoNo = ap.InputNYKH.DenpyoNo;
            result.InputNYKH.ShiresakiCode = ap.InputNYKH.ShiresakiCode;
            result.InputNYKH.AitesakiId = ap.InputNYKH.AitesakiId;
            result.InputNYKH.ShiresakiMei1 = ap.InputNYKH.ShiresakiMei1;
            result.InputNYKH.ShiresakiMei2 = ap.InputNYKH.ShiresakiMei2;
            result.InputNYKH.Jyusyo1 = ap.InputNYKH.Jyusyo1;
            result.InputNYKH.Jyusyo2 = ap.InputNYKH.Jyusyo2;
            result.InputNYKH.YubinBango = ap.InputNYKH.YubinBango;
            result.InputNYKH.TelNo = ap.InputNYKH.TelNo;
            result.InputNYKH.FAXNo = ap.InputNYKH.FAXNo;
            result.InputNYKH.Keisyo = ap.InputNYKH.Keisyo;
            result.InputNYKH.MailAddress = ap.InputNYKH.MailAddress;
            // Reverses the ShiresakiHojinBango naming used in CopyToAPEntity.
            result.InputNYKH.HojinBango = ap.InputNYKH.ShiresakiHojinBango;
            result.InputNYKH.ZeiKansan = ap.InputNYKH.ZeiKansanEnum;
            result.InputNYKH.KingakuHasu = ap.InputNYKH.KingakuHasuEnum;
            result.InputNYKH.SyohizeiHasu = ap.InputNYKH.SyohizeiHasuEnum;
            result.InputNYKH.SyohizeiTsuchi = ap.InputNYKH.SyohizeiTsuchiEnum;
            result.InputNYKH.ShiharaisakiCode = ap.InputNYKH.ShiharaisakiCode;
            result.InputNYKH.ChumonNo = ap.InputNYKH.ChumonNo;
            result.InputNYKH.SpotAitesakiId = ap.InputNYKH.SpotAitesakiId;
            result.InputNYKH.SenpoTantosyaId = ap.InputNYKH.SenpoTantosyaId;
            result.InputNYKH.SenpoTantosyaMei = ap.InputNYKH.SenpoTantosyaMei;
            result.InputNYKH.BumonCode = ap.InputNYKH.BumonCode;
            result.InputNYKH.BumonMei = ap.InputNYKH.BumonMei;
            result.InputNYKH.BumonSoko = ap.InputNYKH.BumonSoko;
            result.InputNYKH.TantosyaCode = ap.InputNYKH.TantosyaCode;
            result.InputNYKH.TantosyaMei = ap.InputNYKH.TantosyaMei;
            result.InputNYKH.TekiyoCode = ap.InputNYKH.TekiyoCode;
            result.InputNYKH.Tekiyo = ap.InputNYKH.Tekiyo;
            result.InputNYKH.ProCode = ap.InputNYKH.ProCode;
            result.InputNYKH.ProMei = ap.InputNYKH.ProMei;
            result.InputNYKH.DenpyoNo2 = ap.InputNYKH.DenpyoNo2;
            result.InputNYKH.NyukaHoho = ap.InputNYKH.NyukaHohoEnum;
            result.InputNYKH.TehaiNo = ap.InputNYKH.TehaiNo;
            result.InputNYKH.FusenComment = ap.InputNYKH.FusenCommentEnum;
            result.InputNYKH.TorokuUser = ap.InputNYKH.TorokuUser;
            result.InputNYKH.TorokuProgram = ap.InputNYKH.TorokuProgram;
            result.InputNYKH.Torokubi = ap.InputNYKH.Torokubi;
            result.InputNYKH.KosinUser = ap.InputNYKH.KosinUser;
            result.InputNYKH.KosinProgram = ap.InputNYKH.KosinProgram;
            result.InputNYKH.Kosinbi = ap.InputNYKH.Kosinbi;
            // The same Yobi set as the forward copy, with no YobiInt3 on the header.
            result.InputNYKH.YobiShort1 = ap.InputNYKH.YobiShort1;
            result.InputNYKH.YobiShort2 = ap.InputNYKH.YobiShort2;
            result.InputNYKH.YobiShort3 = ap.InputNYKH.YobiShort3;
            result.InputNYKH.YobiInt1 = ap.InputNYKH.YobiInt1;
            result.InputNYKH.YobiInt2 = ap.InputNYKH.YobiInt2;
            result.InputNYKH.YobiDecimal1 = ap.InputNYKH.YobiDecimal1;
            result.InputNYKH.YobiDecimal2 = ap.InputNYKH.YobiDecimal2;
            result.InputNYKH.YobiDecimal3 = ap.InputNYKH.YobiDecimal3;
            result.InputNYKH.YobiString1 = ap.InputNYKH.YobiString1;
            result.InputNYKH.YobiString2 = ap.InputNYKH.YobiString2;
            result.InputNYKH.YobiString3 = ap.InputNYKH.YobiString3;
            result.InputNYKH.SyoninFlag = ap.InputNYKH.SyoninFlagEnum;
            result.InputNYKH.SyoninUser = ap.InputNYKH.SyoninUser;
            result.InputNYKH.Syoninbi = ap.InputNYKH.SyoninbiIntDate;
            #endregion
            #region 入荷明細
            // New Pelrinix items are appended to the result's line list in the order the caller gave
            // them.
            ap.InputNYKDList.ForEach(nykd =>
            {
                // Each AP line yields a new Pelrinix BEInputNYKD. Properties not assigned below
                // stay at the constructor's values.
                TORMETO.Pelrinix.BusinessEntity.BEInputNYKD item = new TORMETO.Pelrinix.BusinessEntity.BEInputNYKD();
                item.HeaderId = nykd.HeaderId;
                item.Sequence = nykd.Sequence;
                item.Edaban = nykd.Edaban;
                item.SyohinCode = nykd.SyohinCode;
                item.MasterKubun = nykd.MasterKubunEnum;
                item.TaniKubun = nykd.TaniKubunEnum;
                item.ZeiKubun = nykd.ZeiKubunEnum;
                item.ZeikomiKubun = nykd.ZeikomiKubunEnum;
                item.TankaKeta = nykd.TankaKetaEnum;
                item.SuryoKeta = nykd.SuryoKetaEnum;
                item.SyohinMei = nykd.SyohinMei;
                item.SyohinMei2 = nykd.SyohinMei2;
                item.KikakuKataban = nykd.KikakuKataban;
                item.Color = nykd.Color;
                item.Size = nykd.Size;
                item.SokoCode = nykd.SokoCode;
                item.Ku = nykd.KuEnum;
                item.Irisu = nykd.Irisu;
                item.Hakosu = nykd.Hakosu;
                item.Suryo = nykd.Suryo;
                item.Tani = nykd.Tani;
                item.Tanka = nykd.Tanka;
                item.Kingaku = nykd.Kingaku;
                item.Biko = nykd.Biko;
                item.HyojunShireTanka = nykd.HyojunShireTanka;
                item.ZeiRitsu = nykd.ZeiRitsu;
                item.SotoZeigaku = nykd.SotoZeigaku;
                item.UchiZeigaku = nykd.UchiZeigaku;
                item.SyokanKeisan = nykd.SyokanKeisan;
                item.SyohinKomoku1 = nykd.SyohinKomoku1;
                item.SyohinKomoku2 = nykd.SyohinKomoku2;
                item.SyohinKomoku3 = nykd.SyohinKomoku3;
                item.ShireKomoku1 = nykd.ShireKomoku1;
                item.ShireKomoku2 = nykd.ShireKomoku2;
                item.ShireKomoku3 = nykd.ShireKomoku3;
                item.NyukaShiji = nykd.NyukaShiji;
                item.HachuHeaderId = nykd.HachuHeaderId;
                item.HachuSequence = nykd.HachuSequence;
                item.NyukaKubun = nykd.NyukaKubunEnum;
                item.YobiShort1 = nykd.YobiShort1;
                item.YobiShort2 = nykd.YobiShort2;
                item.YobiShort3 = nykd.YobiShort3;
                item.YobiInt1 = nykd.YobiInt1;
                item.YobiInt2 = nykd.YobiInt2;
                item.YobiInt3 = nykd.YobiInt3;
                item.YobiDecimal1 = nykd.YobiDecimal1;
                item.YobiDecimal2 = nykd.YobiDecimal2;
                item.YobiDecimal3 = nykd.YobiDecimal3;
                item.YobiString1 = nykd.YobiString1;
                item.YobiString2 = nykd.YobiString2;
                item.YobiString3 = nykd.YobiString3;
                // Inverse of the differently spelled paid-flag pair in CopyToAPEntity.
                item.ShiharaiSumiFlag = nykd.ShiharaizumiFlagEnum;
                item.IrisuKeta = nykd.IrisuKetaEnum;
                item.HakosuKeta = nykd.HakosuKetaEnum;
                item.SuryoHasu = nykd.SuryoHasuEnum;
                item.BaraSuryo = nykd.BaraSuryo;
                item.LotId = nykd.LotId;
                item.LotNo = nykd.LotNo;
                item.LotYukoKigen = nykd.LotYukoKigenIntDate;
                result.InputNYKDList.Add(item);
            });
            #endregion

            #region 入荷合計
            // Totals are copied back as given rather than recomputed from the lines. If the lines
            // and totals disagree on the AP side, they still disagree here.
            result.InputNYKT.HeaderId = ap.InputNYKT.HeaderId;
            result.InputNYKT.ShireGokei = ap.InputNYKT.KingakuGokei;
            result.InputNYKT.SotoZeiGokei = ap.InputNYKT.SotoZeiGokei;
            result.InputNYKT.UchiZeiGokei = ap.InputNYKT.UchiZeiGokei;
            result.InputNYKT.Hasu = ap.InputNYKT.Hasu;
            result.InputNYKT.Hosei = ap.InputNYKT.Hosei;
            result.InputNYKT.HoseiHizuke = ap.InputNYKT.HoseiHizukeIntDate;
            // AP KingakuGokei maps back to Pelrinix ShireGokei.
            ap.InputNYKZList.ForEach(nykz =>
            {
                // One Pelrinix tax-rate row is created per AP row and appended to
                // result.InputNYKZList in order.
                TORMETO.Pelrinix.BusinessEntity.BEInputNYKZ item = new TORMETO.Pelrinix.BusinessEntity.BEInputNYKZ();
                item.HeaderId = nykz.HeaderId;
                item.ZeiRitsu = nykz.ZeiRitsu;
                item.ShireGokei = nykz.KingakuGokei;
                item.SotoZeiGokei = nykz.SotoZeiGokei;
                item.UchiZeiGokei = nykz.UchiZeiGokei;
                item.Hasu = nykz.Hasu;
                item.Hosei = nykz.Hosei;
                item.HoseiHizuke = nykz.HoseiHizukeIntDate;

                result.InputNYKZList.Add(item);
            });
            #endregion
            #region　入荷付箋

            // Only HeaderId and FusenString travel back, matching the forward copy.
            result.InputNYKC.HeaderId = ap.InputNYKC.HeaderId;
            result.InputNYKC.FusenString = ap.InputNYKC.FusenString;

            #endregion
            // BEVersion is taken from the AP entity, so the 500 written by CopyToAPEntity comes
            // back unchanged on a round trip.
            result.BEVersion = ap.BEVersion;
            return result;
        }

        /// <summary>
        /// Kon引数の値を元に検索条件の作成を行います。
        /// </summary>
        /// <param name="query">付加情報。</param>
        /// <returns>Kon引数に値をセットした検索条件Entity。</returns>
        protected override TORMETO.Pelrinix.BusinessEntity.BEInputCondition CreateCondition(NameValueCollection query)
        {
            // The base builds the condition from the query first. Each block below adds a value
            // only when its key is present and passes its check, so an absent key leaves the
            // base's value in place.
            TORMETO.Pelrinix.BusinessEntity.BEInputCondition result = base.CreateCondition(query);
            #region 入荷ヘッダー

            if (query["Id"] != null)
            {
                // A parsed value of zero or less is ignored rather than rejected, so Id=0 leaves
                // result.Id as the base set it.
                int Id = PelrinixAccessorCore.GetInt(query, "Id", "仕入ヘッダーID");

                if (Id > 0)
                {
                    result.Id = Id;
                }
            }
            if (query["Shirebi"] != null)
            {
                // The query key is Shirebi, but the value lands in DenpyoHizuke. IntDate.Empty
                // counts as absent and is ignored.
                IntDate Shirebi = PelrinixAccessorCore.GetIntDate(query, "Shirebi", "仕入日");

                if (Shirebi != IntDate.Empty)
                {
                    result.DenpyoHizuke = Shirebi;
                }
            }
            if (query["DenpyoNo"] != null)
            {
                // Same rule as Id: only positive values reach result.DenpyoNo, so DenpyoNo=-5 is
                // dropped silently.
                int DenpyoNo = PelrinixAccessorCore.GetInt(query, "DenpyoNo", "伝票No");

                if (DenpyoNo > 0)
                {
                    result.DenpyoNo = DenpyoNo;
                }
            }
            if (query["ShiresakiCode"] != null)
            {
                // The supplier code goes to TorihikisakiCode, and an empty string is skipped.
                string ShiresakiCode = PelrinixAccessorCore.GetString(query, "ShiresakiCode");

                if (!string.IsNullOrEmpty(ShiresakiCode))
                {
                    result.TorihikisakiCode = ShiresakiCode;
                }
            }
            if (query["Denku"] != null)
            {
                // Denku must be a decimal integer naming a defined Denku value. An empty value is
                // skipped, but any other failure, such as abc or an undefined number, throws
                // TormetoIntegratedException carrying the raw text. Unlike the BaseTotalEntity
                // option, IsDefined receives an int here, so it checks numeric values, not names.
                string Denku = PelrinixAccessorCore.GetString(query, "Denku");

                if (!string.IsNullOrEmpty(Denku))
                {
                    int ValDenku = 0;

                    if (int.TryParse(Denku, out ValDenku) && Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.Denku), ValDenku))
                    {
                        result.Denku = (TORMETO.Pelrinix.BusinessEntity.Denku)ValDenku;
                    }
                    else
                    {
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", Denku, "伝区"));
                    }
                }
            }
            // When the key is absent, the else branch forces Off. A key that is present with an
            // empty value reaches neither assignment and keeps the base's value.
            if (query["TaniKubunFlag"] != null)
            {
                // Follows the Denku rule against OnOffType: a defined integer is accepted, an
                // empty value is skipped, and any other text throws with the raw value.
                string TaniKubunFlag = PelrinixAccessorCore.GetString(query, "TaniKubunFlag");

                if (!string.IsNullOrEmpty(TaniKubunFlag))
                {
                    int ValTaniKubunFlag = 0;

                    if (int.TryParse(TaniKubunFlag, out ValTaniKubunFlag) && Enum.IsDefined(typeof(OnOffType), ValTaniKubunFlag))
                    {
                        result.IsIncludeTaniKubun2to5 = (OnOffType)ValTaniKubunFlag;
                    }
                    else
                    {
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", TaniKubunFlag, "単位区分フラグ"));
                    }
                }
            }
            else
            {
                //TaniKubunFlagにデフォルト値を設定 Defaultは0
                result.IsIncludeTaniKubun2to5 = OnOffType.Off;
            }
            #endregion
            // Ordering is reset after all filters: OrderType always becomes DEFAULT and Direction
            // true, overriding anything the base set from the query.
            result.OrderType = TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.DEFAULT;
            result.Direction = true;
            return result;
        }

        /// <summary>
        /// APエンティティの検索条件の内容を元にKonエンティティへの検索条件の設定を行います。
        /// </summary>
        /// <param name="be">設定先BE検索引数のEntity。</param>
        /// <param name="ap">設定元AP検索引数のEntity。</param>
        /// <returns>処理結果</returns>
        protected override TORMETO.Pelrinix.BusinessEntity.BEInputCondition CopyToPelrinixCondition(TORMETO.Pelrinix.BusinessEntity.BEInputCondition be, BEInputNYKCondition ap)
        {
            // The base copy runs first. Each filter below is copied only when its operator is not
            // None, or, for plain text filters, when the string is non-empty, so unset AP filters
            // never overwrite the base's values.
            TORMETO.Pelrinix.BusinessEntity.BEInputCondition result = base.CopyToPelrinixCondition(be, ap);
            #region 入荷ヘッダー
            if (ap.IdCondition.Operator != WhereQueryOperator.None)
            {
                // Single, Collection and Operator are always moved as a set, so the Pelrinix side
                // sees the operator together with both possible operands.
                result.Id = ap.IdCondition.Single;
                result.IdCollection = ap.IdCondition.Collection;
                result.IdOperator = ap.IdCondition.Operator;
            }
            // Enum-only filters such as ShireKamoku and Denku have no Collection, just a value and
            // its operator.
            if (ap.ShireKamokuOperator != WhereQueryOperator.None)
            {
                result.ShireKamoku = ap.ShireKamokuEnum;
                result.ShireKamokuOperator = ap.ShireKamokuOperator;
            }
            if (ap.DenkuOperator != WhereQueryOperator.None)
            {
                result.Denku = ap.DenkuEnum;
                result.DenkuOperator = ap.DenkuOperator;
            }
            // The AP purchase-date condition maps to the Pelrinix DenpyoHizuke fields.
            if (ap.ShirebiCondition.Operator != WhereQueryOperator.None)
            {
                result.DenpyoHizuke = ap.ShirebiCondition.Single;
                result.DenpyoHizukeCollection = ap.ShirebiCondition.Collection;
                result.DenpyoHizukeOperator = ap.ShirebiCondition.Operator;
            }
            if (ap.DenpyoNoCondition.Operator != WhereQueryOperator.None)
            {
                result.DenpyoNo = ap.DenpyoNoCondition.Single;
                result.DenpyoNoCollection = ap.DenpyoNoCondition.Collection;
                result.DenpyoNoOperator = ap.DenpyoNoCondition.Operator;
            }
            // The AP supplier code maps to the Pelrinix Torihikisaki fields.
            if (ap.ShiresakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.TorihikisakiCode = ap.ShiresakiCodeCondition.Single;
                result.TorihikisakiCodeCollection = ap.ShiresakiCodeCondition.Collection;
                result.TorihikisakiCodeOperator = ap.ShiresakiCodeCondition.Operator;
            }
            // Free-text names have no operator. A null or empty string leaves the filter unset, so
            // a search cannot be narrowed to an empty name.
            if (!string.IsNullOrEmpty(ap.ShiresakiMei))
            {
                result.TorihikisakiMei1 = ap.ShiresakiMei;
            }
            // The AP supplier corporate number maps to the Pelrinix TorihikisakiHojinBango.
            if (!string.IsNullOrEmpty(ap.ShiresakiHojinBango))
            {
                result.TorihikisakiHojinBango = ap.ShiresakiHojinBango;
            }
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.SyohinCode = ap.SyohinCodeCondition.Single;
                result.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                result.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.SyohinMei))
            {
                result.SyohinMei = ap.SyohinMei;
            }

            if (!string.IsNullOrEmpty(ap.SyohinMei2))
            {
                result.SyohinMei2 = ap.SyohinMei2;
            }
            if (!string.IsNullOrEmpty(ap.DenpyoNo2))
            {
                result.DenpyoNo2 = ap.DenpyoNo2;
            }
            if (ap.ProCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.ProCode = ap.ProCodeCondition.Single;
                result.ProCodeCollection = ap.ProCodeCondition.Collection;
                result.ProCodeOperator = ap.ProCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.ProMei))
            {
                result.ProMei = ap.ProMei;
            }
            if (!string.IsNullOrEmpty(ap.SenpoTantosyaMei))
            {
                result.SenpoTantosyaMei = ap.SenpoTantosyaMei;
            }
            if (ap.TantosyaCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.TantosyaCode = ap.TantosyaCodeCondition.Single;
                result.TantosyaCodeCollection = ap.TantosyaCodeCondition.Collection;
                result.TantosyaCodeOperator = ap.TantosyaCodeCondition.Operator;
            }
            if (ap.BumonCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.BumonCode = ap.BumonCodeCondition.Single;
                result.BumonCodeCollection = ap.BumonCodeCondition.Collection;
                result.BumonCodeOperator = ap.BumonCodeCondition.Operator;
            }
            if (ap.TekiyoCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.TekiyoCode = ap.TekiyoCodeCondition.Single;
                result.TekiyoCodeCollection = ap.TekiyoCodeCondition.Collection;
                result.TekiyoCodeOperator = ap.TekiyoCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.Tekiyo))
            {
                result.Tekiyo = ap.Tekiyo;
            }
            if (!string.IsNullOrEmpty(ap.KikakuKataban))
            {
                result.KikakuKataban = ap.KikakuKataban;
            }
            if (!string.IsNullOrEmpty(ap.Color))
            {
                result.Color = ap.Color;
            }
            if (!string.IsNullOrEmpty(ap.Size))
            {
                result.Size = ap.Size;
            }
            if (!string.IsNullOrEmpty(ap.Biko))
            {
                result.Biko = ap.Biko;
            }
            // FusenCommentFlag and SyoninFlag copy only the value. The operator gates the copy but
            // is not itself passed on.
            if (ap.FusenCommentFlagOperator != WhereQueryOperator.None)
            {
                result.FusenCommentFlag = ap.FusenCommentFlagEnum;
            }
            if (ap.SyoninFlagOperator != WhereQueryOperator.None)
            {
                result.SyoninFlag = ap.SyoninFlagEnum;
            }
            // The AP updating user and update date map to the Pelrinix Nyuryoku fields.
            if (ap.KosinUserOperator != WhereQueryOperator.None)
            {
                result.NyuryokuUser = ap.KosinUser;
                result.NyuryokuUserOperator = ap.KosinUserOperator;
            }
            if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
            {
                result.NyuryokuHizuke = ap.KosinbiCondition.Single;
                result.NyuryokuHizukeCollection = ap.KosinbiCondition.Collection;
                result.NyuryokuHizukeOperator = ap.KosinbiCondition.Operator;
            }
            // OrderType is always copied, even when the AP side left it at its default. Direction
            // follows only for DEFAULT ordering; for any other order type, result.Direction keeps
            // the value from the base copy.
            result.OrderType = ap.OrderTypeEnum;
            if (result.OrderType == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.DEFAULT)
            {
                result.Direction = ap.Direction;
            }
            #endregion
            #region 入荷明細
            // The AP settlement date maps to the Pelrinix DenpyoHizuke2.
            if (ap.SeisanbiCondition.Operator != WhereQueryOperator.None)
            {
                result.DenpyoHizuke2 = ap.SeisanbiCondition.Single;
                result.DenpyoHizuke2Collection = ap.SeisanbiCondition.Collection;
                result.DenpyoHizuke2Operator = ap.SeisanbiCondition.Operator;
            }
            // The supplier Kubun1 to Kubun5 filters map to the Pelrinix Kubun1Code to Kubun5Code.
            if (ap.ShiresakiKubun1Condition.Operator != WhereQueryOperator.None)
            {
                result.Kubun1Code = ap.ShiresakiKubun1Condition.Single;
                result.Kubun1CodeCollection = ap.ShiresakiKubun1Condition.Collection;
                result.Kubun1CodeOperator = ap.ShiresakiKubun1Condition.Operator;
            }
            if (ap.ShiresakiKubun2Condition.Operator != WhereQueryOperator.None)
            {
                result.Kubun2Code = ap.ShiresakiKubun2Condition.Single;
                result.Kubun2CodeCollection = ap.ShiresakiKubun2Condition.Collection;
                result.Kubun2CodeOperator = ap.ShiresakiKubun2Condition.Operator;
            }
            if (ap.ShiresakiKubun3Condition.Operator != WhereQueryOperator.None)
            {
                result.Kubun3Code = ap.ShiresakiKubun3Condition.Single;
                result.Kubun3CodeCollection = ap.ShiresakiKubun3Condition.Collection;
                result.Kubun3CodeOperator = ap.ShiresakiKubun3Condition.Operator;
            }
            if (ap.ShiresakiKubun4Condition.Operator != WhereQueryOperator.None)
            {
                result.Kubun4Code = ap.ShiresakiKubun4Condition.Single;
                result.Kubun4CodeCollection = ap.ShiresakiKubun4Condition.Collection;
                result.Kubun4CodeOperator = ap.ShiresakiKubun4Condition.Operator;
            }
            if (ap.ShiresakiKubun5Condition.Operator != WhereQueryOperator.None)
            {
                result.Kubun5Code = ap.ShiresakiKubun5Condition.Single;
                result.Kubun5CodeCollection = ap.ShiresakiKubun5Condition.Collection;
                result.Kubun5CodeOperator = ap.ShiresakiKubun5Condition.Operator;
            }
            // The AP payee fields map to the Pelrinix Seikyusaki fields.
            if (ap.ShiharaisakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.SeikyusakiCode = ap.ShiharaisakiCodeCondition.Single;
                result.SeikyusakiCodeCollection = ap.ShiharaisakiCodeCondition.Collection;
                result.SeikyusakiCodeOperator = ap.ShiharaisakiCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.ShiharaisakiMei))
            {
                result.SeikyusakiMei = ap.ShiharaisakiMei;
            }
            if (!string.IsNullOrEmpty(ap.ShiharaisakiHojinBango))
            {
                result.SeikyuHojinBango = ap.ShiharaisakiHojinBango;
            }
            // The order number filters on the Pelrinix LinkJuchuChumonNo.
            if (ap.ChumonNoCondition.Operator != WhereQueryOperator.None)
            {
                result.LinkJuchuChumonNo = ap.ChumonNoCondition.Single;
                result.LinkJuchuChumonNoCollection = ap.ChumonNoCondition.Collection;
                result.LinkJuchuChumonNoOperator = ap.ChumonNoCondition.Operator;
            }
            if (ap.SokoCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.SokoCode = ap.SokoCodeCondition.Single;
                result.SokoCodeCollection = ap.SokoCodeCondition.Collection;
                result.SokoCodeOperator = ap.SokoCodeCondition.Operator;
            }
            if (ap.KuOperator != WhereQueryOperator.None)
            {
                result.Ku = ap.KuEnum;
                result.KuOperator = ap.KuOperator;
            }
            // The numeric line filters (Irisu, Hakosu, Suryo, Tanka, Kingaku) use the same
            // three-part condition pattern as the header codes.
            if (ap.IrisuCondition.Operator != WhereQueryOperator.None)
            {
                result.Irisu = ap.IrisuCondition.Single;
                result.IrisuCollection = ap.IrisuCondition.Collection;
                result.IrisuOperator = ap.IrisuCondition.Operator;
            }
            if (ap.HakosuCondition.Operator != WhereQueryOperator.None)
            {
                result.Hakosu = ap.HakosuCondition.Single;
                result.HakosuCollection = ap.HakosuCondition.Collection;
                result.HakosuOperator = ap.HakosuCondition.Operator;
            }
            if (ap.SuryoCondition.Operator != WhereQueryOperator.None)
            {
                result.Suryo = ap.SuryoCondition.Single;
                result.SuryoCollection = ap.SuryoCondition.Collection;
                result.SuryoOperator = ap.SuryoCondition.Operator;
            }
            if (ap.TankaCondition.Operator != WhereQueryOperator.None)
            {
                result.Tanka = ap.TankaCondition.Single;
                result.TankaCollection = ap.TankaCondition.Collection;
                result.TankaOperator = ap.TankaCondition.Operator;
            }
            if (ap.KingakuCondition.Operator != WhereQueryOperator.None)
            {
                result.Kingaku = ap.KingakuCondition.Single;
                result.KingakuCollection = ap.KingakuCondition.Collection;
                result.KingakuOperator = ap.KingakuCondition.Operator;
            }
            if (ap.SyohinKomoku1Condition.Operator != WhereQueryOperator.None)
            {
                result.SyohinKomoku1 = ap.SyohinKomoku1Condition.Single;
                result.SyohinKomoku1Collection = ap.SyohinKomoku1Condition.Collection;
                result.SyohinKomoku1Operator = ap.SyohinKomoku1Condition.Operator;
            }
            if (ap.SyohinKomoku2Condition.Operator != WhereQueryOperator.None)
            {
                result.SyohinKomoku2 = ap.SyohinKomoku2Condition.Single;
                result.SyohinKomoku2Collection = ap.SyohinKomoku2Condition.Collection;
                result.SyohinKomoku2Operator = ap.SyohinKomoku2Condition.Operator;
            }
            if (ap.SyohinKomoku3Condition.Operator != WhereQueryOperator.None)
            {
                result.SyohinKomoku3 = ap.SyohinKomoku3Condition.Single;
                result.SyohinKomoku3Collection = ap.SyohinKomoku3Condition.Collection;
                result.SyohinKomoku3Operator = ap.SyohinKomoku3Condition.Operator;
            }
            // The AP Shire items 1 to 3 map to the Pelrinix Uriage items 1 to 3.
            if (ap.ShireKomoku1Condition.Operator != WhereQueryOperator.None)
            {
                result.UriageKomoku1 = ap.ShireKomoku1Condition.Single;
                result.UriageKomoku1Collection = ap.ShireKomoku1Condition.Collection;
                result.UriageKomoku1Operator = ap.ShireKomoku1Condition.Operator;
            }
            if (ap.ShireKomoku2Condition.Operator != WhereQueryOperator.None)
            {
                result.UriageKomoku2 = ap.ShireKomoku2Condition.Single;
                result.UriageKomoku2Collection = ap.ShireKomoku2Condition.Collection;
                result.UriageKomoku2Operator = ap.ShireKomoku2Condition.Operator;
            }
            if (ap.ShireKomoku3Condition.Operator != WhereQueryOperator.None)
            {
                result.UriageKomoku3 = ap.ShireKomoku3Condition.Single;
                result.UriageKomoku3Collection = ap.ShireKomoku3Condition.Collection;
                result.UriageKomoku3Operator = ap.ShireKomoku3Condition.Operator;
            }
            // The AP paid flag maps to the Pelrinix NyukinSumiFlag.
            if (ap.ShiharaizumiFlagOperator != WhereQueryOperator.None)
            {
                result.NyukinSumiFlag = ap.ShiharaizumiFlagEnum;
                result.NyukinSumiFlagOperator = ap.ShiharaizumiFlagOperator;
            }
            // The AP scheduled payment date maps to the Pelrinix KaisyuYoteibi.
            if (ap.ShiharaiYoteibiCondition.Operator != WhereQueryOperator.None)
            {
                result.KaisyuYoteibi = ap.ShiharaiYoteibiCondition.Single;
                result.KaisyuYoteibiCollection = ap.ShiharaiYoteibiCondition.Collection;
                result.KaisyuYoteibiOperator = ap.ShiharaiYoteibiCondition.Operator;
            }
            // The tax rate and lot number filters finish the line-level conditions with the same
            // operator gate.
            if (ap.ZeiRitsuCondition.Operator != WhereQueryOperator.None)
            {
                result.ZeiRitsu = ap.ZeiRitsuCondition.Single;
                result.ZeiRitsuCollection = ap.ZeiRitsuCondition.Collection;
                result.ZeiRitsuOperator = ap.ZeiRitsuCondition.Operator;
            }
            if (ap.LotNoCondition.Operator != WhereQueryOperator.None)
            {
                result.LotNo = ap.LotNoCondition.Single;
                result.LotNoCollection = ap.LotNoCondition.Collection;
                result.LotNoOperator = ap.LotNoCondition.Operator;
            }
            // Copied unconditionally and last, so the AP TaniKubunFlagEnum always decides
            // IsIncludeTaniKubun2to5, whatever value was there before.
            result.IsIncludeTaniKubun2to5 = ap.TaniKubunFlagEnum;
            #endregion
            return result;
        }

        /// <summary>
        /// 指定された入荷エンティティリストのロック処理を行います。
        /// </summary>
        /// <param name="targetList">処理を行うエンティティのリスト。</param>
        /// <param name="query">付加情報。</param>
        /// <returns>ロック結果。</returns>
        protected override IntegratedResult LockCore(List<TORMETO.Pelrinix.BusinessEntity.BEInputNYK> targetList, NameValueCollection query)
        {
            //クエリから存在チェック有無の取得
            bool isExistCheck = this.GetExistCheck(query);

            //ロック処理
            var pelrinixResult = CPS4100Factory.Create().BatchLockIntegration(CallerId, targetList, isExistCheck);
            // apResult is filled only on Success. It collects the BELock entries and the AP copies
            // of the locked entities, and AddRange keeps the order the component returned them in.
            BILockInputNYKResult apResult = new BILockInputNYKResult();

            // Both arrays are filled from the same pelrinixResult, so the lock entries and the
            // entities come from one batch.
            if (pelrinixResult.Status == BusinessStatus.Success)
            {
                //BELockListの追加
                apResult.ArrayOfBELock.AddRange(pelrinixResult.BELockList);
                //Entityの内容をAPEntityへコピー。
                apResult.ArrayOfBEInputNYK.AddRange(CopyToAPEntity(pelrinixResult.EntityList));
            }

            IntegratedResult result = new IntegratedResult();

            if (pelrinixResult.Status == BusinessStatus.Success)
            {
                // This method sets BusinessValue only on success, serializing the filled apResult
                // to XML.
                result.BusinessValue = IntegrationHelper.SerializeToXml(apResult);
            }
            else
            {
                // The failure is transferred through FromBusinessResult, and the unfilled apResult
                // is discarded.
                result.FromBusinessResult(pelrinixResult);
            }

            return result;
        }

        /// <summary>
        /// 付箋更新の統合プロキシを実行します。
        /// </summary>
        /// <param name="beList">処理を行うBEのリスト。</param>
        /// <param name="query">付加情報。</param>
        /// <returns>処理結果。</returns>
        protected override BEIntegrationResultList<BEFusen> FusenUpdateCore(List<BEFusen> beList, NameValueCollection query)
        {
            // Fusen updates take BEFusen items directly, with no entity copy or flag setting. As
            // in the other batch methods, only a Whole scope selects the WholeTransaction variant.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPS4100Factory.Create().BatchModifyFusenIntegrationWholeTransaction(CallerId, beList);
            }
            else
            {
                return CPS4100Factory.Create().BatchModifyFusenIntegration(CallerId, beList);
            }
        }

        #endregion
    }
}
