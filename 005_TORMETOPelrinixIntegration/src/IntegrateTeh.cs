/*
 * Serves create, modify, erase, find and lock requests for one entity type by forwarding them to
 * the client proxy that CPS3500Factory.Create() returns, one new proxy per call. It also converts
 * records in both directions. BEInputTEHAPI is the type the proxy takes and returns; BEInputTEH
 * header-plus-lines records are what LockCore serializes into its reply. Conditions come from two
 * sources: CreateCondition reads a few raw query-string keys, and CopyToPelrinixCondition copies
 * operator-based filters from BEInputTEHCondition. Each request runs on its own and no state is
 * shared between calls apart from CallerId, which the constructor hands to the base.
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
    /// 手配のデータ連携を行います
    /// </summary>
    internal sealed class IntegrateTeh : PelrinixAccessor<BEInputTEHAPI, BEInputTEH, BEInputCondition, BEInputTEHCondition>
    {
        /// <summary>
        /// プログラムIdを取得します
        /// </summary>
        protected override string ProgramId
        {
            // A fixed value that only the base accessor reads; nothing in this class reads it.
            get
            {
                return "PA_TEH";
            }
        }

        /// <summary>
        /// 戻値項目取得条件名を取得します
        /// </summary>
        protected override string SymbolName
        {
            get
            {
                // A fixed value consumed by the base accessor; its content is not interpreted
                // here.
                return "BCS35";
            }
        }



        /// <summary>
        /// ロックテーブル名を取得します。
        /// </summary>
        protected override string LockTableName
        {
            // Identifies the table for the base accessor's locking; it is paired with
            // GetMultipleKey and LockCore below, which together supply the key and the lock call.
            get
            {
                return "TEH";
            }
        }
        /// <summary>
        /// InvokeAPIを提供するかどうかを取得します。
        /// </summary>
        protected override bool SupportInvoke
        {
            // Returning true enables the base accessor's invoke path for this entity; false would
            // leave the base behaviour for unsupported invokes in effect.
            get
            {
                return true;
            }
        }
        /// <summary>
        /// InvokeAPI( = lockAPI)を提供するかどうかを取得します。
        /// </summary>
        protected override bool SupportInvoke_Lock
        {
            // Together with LockCore and GetMultipleKey, this opts the entity into the lock
            // variant of invoke.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// マルチキーを取得します。
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        protected override MultipleKey GetMultipleKey(BELock entity)
        {
            // The key has exactly one component, the lock entry's TargetId, so the lock identity
            // of a record depends on nothing else in the BELock.
            return new MultipleKey(entity.TargetId);
        }


        /// <summary>
        /// IntegrateForPが操作を行うためのオフラインクラスを初期化します。
        /// </summary>
        /// <param name="entityPath">IntegrateForPのビジネスエンティティパス</param>
        /// <param name="callerId">呼び出し元</param>
        public IntegrateTeh(string entityPath, string callerId) : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// データ取得API固有の処理を行います。
        /// </summary>
        /// <param name="beCondition">condition</param>
        /// <returns>取得結果</returns>
        protected override BusinessEntityResult<List<BEInputTEHAPI>> FindCore(BEInputCondition beCondition)
        {
            // When the condition is null, the flag setup is skipped and null is still passed on to
            // FindIntegration unchanged.
            if (beCondition != null)
            {
                //データ取得API向けの設定
                beCondition.IsWithHistory = OnOffType.Off;
                // These two flags overwrite whatever CreateCondition or CopyToPelrinixCondition
                // already put into the condition, so no request can turn history on through this
                // path.
                beCondition.IsWithSuryoHasu = OnOffType.On;
            }

            // A fresh proxy comes from the factory on every call, and CallerId is the value given
            // to the constructor.
            return CPS3500Factory.Create().FindIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// データ登録API固有の処理を行います。
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="targetList">Create対象のエンティティ</param>
        /// <param name="query"></param>
        /// <returns>登録結果</returns>
        protected override BEIntegrationResultList<BEInputTEHAPI> CreateCore(string entity, List<BEInputTEHAPI> targetList, NameValueCollection query)
        {
            // Individual is passed as the fallback, so a request goes to the whole-transaction
            // variant only when the query parses to Whole. A missing scope, or one that parses to
            // anything else, goes to the plain batch call.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                // Whole scope: the entire targetList goes to the WholeTransaction batch method in
                // one call.
                return CPS3500Factory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                // Any non-Whole scope uses the plain batch create. The returned result list is
                // passed back without change.
                return CPS3500Factory.Create().BatchCreateIntegration(CallerId, targetList);
            }
        }

        /// <summary>
        /// データ更新API固有の処理を行います。
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="targetList">Modify対象のエンティティ</param>
        /// <param name="query"></param>
        /// <returns>更新結果</returns>
        protected override BEIntegrationResultList<BEInputTEHAPI> ModifyCore(string entity, List<BEInputTEHAPI> targetList, NameValueCollection query)
        {
            // Same scope rule as CreateCore: only a parsed Whole selects the WholeTransaction
            // variant, with Individual as the fallback.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPS3500Factory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                return CPS3500Factory.Create().BatchModifyIntegration(CallerId, targetList);
            }
        }

        /// <summary>
        /// データ削除API固有の処理を行います。
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="targetList">Erase対象のエンティティ</param>
        /// <param name="query"></param>
        /// <returns>削除結果</returns>
        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<BEInputTEHAPI> targetList, NameValueCollection query)
        {
            // Same scope rule as CreateCore and ModifyCore, applied to the erase calls, which
            // return BEResultListForIntegrationErasure instead.
            if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
            {
                return CPS3500Factory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
            }
            else
            {
                return CPS3500Factory.Create().BatchEraseIntegration(CallerId, targetList);
            }
        }


        /// <summary>
        /// 外部プロジェクトエンティティの各種エンティティを変換します。
        /// </summary>
        /// <param name="be">entity for konryo</param>
        /// <param name="ap">entity for api</param>
        /// <returns>引数.aの内容を適切に変換した結果</returns>
        protected override BEInputTEH CopyToAPEntity(BEInputTEHAPI be, BEInputTEH ap)
        {
            // Header and line fields are copied one by one onto the result of the base copy; a
            // field added to either entity is dropped here unless it is also assigned below and in
            // CopyToPelrinixEntity.
            BEInputTEH copied = base.CopyToAPEntity(be, ap);

            //TEHH
            copied.StateEnum = be.State;
            // Both state and UpdateLastDenpyoNo sit on the top-level entity, not on the header.
            copied.UpdateLastDenpyoNo = be.UpdateLastDenpyoNo;
            // This method only assigns into copied.InputTEHH and never creates it, so the header
            // object must already exist after the base copy. Otherwise every assignment below
            // throws a NullReferenceException.
            copied.InputTEHH.Id = be.InputTEHH.Id;
            copied.InputTEHH.TehaiNo = be.InputTEHH.TehaiNo;
            // The date properties change name here: Hachubi becomes HachubiIntDate and Noki
            // becomes NokiIntDate. They are assigned directly, so the two types must match or
            // convert implicitly.
            copied.InputTEHH.HachubiIntDate = be.InputTEHH.Hachubi;
            copied.InputTEHH.NokiIntDate = be.InputTEHH.Noki;
            copied.InputTEHH.SeihinCode = be.InputTEHH.SeihinCode;
            copied.InputTEHH.SeihinMei = be.InputTEHH.SeihinMei;
            // The interface calls this SyohinMei2 while the internal header calls it SeihinMei2;
            // the reverse mapping in CopyToPelrinixEntity must swap the same pair.
            copied.InputTEHH.SeihinMei2 = be.InputTEHH.SyohinMei2;
            // Properties ending in Enum on the BEInputTEH side take the plain-named values of
            // BEInputTEHAPI; CopyToPelrinixEntity makes the same pairing in reverse.
            copied.InputTEHH.SuryoKetaEnum = be.InputTEHH.SuryoKeta;
            copied.InputTEHH.Seisakusu = be.InputTEHH.Seisakusu;
            copied.InputTEHH.Tani = be.InputTEHH.Tani;
            copied.InputTEHH.SeisakuRuikei = be.InputTEHH.SeisakuRuikei;
            copied.InputTEHH.BumonCode = be.InputTEHH.BumonCode;
            copied.InputTEHH.BumonMei = be.InputTEHH.BumonMei;
            copied.InputTEHH.BumonSoko = be.InputTEHH.BumonSoko;
            copied.InputTEHH.TantosyaCode = be.InputTEHH.TantosyaCode;
            copied.InputTEHH.TantosyaMei = be.InputTEHH.TantosyaMei;
            copied.InputTEHH.ProCode = be.InputTEHH.ProCode;
            copied.InputTEHH.ProMei = be.InputTEHH.ProMei;
            copied.InputTEHH.SokoCode = be.InputTEHH.SokoCode;
            copied.InputTEHH.TorokuUser = be.InputTEHH.TorokuUser;
            copied.InputTEHH.TorokuProgram = be.InputTEHH.TorokuProgram;
            copied.InputTEHH.Torokubi = be.InputTEHH.Torokubi;
            copied.InputTEHH.KosinUser = be.InputTEHH.KosinUser;
            copied.InputTEHH.KosinProgram = be.InputTEHH.KosinProgram;
            copied.InputTEHH.Kosinbi = be.InputTEHH.Kosinbi;
            // Only the header reserve fields YobiShort1, YobiDecimal1 and YobiString1–3 are
            // copied. The lines below copy three of each kind, YobiInt included.
            copied.InputTEHH.YobiShort1 = be.InputTEHH.YobiShort1;
            copied.InputTEHH.YobiDecimal1 = be.InputTEHH.YobiDecimal1;
            copied.InputTEHH.YobiString1 = be.InputTEHH.YobiString1;
            copied.InputTEHH.YobiString2 = be.InputTEHH.YobiString2;
            copied.InputTEHH.YobiString3 = be.InputTEHH.YobiString3;
            //TEHD
            be.InputTEHDList.ForEach(delegate(TORMETO.Pelrinix.BusinessEntity.BEInputTEHD Tehd)
            {
                // be.InputTEHDList must be non-null, or ForEach throws. Each source line becomes a
                // new BEInputTEHD, the unqualified type whose members end in IntDate and Enum. The
                // new lines are appended to copied.InputTEHDList, which is not cleared first, so
                // they follow any lines the base copy already put there, in source order.
                BEInputTEHD s = new BEInputTEHD();
                s.HachuId = Tehd.HachuId;
                s.TehaiEdaban = Tehd.TehaiEdaban;
                s.ChumonNo = Tehd.ChumonNo;
                // The line date is renamed in the same way as the header dates: Noki goes to
                // NokiIntDate.
                s.NokiIntDate = Tehd.Noki;
                s.SyohinCode = Tehd.SyohinCode;
                s.SyohinMei = Tehd.SyohinMei;
                s.SyohinMei2 = Tehd.SyohinMei2;
                // ZeiKubun, ZeikomiKubun and, below, the four Keta values go into their
                // Enum-suffixed counterparts. ZeiRitsu is copied as a plain value.
                s.ZeiKubunEnum = Tehd.ZeiKubun;
                s.ZeikomiKubunEnum = Tehd.ZeikomiKubun;
                s.ZeiRitsu = Tehd.ZeiRitsu;
                s.TankaKetaEnum = Tehd.TankaKeta;
                s.SuryoKetaEnum = Tehd.SuryoKeta;
                s.IrisuKetaEnum = Tehd.IrisuKeta;
                s.HakosuKetaEnum = Tehd.HakosuKeta;
                s.SokoCode = Tehd.SokoCode;
                s.Irisu = Tehd.Irisu;
                s.Tani = Tehd.Tani;
                s.Hitsuyosu = Tehd.Hitsuyosu;
                s.Suryo = Tehd.Suryo;
                s.KoseiSuryo = Tehd.KoseiSuryo;
                s.Tanka = Tehd.Tanka;
                // The supplier identity, address and contact fields that follow are copied one to
                // one. Only HojinBango changes its name.
                s.HachusakiCode = Tehd.HachusakiCode;
                s.AitesakiId = Tehd.AitesakiId;
                s.HachusakiMei1 = Tehd.HachusakiMei1;
                s.HachusakiMei2 = Tehd.HachusakiMei2;
                s.Jyusyo1 = Tehd.Jyusyo1;
                s.Jyusyo2 = Tehd.Jyusyo2;
                s.YubinBango = Tehd.YubinBango;
                s.TelNo = Tehd.TelNo;
                s.FAXNo = Tehd.FAXNo;
                s.Keisyo = Tehd.Keisyo;
                s.MailAddress = Tehd.MailAddress;
                // The interface HojinBango maps to HachusakiHojinBango on the internal line, and
                // back again in CopyToPelrinixEntity.
                s.HachusakiHojinBango = Tehd.HojinBango;
                s.SpotAitesakiId = Tehd.SpotAitesakiId;
                s.SenpoTantosyaId = Tehd.SenpoTantosyaId;
                s.SenpoTantosyaMei = Tehd.SenpoTantosyaMei;
                // NyukazumiFlag goes to its Enum-suffixed counterpart; NyukaRuikei next to it is
                // copied unchanged.
                s.NyukazumiFlagEnum = Tehd.NyukazumiFlag;
                s.NyukaRuikei = Tehd.NyukaRuikei;
                s.YobiShort1 = Tehd.YobiShort1;
                s.YobiShort2 = Tehd.YobiShort2;
                s.YobiShort3 = Tehd.YobiShort3;
                s.YobiInt1 = Tehd.YobiInt1;
                s.YobiInt2 = Tehd.YobiInt2;
                s.YobiInt3 = Tehd.YobiInt3;
                s.YobiDecimal1 = Tehd.YobiDecimal1;
                s.YobiDecimal2 = Tehd.YobiDecimal2;
                s.YobiDecimal3 = Tehd.YobiDecimal3;
                s.YobiString1 = Tehd.YobiString1;
                s.YobiString2 = Tehd.YobiString2;
                s.YobiString3 = Tehd.YobiString3;
                // Of the audit fields, lines carry only Kosinbi. The Toroku and Kosin user and
                // program fields exist only on the header copy.
                s.Kosinbi = Tehd.Kosinbi;
                copied.InputTEHDList.Add(s);
            });

            // バージョンの更新
            copied.BEVersion = 300;

            // The result carries the fixed version 300 set just above, whatever version the source
            // had. For example, the lock reply's entities all report 300.
            return copied;
        }

        /// <summary>
        /// 外部プロジェクトエンティティの各種エンティティを変換します。
        /// </summary>
        /// <param name="ap">entity for api</param>
        /// <param name="be">entity for konryo</param>
        /// <returns>引数.bの内容を適切に変換した結果</returns>
        protected override BEInputTEHAPI CopyToPelrinixEntity(BEInputTEH ap, BEInputTEHAPI be)
        {
            // This reverses CopyToAPEntity field by field. IntDate names go back to plain date
            // names and Enum names to plain names, and SeihinMei2 and HachusakiHojinBango go back
            // to their original names. Any field added to one method needs a matching line in the
            // other, or round trips lose it.
            BEInputTEHAPI copied = base.CopyToPelrinixEntity(ap, be);

            //TEHH
            copied.State = ap.StateEnum;
            // As in the other direction, ap.InputTEHH and copied.InputTEHH must both be non-null
            // before these header assignments run.
            copied.UpdateLastDenpyoNo = ap.UpdateLastDenpyoNo;
            copied.InputTEHH.Id = ap.InputTEHH.Id;
            copied.InputTEHH.TehaiNo = ap.InputTEHH.TehaiNo;
            // HachubiIntDate and NokiIntDate go back into the plain Hachubi and Noki members.
            copied.InputTEHH.Hachubi = ap.InputTEHH.HachubiIntDate;
            copied.InputTEHH.Noki = ap.InputTEHH.NokiIntDate;
            copied.InputTEHH.SeihinCode = ap.InputTEHH.SeihinCode;
            copied.InputTEHH.SeihinMei = ap.InputTEHH.SeihinMei;
            copied.InputTEHH.SyohinMei2 = ap.InputTEHH.SeihinMei2;
            copied.InputTEHH.SuryoKeta = ap.InputTEHH.SuryoKetaEnum;
            copied.InputTEHH.Seisakusu = ap.InputTEHH.Seisakusu;
            copied.InputTEHH.Tani = ap.InputTEHH.Tani;
            copied.InputTEHH.SeisakuRuikei = ap.InputTEHH.SeisakuRuikei;
            copied.InputTEHH.BumonCode = ap.InputTEHH.BumonCode;
            copied.InputTEHH.BumonMei = ap.InputTEHH.BumonMei;
            copied.InputTEHH.BumonSoko = ap.InputTEHH.BumonSoko;
            copied.InputTEHH.TantosyaCode = ap.InputTEHH.TantosyaCode;
            copied.InputTEHH.TantosyaMei = ap.InputTEHH.TantosyaMei;
            copied.InputTEHH.ProCode = ap.InputTEHH.ProCode;
            copied.InputTEHH.ProMei = ap.InputTEHH.ProMei;
            copied.InputTEHH.SokoCode = ap.InputTEHH.SokoCode;
            copied.InputTEHH.TorokuUser = ap.InputTEHH.TorokuUser;
            copied.InputTEHH.TorokuProgram = ap.InputTEHH.TorokuProgram;
            copied.InputTEHH.Torokubi = ap.InputTEHH.Torokubi;
            copied.InputTEHH.KosinUser = ap.InputTEHH.KosinUser;
            copied.InputTEHH.KosinProgram = ap.InputTEHH.KosinProgram;
            copied.InputTEHH.Kosinbi = ap.InputTEHH.Kosinbi;
            copied.InputTEHH.YobiShort1 = ap.InputTEHH.YobiShort1;
            copied.InputTEHH.YobiDecimal1 = ap.InputTEHH.YobiDecimal1;
            copied.InputTEHH.YobiString1 = ap.InputTEHH.YobiString1;
            copied.InputTEHH.YobiString2 = ap.InputTEHH.YobiString2;
            copied.InputTEHH.YobiString3 = ap.InputTEHH.YobiString3;
            //TEHD
            ap.InputTEHDList.ForEach(delegate(BEInputTEHD Tehd)
            {
                // The target line type is fully qualified because its name matches the unqualified
                // BEInputTEHD used as the source. The new lines are appended, without clearing, to
                // copied.InputTEHDList, and ap.InputTEHDList must be non-null for ForEach to run.
                TORMETO.Pelrinix.BusinessEntity.BEInputTEHD s = new TORMETO.Pelrinix.BusinessEntity.BEInputTEHD();
                s.HachuId = Tehd.HachuId;
                s.TehaiEdaban = Tehd.TehaiEdaban;
                s.ChumonNo = Tehd.ChumonNo;
                // NokiIntDate goes back to Noki, mirroring the forward copy.
                s.Noki = Tehd.NokiIntDate;
                s.SyohinCode = Tehd.SyohinCode;
                s.SyohinMei = Tehd.SyohinMei;
                s.SyohinMei2 = Tehd.SyohinMei2;
                s.ZeiKubun = Tehd.ZeiKubunEnum;
                s.ZeikomiKubun = Tehd.ZeikomiKubunEnum;
                s.ZeiRitsu = Tehd.ZeiRitsu;
                s.TankaKeta = Tehd.TankaKetaEnum;
                s.SuryoKeta = Tehd.SuryoKetaEnum;
                s.IrisuKeta = Tehd.IrisuKetaEnum;
                s.HakosuKeta = Tehd.HakosuKetaEnum;
                s.SokoCode = Tehd.SokoCode;
                s.Irisu = Tehd.Irisu;
                s.Tani = Tehd.Tani;
                s.Hitsuyosu = Tehd.Hitsuyosu;
                s.Suryo = Tehd.Suryo;
                s.KoseiSuryo = Tehd.KoseiSuryo;
                s.Tanka = Tehd.Tanka;
                s.HachusakiCode = Tehd.HachusakiCode;
                s.AitesakiId = Tehd.AitesakiId;
                s.HachusakiMei1 = Tehd.HachusakiMei1;
                s.HachusakiMei2 = Tehd.HachusakiMei2;
                s.Jyusyo1 = Tehd.Jyusyo1;
                s.Jyusyo2 = Tehd.Jyusyo2;
                s.YubinBango = Tehd.YubinBango;
                s.TelNo = Tehd.TelNo;
                s.FAXNo = Tehd.FAXNo;
                s.Keisyo = Tehd.Keisyo;
                s.MailAddress = Tehd.MailAddress;
                s.HojinBango = Tehd.HachusakiHojinBango;
                s.SpotAitesakiId = Tehd.SpotAitesakiId;
                s.SenpoTantosyaId = Tehd.SenpoTantosyaId;
                s.SenpoTantosyaMei = Tehd.SenpoTantosyaMei;
                // NyukazumiFlagEnum goes back into the plain-named flag.
                s.NyukazumiFlag = Tehd.NyukazumiFlagEnum;
                s.NyukaRuikei = Tehd.NyukaRuikei;
                s.YobiShort1 = Tehd.YobiShort1;
                s.YobiShort2 = Tehd.YobiShort2;
                s.YobiShort3 = Tehd.YobiShort3;
                s.YobiInt1 = Tehd.YobiInt1;
                s.YobiInt2 = Tehd.YobiInt2;
                s.YobiInt3 = Tehd.YobiInt3;
                s.YobiDecimal1 = Tehd.YobiDecimal1;
                s.YobiDecimal2 = Tehd.YobiDecimal2;
                s.YobiDecimal3 = Tehd.YobiDecimal3;
                s.YobiString1 = Tehd.YobiString1;
                s.YobiString2 = Tehd.YobiString2;
                s.YobiString3 = Tehd.YobiString3;
                s.Kosinbi = Tehd.Kosinbi;
                copied.InputTEHDList.Add(s);
            });
            //バージョンの更新
            copied.BEVersion = ap.BEVersion;

            // The version was carried over from ap just above, so an entity produced by
            // CopyToAPEntity comes back as 300, unlike the forward copy, which always writes 300.
            return copied;
        }

        /// <summary>
        /// エンティティの各種エンティティを変換します。
        /// </summary>
        /// <param name="query">クエリ文字列群</param>
        /// <returns>NameValueCollectionから構築したインスタンス</returns>
        protected override BEInputCondition CreateCondition(NameValueCollection query)
        {
            // Only four query keys are read here: Id, Hachubi, TehaiNo and SeihinCode. Each one is
            // parsed only when the key is present, and a value that parses to "nothing" leaves the
            // field as the base copy set it.
            BEInputCondition condition = base.CreateCondition(query);

            //ID
            if (query["Id"] != null)
            {
                // A non-positive id is ignored. For example, Id=0 or Id=-3 leaves condition.Id
                // unchanged.
                int id = PelrinixAccessorCore.GetInt(query, "Id","手配ヘッダーID");
                if (id > 0)
                {
                    condition.Id = id;
                }
            }
            //発注日
            if (query["Hachubi"] != null)
            {
                // The order date goes into the generic DenpyoHizuke field, and IntDate.Empty
                // counts as no value.
                IntDate date = PelrinixAccessorCore.GetIntDate(query, "Hachubi","発注日");
                if (date != IntDate.Empty)
                {
                    condition.DenpyoHizuke = date;
                }
            }
            //手配No
            if (query["TehaiNo"] != null)
            {
                // TehaiNo is mapped onto the generic DenpyoNo; as with Id, zero or negative
                // numbers are dropped.
                int denpyoNo = PelrinixAccessorCore.GetInt(query, "TehaiNo","手配No");
                if (denpyoNo > 0)
                {
                    condition.DenpyoNo = denpyoNo;
                }
            }
            //製品コード
            if (query["SeihinCode"] != null)
            {
                // SeihinCode filters the SyohinCode field. A null or empty string from GetString,
                // for example from "SeihinCode=", adds no filter.
                string syohinCode = PelrinixAccessorCore.GetString(query, "SeihinCode");
                if (!string.IsNullOrEmpty(syohinCode))
                {
                    condition.SyohinCode = syohinCode;
                }
            }

            // Whatever the base condition or the query held, the order type and direction are
            // forced to None and true on every call.
            condition.OrderType = BEInputCondition.SearchOrderType.None;
            condition.Direction = true;

            return condition;
        }

        /// <summary>
        /// ApiのConditionの値をKonryoのConditionにコピーします。
        /// </summary>
        /// <param name="be"></param>
        /// <param name="ap"></param>
        /// <returns></returns>
        protected override BEInputCondition CopyToPelrinixCondition(BEInputCondition be, BEInputTEHCondition ap)
        {
            // Each filter is copied only when its operator is not None. The single value, the
            // collection and the operator are always copied as one group, so a filter's operator
            // never comes without its operand fields.
            BEInputCondition copied = base.CopyToPelrinixCondition(be, ap);

            // 単数値  
            if (ap.IdCondition.Operator != WhereQueryOperator.None)
            {
                copied.Id = ap.IdCondition.Single;
                copied.IdCollection = ap.IdCondition.Collection;
                copied.IdOperator = ap.IdCondition.Operator;
            }
            if (ap.HachubiCondition.Operator != WhereQueryOperator.None)
            {
                copied.DenpyoHizuke = ap.HachubiCondition.Single;
                copied.DenpyoHizukeCollection = ap.HachubiCondition.Collection;
                copied.DenpyoHizukeOperator = ap.HachubiCondition.Operator;
            }
            if (ap.NokiCondition.Operator != WhereQueryOperator.None)
            {
                // The delivery-date filter uses the condition's second date slot, DenpyoHizuke2,
                // while the order date takes the first slot above.
                copied.DenpyoHizuke2 = ap.NokiCondition.Single;
                copied.DenpyoHizuke2Collection = ap.NokiCondition.Collection;
                copied.DenpyoHizuke2Operator = ap.NokiCondition.Operator;
            }
            if (ap.TehaiNoCondition.Operator != WhereQueryOperator.None)
            {
                copied.DenpyoNo = ap.TehaiNoCondition.Single;
                copied.DenpyoNoCollection = ap.TehaiNoCondition.Collection;
                copied.DenpyoNoOperator = ap.TehaiNoCondition.Operator;
            }
            if (ap.SeihinCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.SyohinCode = ap.SeihinCodeCondition.Single;
                copied.SyohinCodeCollection = ap.SeihinCodeCondition.Collection;
                copied.SyohinCodeOperator = ap.SeihinCodeCondition.Operator;
            }
            // The name filters (SeihinMei, SeihinMei2 and ProMei below) have no operator. Any
            // non-empty string is copied, and an empty one keeps the base value.
            if (!string.IsNullOrEmpty(ap.SeihinMei))
            {
                copied.SyohinMei = ap.SeihinMei;
            }
            if (!string.IsNullOrEmpty(ap.SeihinMei2))
            {
                copied.SyohinMei2 = ap.SeihinMei2;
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
            if (ap.ProCodeCondition.Operator != WhereQueryOperator.None)
            {
                copied.ProCode = ap.ProCodeCondition.Single;
                copied.ProCodeCollection = ap.ProCodeCondition.Collection;
                copied.ProCodeOperator = ap.ProCodeCondition.Operator;
            }
            if (!string.IsNullOrEmpty(ap.ProMei))
            {
                copied.ProMei = ap.ProMei;
            }
            if (ap.SeihinSokoCodeCondition.Operator != WhereQueryOperator.None)
            {
                // The condition's SeihinSokoCode filter lands in the generic SokoCode fields.
                copied.SokoCode = ap.SeihinSokoCodeCondition.Single;
                copied.SokoCodeCollection = ap.SeihinSokoCodeCondition.Collection;
                copied.SokoCodeOperator = ap.SeihinSokoCodeCondition.Operator;
            }
            // The updating user has only a value and an operator, with no collection. It is mapped
            // onto NyuryokuUser, just as Kosinbi maps onto NyuryokuHizuke below.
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

            // 退避領域
            copied.OrderType = ap.OrderTypeEnum;
            // OrderType is always taken from the caller, but Direction is copied only when the
            // order is None. With any other order type, Direction keeps the value from the base
            // copy.
            if (copied.OrderType == BEInputCondition.SearchOrderType.None)
            {
                copied.Direction = ap.Direction;
            }

            return copied;
        }

        /// <summary>
        /// 手配をロックします。
        /// </summary>
        /// <param name="targetList">ロック対象</param>
        /// <param name="query">クエリ文字列群</param>
        /// <returns>結果</returns>
        protected override IntegratedResult LockCore(List<BEInputTEHAPI> targetList,
                                                          NameValueCollection query)
        {
            // The existence-check flag is read from the query by the base helper and then passed
            // straight to the proxy's lock call.
            bool existCheck = GetExistCheck(query);

            #region [ClientProxy通信] 手配ロックAPI

            // All targets are locked in a single batch call. The result carries both the lock
            // entries and the locked entities.
            BILockResult<BEInputTEHAPI> rslt = CPS3500Factory.Create().BatchLockIntegration(this.CallerId
                                                                                    , targetList
                                                                                    , existCheck);

            #endregion [ClientProxy通信] 手配ロックAPI

            // The reply container is filled only on success. It receives the lock entries as they
            // are and the entities converted to BEInputTEH through CopyToAPEntity, so each entity
            // carries BEVersion 300.
            BILockInputTEHResult ap = new BILockInputTEHResult();
            if (rslt.Status == BusinessStatus.Success)
            {
                ap.ArrayOfBELock.AddRange(rslt.BELockList);
                ap.ArrayOfBEInputTEH.AddRange(CopyToAPEntity(rslt.EntityList));
            }

            IntegratedResult result = new IntegratedResult();
            // On success, the business value is the XML form of the reply container. On failure,
            // no XML is produced and the result takes its state from the proxy result through
            // FromBusinessResult.
            if (rslt.Status == BusinessStatus.Success)
            {
                result.BusinessValue = IntegrationHelper.SerializeToXml(ap);
            }
            else
            {
                result.FromBusinessResult(rslt);
            }
            // The caller always gets a non-null IntegratedResult, whether the lock succeeded or
            // failed.
            return result;
        }
    }
}
