/*
 * Connects slip approval between the integration API and the CK400 business layer. Create,
 * Modify/Destroy and Erase are off, SupportFind is false, and Invoke is on. An Invoke call flows
 * InvokeVerbCore → DeserializeCondition → ApproveCore → ApproveScope: the XML condition is parsed
 * and checked, then converted to the business condition. The approve flag is set, and the batch
 * approval runs inside the base class's exclusive process scope, as one whole transaction or per
 * item. Per-slip outcomes are returned as XML in the result. FindCore and the copy methods map
 * CK400 slips and conditions to and from the API types.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using System.Collections.Specialized;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 伝票承認の連携クラス
    /// </summary>
    internal sealed class IntegrateSlipApprove : PelrinixAccessor<BECK400, BESlipApprove, BECK400Condition, BESlipApproveCondition>
    {
        /// <summary>
        /// FindのQuery引数が使用可能かどうか。
        /// trueを指定したとき、FindCoreメソッドをオーバーライドすることが必須となる。
        /// </summary>
        protected override Boolean SupportFind
        {
            get { return false; }
        }

        /// <summary>
        /// Createが可能かどうか。
        /// trueを指定したとき、CreateCoreメソッドをオーバーライドすることが必須となる。
        /// </summary>
        protected override Boolean SupportCreate
        {
            get { return false; }
        }

        /// <summary>
        /// Modify/Destroyが可能かどうか。
        /// trueを指定したとき、ModifyCore/DestroyCoreメソッドをそれぞれオーバーライドすることが必須となる。
        /// </summary>
        protected override Boolean SupportModify
        {
            get { return false; }
        }

        /// <summary>
        /// Erase/DestroyByConditionが可能かどうか。
        /// trueを指定したとき、Erase/DestroyByConditionCoreメソッドをそれぞれオーバーライドすることが必須となる。
        /// </summary>
        protected override Boolean SupportErase
        {
            get { return false; }
        }

        /// <summary>
        /// Invokeが可能かどうか。
        /// trueを指定したとき、InvokeVerbCoreメソッドをオーバーライドすることが必須となる。
        /// </summary>
        protected override Boolean SupportInvoke
        {
            // The only support flag here that returns true, so every approve or disapprove request
            // arrives through InvokeVerbCore.
            get { return true; }
        }

        /// <summary>
        /// プログラムID
        /// </summary>
        protected override String ProgramId
        {
            // Passed as the programId of ExclusiveProcessScope in ApproveCore.
            get { return "PA_CK4"; }
        }

        /// <summary>
        /// SymbolName
        /// </summary>
        protected override String SymbolName
        {
            // Used as a prefix for error codes: ApproveCore appends "516", giving "BCCK4516".
            get { return "BCCK4"; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath"></param>
        /// <param name="callerId"></param>
        public IntegrateSlipApprove(String entityPath, String callerId) : base(entityPath, callerId) { }

        /// <summary>
        /// FindのCore処理。本体層へのアクセスを記述する。
        /// </summary>
        /// <param name="beCondition">条件</param>
        /// <returns>本体層からの検索結果</returns>
        protected override BusinessEntityResult<List<BECK400>> FindCore(BECK400Condition beCondition)
        {
            // The caller id and condition are passed to FindIntegration unchanged; this method
            // adds nothing of its own.
            return CPCK400Factory.Create().FindIntegration(this.CallerId, beCondition);
        }

        /// <summary>
        /// InvokeVerbのCore処理。本体層へのアクセスを記述する。
        /// </summary>
        /// <param name="verb">アクセスするVERB</param>
        /// <param name="condition">条件</param>
        /// <returns>本体層からの検索結果</returns>
        protected override IntegratedResult InvokeVerbCore(String verb, String condition, NameValueCollection query)
        {
            // The match is case-sensitive, so "approve" or a null verb matches no case and reaches
            // the exception below.
            switch (verb)
            {
                // [承認]
                case "Approve":
                    // Approve passes true, so the data acquisition time must be present and the
                    // request's SyoninFlag is kept.
                    BusinessEntity.BESlipApproveCondition approveCondition = DeserializeCondition(condition, query, true);
                    // The flag is set after conversion because DeserializeCondition leaves
                    // ApproveFlg untouched; the verb alone decides On or Off.
                    approveCondition.ApproveFlg = OnOffType.On;
                    return this.ApproveCore(query, approveCondition);
                // [非承認]
                case "Disapprove":
                    // Disapprove passes false, which skips the acquisition time check and replaces
                    // SyoninFlag with 全件.
                    BusinessEntity.BESlipApproveCondition disapproveCondition = DeserializeCondition(condition, query, false);
                    disapproveCondition.ApproveFlg = OnOffType.Off;
                    return this.ApproveCore(query, disapproveCondition);
            }

            throw new TormetoIntegratedException(String.Format("VERB '{0}' が正しくありません。", verb));
        }

        /// <summary>
        /// InvokeVerbの実行部
        /// </summary>
        /// <param name="slipApproveCondition"></param>
        /// <returns></returns>
        private IntegratedResult ApproveCore(NameValueCollection query, BusinessEntity.BESlipApproveCondition slipApproveCondition)
        {
            // All approval work runs inside the base class's ExclusiveProcessScope, given this
            // accessor's program id and the error code "BCCK4516".
            return this.ExclusiveProcessScope(
                programId: this.ProgramId,
                errorCode: this.SymbolName + "516",
                func: () =>
                {
                    // Individual is the value given for the default. Only a query that parses to
                    // Whole selects the whole-transaction batch method; any other result takes the
                    // per-item method below.
                    if (ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual) == UriTransactionScope.Whole)
                    {
                        // Both branches send the same caller id and condition and differ only in
                        // the proxy method, so their results are converted by the same
                        // ApproveScope.
                        return this.ApproveScope(() => CPCK400Factory.Create().BatchModifyApproveIntegrationWholeTransaction(this.CallerId, slipApproveCondition));
                    }

                    return this.ApproveScope(() => CPCK400Factory.Create().BatchModifyApproveIntegration(this.CallerId, slipApproveCondition));
                });
        }

        /// <summary>
        /// 承認条件を取りまとめ
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="query"></param>
        /// <param name="forReconcile"></param>
        /// <returns></returns>
        private BusinessEntity.BESlipApproveCondition DeserializeCondition(String condition, NameValueCollection query, Boolean forReconcile)
        {
            // This label appears in every message this method throws, so it tells the caller
            // whether an approve or a disapprove condition was wrong.
            var conditionPropertyName = forReconcile ? "承認条件" : "承認解除条件";
            // A null or empty string is rejected before any XML parsing is tried.
            if (String.IsNullOrEmpty(condition)) throw new TormetoArgumentException(String.Format("'{0}'が指定されていません。", conditionPropertyName));

            // The unqualified type resolves to this namespace's API condition, the one with the
            // Enum-suffixed properties read below, not the business layer class.
            var beforeCondition = TORMETO.BaseFramework.IntegrationHelper.DeserializeFromXml<BESlipApproveCondition>(condition);

            // Reconcile（承認のみ、承認解除は無視）
            if (forReconcile)
            {
                // DateTime.MinValue, the DateTime default, is treated as "not given". This check
                // applies only to approval.
                if (beforeCondition.GetDataTime == DateTime.MinValue)
                {
                    var msgs = new StringBuilder();
                    msgs.AppendLine(String.Format("{0}の指定が不正です。", conditionPropertyName));
                    msgs.AppendLine(String.Format("'{0}'が指定されていません。", "データ取得日時"));

                    // The message has two lines: which condition was invalid, then which item is
                    // missing.
                    throw new TormetoIntegratedException(msgs.ToString());
                }
            }

            // 本体層のクラスに変換して取りまとめ
            var afterCondition = new BusinessEntity.BESlipApproveCondition()
            {
                InquiryDenpyo = beforeCondition.InquiryDenpyoEnum,
                SyoninFlag = (forReconcile) ? beforeCondition.SyoninFlagEnum : BECK400Condition.SearchAppType.全件, // 承認解除は使われない条件なので ALLDATA
                GetDataTime = beforeCondition.GetDataTime,
                SlipApproveIdList = beforeCondition.SlipApproveIdList
            };


            // The business condition carries only InquiryDenpyo, SyoninFlag, GetDataTime and
            // SlipApproveIdList. Any other field of the API condition is dropped, and ApproveFlg
            // is left for the caller to set.
            return afterCondition;
        }

        /// <summary>
        /// UseCase実行スコープ共通処理
        /// </summary>
        /// <param name="func"></param>
        /// <returns></returns>
        private IntegratedResult ApproveScope(Func<BEResultListForIntegrationSlipApprove> func)
        {
            // The result starts new, and its status is taken from the business result only in the
            // failure branch at the end.
            var ret = new IntegratedResult();
            // 本体処理の実行
            var businessResult = func();

            // リストに変換
            var tmpResult = new List<SlipApproveResult>();
            // Each per-slip result becomes one SlipApproveResult in the same order, so the XML
            // list lines up item for item with the business response.
            businessResult.Target.ForEach(approveResult =>
            {
                // Target is copied for every slip. Error level, inner result, error info and
                // Failure status are added only for slips whose InnerStatus is Failure.
                var putResult = new SlipApproveResult { Target = approveResult.Target };
                if (approveResult.InnerStatus == BusinessStatus.Failure)
                {
                    putResult.ErrorLevel = approveResult.ErrorLevel;
                    putResult.InnerResult = approveResult.InnerResult;
                    putResult.SetErrorInfo(approveResult.ErrorCode, approveResult.ErrorMessage);
                    putResult.InnerStatus = BusinessStatus.Failure;
                }
                // Successful and failed slips are both added, so the list always has one entry per
                // business result item.
                tmpResult.Add(putResult);
            });

            // 本体処理の結果をXMLとして格納
            ret.BusinessValue = IntegrationHelper.SerializeToXml(tmpResult);

            // Only an overall Failure is copied into the result; otherwise ret keeps the status it
            // had when created.
            if (businessResult.Status == BusinessStatus.Failure)
            {
                // 最終結果として本体処理の結果のステータスを返す
                ret.FromBusinessResult(businessResult);
            }
            return ret;
        }

        #region Copy not used
        /// <summary>
        /// Kon本体層のEntityをAPIのEntityにコピーする
        /// </summary>
        /// <param name="be">Kon本体層のEntity</param>
        /// <param name="ap">APIのEntity</param>
        protected override BESlipApprove CopyToAPEntity(BECK400 be, BESlipApprove ap)
        {
            // 基礎ヘッダー
            var newEntity = base.CopyToAPEntity(be, ap);
            // Marks the copied slip with version 2 of the entity layout.
            newEntity.BEVersion = IntegrationConst.BE_VERSION_2;

            // 伝票一部抜粋
            newEntity.ShireKamokuEnum = be.ShireKamoku;
            newEntity.HeaderId = be.HeaderId;
            newEntity.DenpyoHizukeIntDate = be.DenpyoHizuke;
            newEntity.Hizuke2IntDate = be.Hizuke2;
            newEntity.DenpyoNo = be.DenpyoNo;
            newEntity.DenkuEnum = be.Denku;
            // MJKubun is narrowed to Int16 here, and the two due dates below are cast to Int32 for
            // the API entity.
            newEntity.MJKubun = (Int16)be.MJKubun;
            newEntity.MJNo = be.MJNo;
            newEntity.SeiyakuEnum = be.Seiyaku;
            newEntity.TorihikisakiCode = be.TorihikisakiCode;
            newEntity.TorihikisakiMei1 = be.TorihikisakiMei1;
            newEntity.TorihikisakiMei2 = be.TorihikisakiMei2;
            newEntity.Tantosya = be.Tantosya;
            newEntity.TantosyaMei = be.TantosyaMei;
            newEntity.Bumon = be.Bumon;
            newEntity.BumonMei = be.BumonMei;
            newEntity.SyohinCode = be.SyohinCode;
            newEntity.SyohinMei = be.SyohinMei;
            newEntity.Kikaku = be.Kikaku;
            newEntity.Kingaku = be.Kingaku;
            newEntity.Arari = be.Arari;
            newEntity.Riekiritsu = be.Riekiritsu;
            newEntity.Genkin = be.Genkin;
            newEntity.Kogite = be.Kogite;
            newEntity.Furikomi = be.Furikomi;
            newEntity.Tegata = be.Tegata;
            newEntity.Sosai = be.Sosai;
            newEntity.Nebiki = be.Nebiki;
            newEntity.Sonota = be.Sonota;
            newEntity.Densai = be.Densai;
            newEntity.TegataKijitsu = (Int32)be.TegataKijitsu;
            newEntity.TegataNo = be.TegataNo;
            newEntity.ShiharaiKijitsu = (Int32)be.ShiharaiKijitsu;
            newEntity.KirokuNo = be.KirokuNo;
            newEntity.SyukaSoko = be.SyukaSoko;
            newEntity.SyukaSokoMei = be.SyukaSokoMei;
            newEntity.NyukaSoko = be.NyukaSoko;
            newEntity.NyukaSokoMei = be.NyukaSokoMei;
            newEntity.SuryoKetaEnum = be.SuryoKeta;
            newEntity.SyukkaSuryo = be.SyukkaSuryo;
            newEntity.ModoriSuryo = be.ModoriSuryo;
            newEntity.ZanSuryo = be.ZanSuryo;
            //本体層のみ未対応:SyoyuId/RenkeiId
            newEntity.SyoninFlagEnum = be.SyoninFlag;
            // Approval user and date are copied along with SyoninFlagEnum, so a caller can see who
            // approved a slip and when.
            newEntity.SyoninUser = be.SyoninUser;
            newEntity.SyoninbiIntDate = be.Syoninbi;
            
            return newEntity;
        }

        /// <summary>
        /// APIの検索条件をKon本体層の検索条件にコピーする
        /// </summary>
        /// <param name="be">Kon本体層の検索条件</param>
        /// <param name="ap">APIの検索条件</param>
        protected override BECK400Condition CopyToPelrinixCondition(BECK400Condition be, BESlipApproveCondition ap)
        {
            // The base class copy runs first; every field set below overrides what it produced.
            var pelrinixCondition = base.CopyToPelrinixCondition(be, ap);

            //メインコンディション
            pelrinixCondition.InquiryDenpyo = ap.InquiryDenpyoEnum;  //照会伝票
            pelrinixCondition.FusenCommentFlag = ap.FusenCommentFlagEnum;    //付箋コメントフラグ
            pelrinixCondition.SyoninFlag = ap.SyoninFlagEnum;      //承認状態
            // All three header id settings are cleared: 0, an empty list and operator None. Header
            // id therefore never filters results from an API condition.
            pelrinixCondition.HeaderId = 0;  //ヘッダーID
            pelrinixCondition.HeaderIdCollection = new List<int>();  //ヘッダーID
            pelrinixCondition.HeaderIdOperator = WhereQueryOperator.None;  //ヘッダーID

            //サブコンディション
            //伝票日付
            pelrinixCondition.DenbiFrom = (IntDate)ap.DenbiFrom;  //伝票日付From
            pelrinixCondition.DenbiTo = (IntDate)ap.DenbiTo;      //伝票日付To

            //伝票番号
            pelrinixCondition.DennoFrom = ap.DennoFrom;    //伝票番号From
            pelrinixCondition.DennoTo = ap.DennoTo;    //伝票番号To

            //部門
            pelrinixCondition.BumonCollection = null;    //部署コードCollection
            if (!string.IsNullOrEmpty(ap.SyuBumon))
            {
                pelrinixCondition.Bumon = ap.SyuBumon;   //部署コード
                pelrinixCondition.BumonOperator = WhereQueryOperator.Equal;    //部署コードオペレータ
            }
            else
            {
                pelrinixCondition.Bumon = null;
                pelrinixCondition.BumonOperator = WhereQueryOperator.None;
            }

            //担当者
            pelrinixCondition.TantosyaCollection = null;    //担当者Collection
            // Same rule as the department: a null or empty person in charge means no filter, and a
            // value means an Equal match.
            if (!string.IsNullOrEmpty(ap.Syutantosya))
            {
                pelrinixCondition.Tantosya = ap.Syutantosya;  //担当者
                pelrinixCondition.TantosyaOperator = WhereQueryOperator.Equal;    //担当者オペレータ
            }
            else
            {
                pelrinixCondition.Tantosya = null;
                pelrinixCondition.TantosyaOperator = WhereQueryOperator.None;
            }

            //入力日
            pelrinixCondition.InputFrom = (IntDate)ap.InputFrom; //入力日From
            pelrinixCondition.InputTo = (IntDate)ap.InputTo;     //入力日To

            //入力者
            pelrinixCondition.NyuryokuUserCollection = null; //入力者Collection
            // Zero means "no input user given", which turns the filter off with operator None.
            if (ap.NyuryokuUser != 0)
            {
                pelrinixCondition.NyuryokuUser = ap.NyuryokuUser;   //入力者
                pelrinixCondition.NyuryokuUserOperator = WhereQueryOperator.Equal;    //入力者オペレータ
            }
            else
            {
                pelrinixCondition.NyuryokuUser = 0;
                pelrinixCondition.NyuryokuUserOperator = WhereQueryOperator.None;
            }

            // データ取得日時
            pelrinixCondition.GetDataTime = ap.GetDataTime;

            // Date and slip number ranges were copied as given, without a check that From is not
            // after To.
            return pelrinixCondition;
        }
        #endregion
    }
}
