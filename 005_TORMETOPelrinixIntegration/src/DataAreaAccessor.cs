/*
 * Receives remote data-area requests (create, modify, erase, list, conditional list, calculated
 * output and named verbs) and passes each one to a handler chosen by the request path. Every
 * request method takes the same route: it extracts the path from the uri, parses the query part
 * into a NameValueCollection where the operation uses one, and asks CreateIntegratePelrinix for a
 * new PelrinixAccessorCore for that path. It then returns that handler's IntegratedResult
 * unchanged. The only state shared between calls is the inherited CallerId, which goes to every
 * handler and to the cache proxy. SynchronizeAllCaches works differently: it calls a client proxy
 * first and may fall back to the base implementation. No code in this class reads the
 * UriParameterSupport attributes, and the switch accepts more paths than the attributes name.
 */
using System;
using System.Collections.Specialized;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.IO;
using System.Security.Principal;
using System.Security.Cryptography;

using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 建設コンクラウド用連携用Appサーバー側データ窓口クラス。
    /// リモート通信層クラスの実装。
    /// </summary>
    public class DataAreaAccessor : RemoteDataAreaAccessorBase
    {
        /// <summary>
        /// リモート通信層クラスの作成機能の実装。
        /// </summary>
		[UriParameterSupport("MasterSms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterTms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterYms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterRms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterXms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputMIT", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputJUC", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputSYK", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputNKN", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputHAC", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputNYK", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputSKN", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputURI", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputFRI", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputTEH", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputKNS", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterSoko", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterBumon", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterTantosya", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterShimebi", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterProject", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterTokuisakiKubun", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterShiresakiKubun", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterSyohinKubun", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterSet", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterTekiyo", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterPart", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterLot", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
        public override IntegratedResult CreateCore(string uri, string entity)
        {
            // The path part of the uri selects the handler; a path not listed in
            // CreateIntegratePelrinix still reaches the default handler.
            string path = RemoteDataAreaAccessorBase.ParsePath(uri);
            // The parsed query values go to Create next to the entity string, so per-request
            // options travel as name/value pairs. This method never reads the entity text itself.
            NameValueCollection ap = RemoteDataAreaAccessorBase.ParseQuery(uri);
            // A new handler is built for this one call and then dropped, so no handler state
            // carries over between requests. Nothing here catches exceptions, so anything thrown
            // while resolving the path or inside Create reaches the caller directly.
            return this.CreateIntegratePelrinix(path).Create(entity, ap);
        }

        /// <summary>
        /// リモート通信層クラスの削除機能の実装。
        /// </summary>
		[UriParameterSupport("MasterSms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterTms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterYms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterRms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterXms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputMIT", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputJUC", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputSYK", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputNKN", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputHAC", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputNYK", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputSKN", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputURI", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputFRI", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputTEH", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputKNS", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterSoko", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterBumon", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterTantosya", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterShimebi", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterProject", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterTokuisakiKubun", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterShiresakiKubun", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterSyohinKubun", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterSet", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterTekiyo", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterPart", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterLot", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
        public override IntegratedResult EraseCore(string uri, string entity)
        {
            // Resolution works as in CreateCore. The attributes above name the same 28 paths with
            // the same Element and TransactionScope options as CreateCore and ModifyCore.
            string path = RemoteDataAreaAccessorBase.ParsePath(uri);
            // Erase receives both the entity body and the query values, so a delete is described
            // by the request body as well as by the uri.
            NameValueCollection ap = RemoteDataAreaAccessorBase.ParseQuery(uri);
            // The handler's Erase result is returned without any check or conversion.
            return this.CreateIntegratePelrinix(path).Erase(entity, ap);
        }

        /// <summary>
        /// リモート通信層クラスの一覧取得機能の実装。
        /// </summary>
		[UriParameterSupport("MasterSms", Pagination = true)]
		[UriParameterSupport("MasterTms", Pagination = true)]
		[UriParameterSupport("MasterYms", Pagination = true)]
		[UriParameterSupport("MasterRms", Pagination = true)]
		[UriParameterSupport("MasterXms", Pagination = true)]
		[UriParameterSupport("MasterProject", Pagination = true)]
		[UriParameterSupport("MasterLot", Pagination = true)]
        public override IntegratedResult FindCore(string uri)
        {
            // Find takes no entity, so only the parsed query values shape the listing. Pagination
            // is named in the attributes for exactly seven paths: MasterSms, MasterTms, MasterYms,
            // MasterRms, MasterXms, MasterProject and MasterLot. Other paths still go through the
            // same switch.
            string path = RemoteDataAreaAccessorBase.ParsePath(uri);
            NameValueCollection ap = RemoteDataAreaAccessorBase.ParseQuery(uri);
            // The handler's Find result is returned unchanged. An empty query still produces a
            // collection object here, and that object is what gets passed on.
            return this.CreateIntegratePelrinix(path).Find(ap);
        }
        
        /// <summary>
        /// 検索条件付き一覧取得機能の実装。
        /// </summary>
		[UriParameterSupport("MasterSms", Pagination = true)]
		[UriParameterSupport("MasterTms", Pagination = true)]
		[UriParameterSupport("MasterYms", Pagination = true)]
		[UriParameterSupport("MasterRms", Pagination = true)]
		[UriParameterSupport("MasterXms", Pagination = true)]
		[UriParameterSupport("MasterProject", Pagination = true)]
		[UriParameterSupport("MasterLot", Pagination = true)]
        public override IntegratedResult FindByConditionCore(string uri, string condition)
        {
            // Unlike FindCore, this method never parses the query part of the uri. Any query
            // values are therefore ignored, and the condition string is the only filter the
            // handler receives.
            string path = RemoteDataAreaAccessorBase.ParsePath(uri);
            // The condition is passed through as an opaque string. This method does not parse or
            // check it, so an empty or malformed condition reaches FindByCondition as is.
            return this.CreateIntegratePelrinix(path).FindByCondition(condition);
        }
        
        /// <summary>
        /// リモート通信層クラスの修正機能の実装。
        /// </summary>
		[UriParameterSupport("MasterSms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterTms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterYms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterRms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterXms", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputMIT", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputJUC", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputSYK", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputNKN", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputHAC", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputNYK", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputSKN", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputURI", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputFRI", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputTEH", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("InputKNS", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterSoko", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterBumon", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterTantosya", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterShimebi", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterProject", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterTokuisakiKubun", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterShiresakiKubun", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterSyohinKubun", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterSet", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterTekiyo", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterPart", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
		[UriParameterSupport("MasterLot", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
        public override IntegratedResult ModifyCore(string uri, string entity)
        {
            // Modify follows the Create pattern exactly: the same path resolution, the same query
            // parsing, and the entity passed through unread.
            string path = RemoteDataAreaAccessorBase.ParsePath(uri);
            NameValueCollection ap = RemoteDataAreaAccessorBase.ParseQuery(uri);
            // The handler's Modify result is returned as is. Any exception from the handler
            // propagates to the caller.
            return this.CreateIntegratePelrinix(path).Modify(entity, ap);
        }

        /// <summary>
        /// 全マスタキャッシュの更新機能の実装。
        /// </summary>
        public override IntegratedResult SynchronizeAllCaches(string condition)
        {
            // The factory creates a new proxy on every call, and no field keeps it afterwards. The
            // proxy receives only the caller id; the condition argument never reaches it.
            var proxy = TORMETO.Pelrinix.ClientProxy.CPPelrinixDataAreaFactory.Create();
            // This remote call always runs before the status check. On the fallback path below,
            // the proxy call has therefore already happened when the base method runs.
            var result = proxy.SynchronizeAllCaches(this.CallerId);
            // Only a non-null result whose Status equals SuccessAndNonProcess ends the method
            // here. A null result, or any other status value, takes the else branch and the
            // proxy's result is thrown away. If the proxy throws, the exception propagates and the
            // fallback never runs.
            if (result != null && result.Status == TORMETO.BaseFramework.BusinessStatus.SuccessAndNonProcess)
            {
                // FromBusinessResult copies the proxy's BusinessResult into a new
                // IntegratedResult, so the value returned has the type the remote interface
                // expects.
                IntegratedResult iResult = new IntegratedResult();
                iResult.FromBusinessResult(result);
                return iResult;
            }
            else
            {
                // The base implementation receives the original condition, which this method
                // otherwise never uses.
                return base.SynchronizeAllCaches(condition);
            }
        }

        /// <summary>
        /// 建設コンクラウド 各種表計算処理/印刷処理
        /// </summary>
        [UriParameterSupport("ZaikosuNoSyokai")]
        [UriParameterSupport("ZaikoSyukeiHyo")]
        [UriParameterSupport("FurikomiIchiranHyo")]
        [UriParameterSupport("SeikyuIchiranHyo")]
        [UriParameterSupport("SeisanIchiranHyo")]
        [UriParameterSupport("UrikakeZandakaHyo")]
        [UriParameterSupport("KaikakeZandakaHyo")]
        public override IntegratedResult CalculateOutputCore(string uri, string behavior, string condition)
        {
            // Only the path is extracted, so query values on the uri are ignored here. Behavior
            // and condition pass through as plain strings. The attributes name seven report paths;
            // ZaikoIchiranHyo has a case in the switch but no attribute on this method.
            String path = RemoteDataAreaAccessorBase.ParsePath(uri);

            // Whatever CalculateOutput returns is returned unchanged. An unmatched path still gets
            // a handler, through the default case.
            return this.CreateIntegratePelrinix(path).CalculateOutput(behavior, condition);
        }

        /// <summary>
        /// 建設コンクラウド 倉庫群共通処理
        /// </summary>
        [UriParameterSupport("NyukinKeshikomi", TransactionScope = "Individual, Whole, Unspecified")]
        [UriParameterSupport("ShiharaiKeshikomi", TransactionScope = "Individual, Whole, Unspecified")]
        [UriParameterSupport("SlipApprove", TransactionScope = "Individual, Whole, Unspecified")]
        [UriParameterSupport("ZaikoNoShimekiri")]
        [UriParameterSupport("ZaikoKikanNoSyukei")]
        [UriParameterSupport("SeikyuRirekiNoSakujo")]
        [UriParameterSupport("SeisanRirekiNoSakujo")]
        [UriParameterSupport("Seikyusyo")]
        [UriParameterSupport("ShiharaiMeisaisyo")]
        [UriParameterSupport("DenpyoNo")]
        [UriParameterSupport("MasterTekiyo")]
        [UriParameterSupport("MasterTekiyo", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterShimebi")]
        [UriParameterSupport("MasterShimebi", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterSoko")]
        [UriParameterSupport("MasterSoko", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterTokuisakiKubun")]
        [UriParameterSupport("MasterTokuisakiKubun", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterShiresakiKubun")]
        [UriParameterSupport("MasterShiresakiKubun", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterSyohinKubun")]
        [UriParameterSupport("MasterSyohinKubun", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterSms")]
        [UriParameterSupport("MasterSms", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterTms")]
        [UriParameterSupport("MasterTms", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterYms")]
        [UriParameterSupport("MasterYms", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterRms")]
        [UriParameterSupport("MasterRms", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterXms")]
        [UriParameterSupport("MasterXms", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterBumon")]
        [UriParameterSupport("MasterBumon", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterTantosya")]
        [UriParameterSupport("MasterTantosya", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterProject")]
        [UriParameterSupport("MasterProject", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterSet")]
        [UriParameterSupport("MasterSet", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterPart")]
        [UriParameterSupport("MasterPart", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("MasterLot")]
        [UriParameterSupport("MasterLot", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("InputMIT")]
        [UriParameterSupport("InputMIT", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("InputMIT", Verb = "FusenUpdate", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
        [UriParameterSupport("InputJUC")]
        [UriParameterSupport("InputJUC", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("InputJUC", Verb = "FusenUpdate", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
        [UriParameterSupport("InputSYK")]
        [UriParameterSupport("InputSYK", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("InputSYK", Verb = "FusenUpdate", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
        [UriParameterSupport("InputNKN")]
        [UriParameterSupport("InputNKN", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("InputNKN", Verb = "FusenUpdate", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
        [UriParameterSupport("InputHAC")]
        [UriParameterSupport("InputHAC", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("InputHAC", Verb = "FusenUpdate", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
        [UriParameterSupport("InputNYK")]
        [UriParameterSupport("InputNYK", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("InputNYK", Verb = "FusenUpdate", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
        [UriParameterSupport("InputSKN")]
        [UriParameterSupport("InputSKN", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("InputSKN", Verb = "FusenUpdate", Element = "Single, Array, Auto", TransactionScope = "Individual, Whole, Unspecified")]
        [UriParameterSupport("InputURI")]
        [UriParameterSupport("InputURI", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("InputFRI")]
        [UriParameterSupport("InputFRI", Verb = "Lock", Element = "Single, Array, Auto")]
        [UriParameterSupport("InputTEH")]
        [UriParameterSupport("InputTEH", Verb = "Lock", Element = "Single, Array, Auto")]
		[UriParameterSupport("InputKNS")]
		[UriParameterSupport("InputKNS", Verb = "Lock", Element = "Single, Array, Auto")]
		public override IntegratedResult InvokeCore(string verb, string uri, string condition)
        {
            // The attributes above name Lock for every Master and Input path they list.
            // FusenUpdate appears only for InputMIT, InputJUC, InputSYK, InputNKN, InputHAC,
            // InputNYK and InputSKN. NyukinKeshikomi, ShiharaiKeshikomi and SlipApprove carry a
            // TransactionScope.
            string path = RemoteDataAreaAccessorBase.ParsePath(uri);
            // The query values are parsed here and passed along; the condition string stays
            // separate and is not merged with them.
            NameValueCollection ap = RemoteDataAreaAccessorBase.ParseQuery(uri);
            // This method does not check the verb string. Whatever the client sends goes to the
            // handler's InvokeVerb, where each verb is mapped to an action.
            return this.CreateIntegratePelrinix(path).InvokeVerb(verb, condition, ap);
        }

        /// <summary>
        /// リモート通信層クラスの作成
        /// </summary>
        /// <param name="path">クライアントから指定されたパス</param>
        /// <returns></returns>
        private PelrinixAccessorCore CreateIntegratePelrinix(String path)
        {
            // Each case below assigns exactly one new handler and then breaks. No case falls
            // through into the next, so the order of the cases does not change the result.
            PelrinixAccessorCore iPelrinix = null;
            // Matching uses the upper-cased path, so "masterSms" and "MASTERSMS" both select
            // IntegrateSms. The handler receives the path in its original case, not the
            // upper-cased copy. A null path throws NullReferenceException at this point, before
            // any case is tried.
            switch (path.ToUpper())
            {
                // KIHONJOHO, BANKACCOUNT, BANK, BANKBRANCH and AREAUSER have handlers here, but no
                // UriParameterSupport attribute in this class names them.
                case "KIHONJOHO":
                    iPelrinix = new IntegrateKihonJoho(path, this.CallerId);
                    break;
                // The five Master*MS paths each map to the handler named after their three-letter
                // suffix, for example MASTERTMS to IntegrateTms.
                case "MASTERSMS":
                    iPelrinix = new IntegrateSms(path, this.CallerId);
                    break;
                case "MASTERTMS":
                    iPelrinix = new IntegrateTms(path, this.CallerId);
                    break;
                case "MASTERYMS":
                    iPelrinix = new IntegrateYms(path, this.CallerId);
                    break;
                case "MASTERRMS":
                    iPelrinix = new IntegrateRms(path, this.CallerId);
                    break;
                case "MASTERXMS":
                    iPelrinix = new IntegrateXms(path, this.CallerId);
                    break;
                // Each label must match the whole string, so "BANKBRANCH" selects
                // IntegrateBankBranch and never IntegrateBank, even though it starts with BANK.
                case "BANKACCOUNT":
                    iPelrinix = new IntegrateBankAccount(path, this.CallerId);
                    break;
                case "BANK":
                    iPelrinix = new IntegrateBank(path, this.CallerId);
                    break;
                case "BANKBRANCH":
                    iPelrinix = new IntegrateBankBranch(path, this.CallerId);
                    break;
                // Each INPUT path maps to a handler named after its suffix. The cases are listed
                // in a different order from the attributes, which has no effect on the result.
                case "INPUTMIT":
                    iPelrinix = new IntegrateMit(path, this.CallerId);
                    break;
                case "INPUTJUC":
                    iPelrinix = new IntegrateJuc(path, this.CallerId);
                    break;
                case "INPUTSYK":
                    iPelrinix = new IntegrateSyk(path, this.CallerId);
                    break;
                case "INPUTNKN":
                    iPelrinix = new IntegrateNkn(path, this.CallerId);
                    break;
                case "INPUTURI":
                    iPelrinix = new IntegrateUri(path, this.CallerId);
                    break;
                case "INPUTHAC":
                    iPelrinix = new IntegrateHac(path, this.CallerId);
                    break;
                case "INPUTNYK":
                    iPelrinix = new IntegrateNyk(path, this.CallerId);
                    break;
                case "INPUTSKN":
                    iPelrinix = new IntegrateSkn(path, this.CallerId);
                    break;
                case "INPUTFRI":
                    iPelrinix = new IntegrateFri(path, this.CallerId);
                    break;
                // MASTERSOKO is one of the master paths that the attributes name for Create,
                // Modify, Erase and Lock, but not for Pagination.
                case "MASTERSOKO":
                    iPelrinix = new IntegrateSoko(path, this.CallerId);
                    break;
                // Several handler class names differ from their paths: MASTERBUMON maps to
                // IntegrateEmsb, MASTERTANTOSYA to IntegrateEmst, MASTERSHIMEBI to IntegrateSmb
                // and MASTERPROJECT to IntegratePjms. Searching for the path name will not find
                // these types.
                case "MASTERBUMON":
                    iPelrinix = new IntegrateEmsb(path, this.CallerId);
                    break;
                case "MASTERTANTOSYA":
                    iPelrinix = new IntegrateEmst(path, this.CallerId);
                    break;
                case "MASTERSHIMEBI":
                    iPelrinix = new IntegrateSmb(path, this.CallerId);
                    break;
                case "MASTERPROJECT":
                    iPelrinix = new IntegratePjms(path, this.CallerId);
                    break;
                // The three Kubun masters map to IntegrateTkbn, IntegrateRkbn and IntegrateSkbn.
                // The letter before kbn comes from the path word: Tokuisaki, Shiresaki, Syohin.
                case "MASTERTOKUISAKIKUBUN":
                    iPelrinix = new IntegrateTkbn(path, this.CallerId);
                    break;
                case "MASTERSHIRESAKIKUBUN":
                    iPelrinix = new IntegrateRkbn(path, this.CallerId);
                    break;
                case "MASTERSYOHINKUBUN":
                    iPelrinix = new IntegrateSkbn(path, this.CallerId);
                    break;
                case "MASTERSET":
                    iPelrinix = new IntegrateSet(path, this.CallerId);
                    break;
                // MASTERTEKIYO maps to a class spelled IntegrateTeikyo, with the letters in a
                // different order from the path. Keep this in mind when searching for the handler.
                case "MASTERTEKIYO":
                    iPelrinix = new IntegrateTeikyo(path, this.CallerId);
                    break;
                case "AREAUSER":
                    iPelrinix = new IntegrateAreaUser(path, this.CallerId);
                    break;
                // MASTERPART is named in the Create, Modify, Erase and InvokeCore attributes, but
                // not for Pagination in the list methods.
                case "MASTERPART":
                    iPelrinix = new IntegratePart(path, this.CallerId);
                    break;
                // MASTERTOKUISAKITANKA maps to IntegratePmst, MASTERSHIRESAKITANKA to
                // IntegratePmsr and MASTERKIKANTANKA to IntegrateKikanTanka. Further unit-price
                // variants follow later in the switch.
                case "MASTERTOKUISAKITANKA":
                    iPelrinix = new IntegratePmst(path, this.CallerId);
                    break;
                case "MASTERSHIRESAKITANKA":
                    iPelrinix = new IntegratePmsr(path, this.CallerId);
                    break;
                case "MASTERKIKANTANKA":
                    iPelrinix = new IntegrateKikanTanka(path, this.CallerId);
                    break;

                // The same switch serves every request method, so this handler is built for
                // whichever method names the path. CalculateOutputCore carries the only attribute
                // that names ZaikosuNoSyokai.
                case "ZAIKOSUNOSYOKAI":
                    iPelrinix = new IntegrateZaikosuNoSyokai(path, this.CallerId);
                    break;

                // NYUKINKESHIKOMI, SHIHARAIKESHIKOMI and SLIPAPPROVE are named only on InvokeCore,
                // and each has a TransactionScope option there.
                case "NYUKINKESHIKOMI":
                    iPelrinix = new IntegrateNyukinKeshikomi(path, this.CallerId);
                    break;

                case "SHIHARAIKESHIKOMI":
                    iPelrinix = new IntegrateShiharaiKeshikomi(path, this.CallerId);
                    break;

                case "SLIPAPPROVE":
                    iPelrinix = new IntegrateSlipApprove(path, this.CallerId);
                    break;

                // MASTERTOKUISAKIKIKANTANKA must match as a whole string; being longer than
                // MASTERKIKANTANKA does not let it be mistaken for that path.
                case "MASTERTOKUISAKIKIKANTANKA":
                    iPelrinix = new IntegrateTokuisakiKikanTanka(path, this.CallerId);
                    break;

                // No attribute in this class names HOLIDAYCALENDAR, but requests for it still get
                // a dedicated handler here.
                case "HOLIDAYCALENDAR":
                    iPelrinix = new IntegrateHolidayCalendar(path, this.CallerId);
                    break;

                // ZAIKONOSHIMEKIRI and ZAIKOKIKANNOSYUKEI appear only in InvokeCore's attributes,
                // with no option values.
                case "ZAIKONOSHIMEKIRI":
                    iPelrinix = new IntegrateZaikoNoShimekiri(path, this.CallerId);
                    break;

                case "ZAIKOKIKANNOSYUKEI":
                    iPelrinix = new IntegrateZaikoKikanNoSyukei(path, this.CallerId);
                    break;

                // Together with FURIKOMI, SEIKYU, SEISAN, URIKAKE and KAIKAKE below, this makes up
                // the report paths that CalculateOutputCore's attributes name.
                case "ZAIKOSYUKEIHYO":
                    iPelrinix = new IntegrateZaikoSyukeiHyo(path, this.CallerId);
                    break;

                // ZAIKOICHIRANHYO has a handler here but does not appear in CalculateOutputCore's
                // attribute list, unlike the neighbouring report paths.
                case "ZAIKOICHIRANHYO":
                    iPelrinix = new IntegrateZaikoIchiranHyo(path, this.CallerId);
                    break;

                case "FURIKOMIICHIRANHYO":
                    iPelrinix = new IntegrateFurikomiIchiranHyo(path, this.CallerId);
                    break;

                case "SEIKYUICHIRANHYO":
                    iPelrinix = new IntegrateSeikyuIchiranHyo(path, this.CallerId);
                    break;

                case "SEISANICHIRANHYO":
                    iPelrinix = new IntegrateSeisanIchiranHyo(path, this.CallerId);
                    break;

                case "URIKAKEZANDAKAHYO":
                    iPelrinix = new IntegrateUrikakeZandakaHyo(path, this.CallerId);
                    break;

                case "KAIKAKEZANDAKAHYO":
                    iPelrinix = new IntegrateKaikakeZandakaHyo(path, this.CallerId);
                    break;

                // No attribute in this class names MASTERCMS or MASTERFMS; they are reachable only
                // through this switch.
                case "MASTERCMS":
                    iPelrinix = new IntegrateCms(path, this.CallerId);
                    break;

                case "MASTERFMS":
                    iPelrinix = new IntegrateFms(path, this.CallerId);
                    break;

                // Four quantity-based unit-price paths follow. Each one is a separate full string,
                // so the labels cannot overlap.
                case "MASTERSURYOTANKA":
                    iPelrinix = new IntegrateSuryoTanka(path, this.CallerId);
                    break;

                case "MASTERTOKUISAKISURYOTANKA":
                    iPelrinix = new IntegrateTokuisakiSuryoTanka(path, this.CallerId);
                    break;

                case "MASTERSURYOKIKANTANKA":
                    iPelrinix = new IntegrateSuryoKikanTanka(path, this.CallerId);
                    break;

                case "MASTERTOKUISAKISURYOKIKANTANKA":
                    iPelrinix = new IntegrateTokuisakiSuryoKikanTanka(path, this.CallerId);
                    break;

                // In InvokeCore's attributes, INPUTTEH has Lock but not FusenUpdate, like
                // INPUTURI, INPUTFRI and INPUTKNS.
                case "INPUTTEH":
                    iPelrinix = new IntegrateTeh(path, this.CallerId);
                    break;

				// INPUTKNS maps to IntegrateKns and belongs to the same set of 28 paths named on
				// Create, Modify and Erase.
				case "INPUTKNS":
					iPelrinix = new IntegrateKns(path, this.CallerId);
					break;
                // TEKIYORIREKI, BIKORIREKI and TORIHIKIJISSEKI have handlers but no attribute in
                // this class.
                case "TEKIYORIREKI":
                    iPelrinix = new IntegrateTekiyoRireki(path, this.CallerId);
                    break;
                case "BIKORIREKI":
                    iPelrinix = new IntegrateBikoRireki(path, this.CallerId);
                    break;
                case "TORIHIKIJISSEKI":
                    iPelrinix = new IntegrateTorihikiJisseki(path, this.CallerId);
                    break;
				// The four INPUTINFO paths for TMS, RMS, XMS and SMS each get their own handler.
				// None of them is named in any attribute.
				case "INPUTINFOTMS":
					iPelrinix = new IntegrateInputInfoTms(path, this.CallerId);
					break;

				case "INPUTINFORMS":
					iPelrinix = new IntegrateInputInfoRms(path, this.CallerId);
					break;

				case "INPUTINFOXMS":
					iPelrinix = new IntegrateInputInfoXms(path, this.CallerId);
					break;

				case "INPUTINFOSMS":
					iPelrinix = new IntegrateInputInfoSms(path, this.CallerId);
					break;

                // DENPYONO is named only on InvokeCore, with no option values.
                case "DENPYONO":
                    iPelrinix = new IntegrateDenpyoNo(path, this.CallerId);
                    break;

                // SEIKYURIREKINOSAKUJO and SEISANRIREKINOSAKUJO are named only on InvokeCore.
                case "SEIKYURIREKINOSAKUJO":
                    iPelrinix = new IntegrateSeikyuRirekiNoSakujo(path, this.CallerId);
                    break;

                case "SEISANRIREKINOSAKUJO":
                    iPelrinix = new IntegrateSeisanRirekiNoSakujo(path, this.CallerId);
                    break;

                // No attribute in this class names ZENKAITANKA.
                case "ZENKAITANKA":
                    iPelrinix = new IntegrateZenkaiTanka(path, this.CallerId);
                    break;

                // SEIKYUSYO and SHIHARAIMEISAISYO are named on InvokeCore, not on
                // CalculateOutputCore.
                case "SEIKYUSYO":
                    iPelrinix = new IntegrateSeikyusyo(path, this.CallerId);
                    break;

                case "SHIHARAIMEISAISYO":
                    iPelrinix = new IntegrateShiharaiMeisaisyo(path, this.CallerId);
                    break;

                // No attribute in this class names INPUTSETTINGS.
                case "INPUTSETTINGS":
                    iPelrinix = new IntegrateInputSettings(path, this.CallerId);
                    break;

                // Four unit-price variants by unit follow: plain, period, quantity, and quantity
                // with period. Each maps to its own IntegrateTani class.
                case "MASTERTANITANKA":
                    iPelrinix = new IntegrateTaniTanka(path, this.CallerId);
                    break;
                case "MASTERTANIKIKANTANKA":
                    iPelrinix = new IntegrateTaniKikanTanka(path, this.CallerId);
                    break;
                case "MASTERTANISURYOTANKA":
                    iPelrinix = new IntegrateTaniSuryoTanka(path, this.CallerId);
                    break;
                case "MASTERTANISURYOKIKANTANKA":
                    iPelrinix = new IntegrateTaniSuryoKikanTanka(path, this.CallerId);
                    break;

                // MASTERLOT is the only Lot path that the attributes name. The SAKUINLOT and
                // INPUTINFOLOT paths below build separate handler types.
                case "MASTERLOT":
                    iPelrinix = new IntegrateLot(path, this.CallerId);
                    break;

                // SAKUINLOT has no attribute in this class.
                case "SAKUINLOT":
                    iPelrinix = new IntegrateSakuinLot(path, this.CallerId);
                    break;

                // INPUTINFOLOT follows the same pattern as the other INPUTINFO paths.
                case "INPUTINFOLOT":
                    iPelrinix = new IntegrateInputInfoLot(path, this.CallerId);
                    break;
                // Any path with no case, including an empty one, gets a plain PelrinixAccessorCore
                // rather than null. Callers never see a null from this method; how an unknown path
                // is answered depends on PelrinixAccessorCore. A new handler type must have its own
                // case added above, or its requests silently land here.
                default:
                    iPelrinix = new PelrinixAccessorCore(path, this.CallerId);
                    break;
            }
            // The calling method invokes exactly one operation on the returned handler and then
            // drops it, so the handler is never reused.
            return iPelrinix;
        }
    }
}
