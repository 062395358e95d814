/*
 * Takes a verb, a condition XML string and a query collection, and runs a reconcile or cancel
 * request against the proxy created by CPH6B00Factory. InvokeVerb turns the XML into a
 * BEKeshikomiCondition through DeserializeCondition and sets its KeshiFlag. KeshikomiCore then
 * runs the proxy call inside ExclusiveProcessScope, choosing the whole-transaction or individual
 * method from the query. KeshikomiScope calls that proxy and builds a list of
 * BENyukinKeshikomiResult entries, one per returned item, through CopyToAPEntity. That list is
 * serialized to XML as the BusinessValue of the IntegratedResult.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 入金消込相互連携データのアクセスクラスです。
    /// </summary>
    internal sealed class IntegrateNyukinKeshikomi : PelrinixAccessorCore
    {
        #region プロパティ
        /// <summary>
        /// プログラムIDを取得します
        /// </summary>
        private string ProgramId { get { return "PA_H6B"; } }

        /// <summary> シンボル名 </summary>
        private string SymbolName { get { return "BCH6B"; } }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">エンティティパス</param>
        /// <param name="callerId">呼び出し元プログラムID</param>
        public IntegrateNyukinKeshikomi(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }
        #endregion

        #region パブリック メソッド
        /// <summary>
        /// 動詞の処理を呼び出します。
        /// </summary>
        /// <param name="verb">動詞</param>
        /// <param name="condition">条件xmlデータ</param>
        /// <param name="query">クエリ</param>
        /// <returns>処理結果</returns>
        public override IntegratedResult InvokeVerb(string verb, string condition, NameValueCollection query)
        {
            // Verbs are matched exactly and case-sensitively. Any verb other than "Reconcile" or
            // "Cancel", null included, reaches default and throws.
            switch (verb)
            {
                //“Reconcile” = 消込
                case "Reconcile":
                    // KeshiFlag is set only after deserialization because DeserializeCondition
                    // builds a new condition without setting it. Reconcile gets On here and Cancel
                    // gets Off.
                    BEKeshikomiCondition reconcileCondition = DeserializeCondition(condition, query, true);
                    reconcileCondition.KeshiFlag = OnOffType.On;
                    return KeshikomiCore(query, reconcileCondition);
                //"Cancel" = 取消
                case "Cancel":
                    // Cancel uses the same parsing as Reconcile. Passing false only changes the
                    // title used in error messages to "取消条件".
                    BEKeshikomiCondition cancelCondition = DeserializeCondition(condition, query, false);
                    cancelCondition.KeshiFlag = OnOffType.Off;
                    return KeshikomiCore(query, cancelCondition);
                default:
                    throw new TormetoIntegratedException(string.Format("VERB '{0}' が正しくありません。", verb));
            }
        }

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 消込処理
        /// </summary>
        /// <param name="query">クエリ</param>
        /// <param name="keshikomiCondition">消込条件</param>
        /// <returns>処理結果</returns>
        private IntegratedResult KeshikomiCore(NameValueCollection query, BEKeshikomiCondition keshikomiCondition)
        {
            // The second argument is SymbolName with the fixed suffix appended, giving "BCH6B518".
            // The transaction-scope check and the proxy call both run inside the delegate given to
            // this scope.
            return ExclusiveProcessScope(ProgramId, SymbolName + "518", () =>
            {
                // When the query gives no scope, Individual is the default. Only Whole picks the
                // whole-transaction method, and every other value falls to the else branch.
                UriTransactionScope scope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);

                if (scope == UriTransactionScope.Whole)
                {
                    // Both branches create a new proxy and pass CallerId with the same condition.
                    // They differ only in which batch method is called.
                    return KeshikomiScope(() =>
                    {
                        return CPH6B00Factory.Create().BatchModifyKeshikomiIntegrationWholeTransaction(this.CallerId, keshikomiCondition);
                    });
                }
                else
                {
                    return KeshikomiScope(() =>
                    {
                        return CPH6B00Factory.Create().BatchModifyKeshikomiIntegration(this.CallerId, keshikomiCondition);
                    });
                }
            });
        }

        /// <summary>
        /// xmlデータを消込（または取消）条件に変換します。
        /// </summary>
        /// <param name="condition">消込条件xmlデータ</param>
        /// <param name="query">クエリ</param>
        /// <param name="forReconcile">true(消込）か　false(取消）</param>
        /// <returns>消込（または取消）条件</returns>
        private BEKeshikomiCondition DeserializeCondition(string condition, NameValueCollection query, bool forReconcile)
        {
            // The title is used only in the two error messages below.
            string title = forReconcile ? "消込条件" : "取消条件";
            // Null or empty input is rejected before XML parsing. Whitespace-only text is passed
            // on to the deserializer.
            if (string.IsNullOrEmpty(condition))
            {
                throw new TormetoArgumentException(string.Format("'{0}'が指定されていません。", title));
            }

            var nyukinCondition = IntegrationHelper.DeserializeFromXml<BENyukinKeshikomiCondition>(condition);

            // When validation fails, the message has two lines: "<title>の指定が不正です。" and then the
            // entity's own invalid-message text.
            if (!nyukinCondition.Validate())
            {
                StringBuilder errorMessage = new StringBuilder();
                errorMessage.AppendLine(string.Format("{0}の指定が不正です。", title));
                errorMessage.AppendLine(nyukinCondition.GetInvalidMessage());
                throw new TormetoIntegratedException(errorMessage.ToString());
            }

            // A new condition is built. It takes GetDataTime and one BEKeshikomiDenpyoCondition
            // per ConditionList item, in list order, with Id and SequenceList mapped to Id and
            // SeqList. For example, three items give three denpyo conditions.
            BEKeshikomiCondition apCondition = new BEKeshikomiCondition();

            apCondition.GetDataTime = nyukinCondition.GetDataTime;

            nyukinCondition.ConditionList.ForEach(item =>
            {
                apCondition.Add(new BEKeshikomiDenpyoCondition()
                {
                    Id = item.Id,
                    SeqList = item.SequenceList
                });
            });

            return apCondition;
        }

        /// <summary>
        /// 消込の処理実行と結果指定を行う
        /// Ptsに接続し専用メソッドを呼び出し結果を編集
        /// </summary>
        /// <param name="func">消込結果を返す処理を定義したファンクション</param>
        /// <returns>戻り値を編集し返す</returns>
        private IntegratedResult KeshikomiScope(Func<BEResultListForIntegrationKeshikomi> func)
        {
            IntegratedResult integratedResult = new IntegratedResult();

            // The proxy call happens here, so any exception it throws leaves KeshikomiScope before
            // any result is built.
            BEResultListForIntegrationKeshikomi result = func();

            List<BENyukinKeshikomiResult> tmpResult = new List<BENyukinKeshikomiResult>();
            // Each entry in result.Target gives one output entry, in the same order. Error fields
            // are copied only when that entry's InnerStatus is Failure, so successful entries
            // carry only Id and SequenceList.
            result.Target.ForEach(keshikomiResult =>
            {
                var tmp = new BENyukinKeshikomiResult();
                var resultDenpyo = new BENyukinKeshikomiResultDenpyo();
                tmp.Target = CopyToAPEntity(keshikomiResult.Target, resultDenpyo);

                if (keshikomiResult.InnerStatus == BusinessStatus.Failure)
                {
                    tmp.ErrorLevel = keshikomiResult.ErrorLevel;
                    tmp.InnerResult = keshikomiResult.InnerResult;
                    tmp.SetErrorInfo(keshikomiResult.ErrorCode, keshikomiResult.ErrorMessage);
                    tmp.InnerStatus = keshikomiResult.InnerStatus;
                }
                tmpResult.Add(tmp);
            });

            // The per-item list is serialized even when the overall status is Failure. The caller
            // then gets item-level detail together with the overall error.
            integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(tmpResult);

            // The overall status is copied with FromBusinessResult only on Failure. Otherwise the
            // result keeps its state from construction apart from BusinessValue.
            if (result.Status == BusinessStatus.Failure)
            {
                integratedResult.FromBusinessResult(result);
            }

            return integratedResult;
        }

        /// <summary>
        /// 連携REST用のエンティティにコピーする
        /// </summary>
        /// <param name="be">元エンティティ</param>
        /// <param name="ap">変換用エンティティ</param>
        /// <returns>変換後エンティティ</returns>
        private BENyukinKeshikomiResultDenpyo CopyToAPEntity(BEIntegrationKeshikomi be, BENyukinKeshikomiResultDenpyo ap)
        {
            // HeaderId maps to Id and SeqList maps to SequenceList, the reverse of the mapping in
            // DeserializeCondition. The instance passed in is filled and returned.
            ap.Id = be.HeaderId;
            ap.SequenceList = be.SeqList;
            return ap;
        }
        #endregion
    }
}
