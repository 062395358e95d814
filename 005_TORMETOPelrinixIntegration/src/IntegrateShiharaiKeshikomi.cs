/*
 * Handles "Reconcile" and "Cancel" verbs for the condition XML by running a batch call on the
 * proxy created by CPS6B00Factory. The XML is parsed into BEShiharaiKeshikomiCondition, validated,
 * and converted to a BEKeshikomiCondition whose KeshiFlag InvokeVerb then sets. KeshikomiCore
 * selects the whole-transaction or individual proxy method from the query's transaction scope,
 * inside ExclusiveProcessScope. KeshikomiScope maps each returned item to a
 * BEShiharaiKeshikomiResult, copying error details only for failed items. It returns that list
 * serialized as XML inside an IntegratedResult.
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
    /// 支払消込相互連携データのアクセスクラスです。
    /// </summary>
    internal sealed class IntegrateShiharaiKeshikomi : PelrinixAccessorCore
    {
        #region プロパティ
        /// <summary>
        /// プログラムIDを取得します
        /// </summary>
        private string ProgramId { get { return "PA_S6B"; } }

        /// <summary> シンボル名 </summary>
        private string SymbolName { get { return "BCS6B"; } }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">エンティティパス</param>
        /// <param name="callerId">呼び出し元プログラムID</param>
        public IntegrateShiharaiKeshikomi(string entityPath, string callerId)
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
            // Only the exact strings "Reconcile" and "Cancel" are accepted. Anything else, null
            // included, goes to default and throws TormetoIntegratedException.
            switch (verb)
            {
                //“Reconcile” = 消込
                case "Reconcile":
                    // DeserializeCondition never sets KeshiFlag, so the direction is decided only
                    // here: On for Reconcile and Off for Cancel.
                    BEKeshikomiCondition reconcileCondition = DeserializeCondition(condition, query, true);
                    reconcileCondition.KeshiFlag = OnOffType.On;
                    return KeshikomiCore(query, reconcileCondition);
                //"Cancel" = 取消
                case "Cancel":
                    // forReconcile set to false affects only the error-message title. Parsing and
                    // validation are the same as for Reconcile.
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
            // The key argument is "BCS6B" plus "518", which is "BCS6B518". Scope parsing and the
            // proxy call happen within the delegate run by this scope.
            return ExclusiveProcessScope(ProgramId, SymbolName + "518", () =>
            {
                // If the query does not give a scope, Individual is used. Only Whole leads to the
                // whole-transaction method, and all other values take the else branch.
                UriTransactionScope scope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);

                if (scope == UriTransactionScope.Whole)
                {
                    // Each branch creates its own proxy instance, passing CallerId and the
                    // already-flagged condition. The result is shaped the same way in both cases.
                    return KeshikomiScope(() =>
                    {
                        return CPS6B00Factory.Create().BatchModifyKeshikomiIntegrationWholeTransaction(this.CallerId, keshikomiCondition);
                    });
                }
                else
                {
                    return KeshikomiScope(() =>
                    {
                        return CPS6B00Factory.Create().BatchModifyKeshikomiIntegration(this.CallerId, keshikomiCondition);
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
            // The title appears only in the exception messages that follow.
            string title = forReconcile ? "消込条件" : "取消条件";
            // This check rejects only null or the empty string. Other malformed input is left to
            // the XML deserializer and Validate.
            if (string.IsNullOrEmpty(condition))
            {
                throw new TormetoArgumentException(string.Format("'{0}'が指定されていません。", title));
            }

            var shiharaiCondition = IntegrationHelper.DeserializeFromXml<BEShiharaiKeshikomiCondition>(condition);

            // When Validate returns false, the message has a title line followed by
            // GetInvalidMessage. AppendLine ends each part with a newline.
            if (!shiharaiCondition.Validate())
            {
                StringBuilder errorMessage = new StringBuilder();
                errorMessage.AppendLine(string.Format("{0}の指定が不正です。", title));
                errorMessage.AppendLine(shiharaiCondition.GetInvalidMessage());
                throw new TormetoIntegratedException(errorMessage.ToString());
            }

            // A fresh condition receives GetDataTime and one BEKeshikomiDenpyoCondition per
            // ConditionList entry, keeping order. For example, an entry with Id X gives a denpyo
            // condition with Id X and that entry's SequenceList as SeqList.
            BEKeshikomiCondition apCondition = new BEKeshikomiCondition();

            apCondition.GetDataTime = shiharaiCondition.GetDataTime;

            shiharaiCondition.ConditionList.ForEach(item =>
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

            // The delegate is invoked only here, so the proxy call runs within KeshikomiCore's
            // exclusive scope. An exception from it skips all result building below.
            BEResultListForIntegrationKeshikomi result = func();

            List<BEShiharaiKeshikomiResult> tmpResult = new List<BEShiharaiKeshikomiResult>();
            // One output entry is built per item in result.Target, in the same order. Only items
            // whose InnerStatus is Failure get ErrorLevel, InnerResult, error code and message,
            // and InnerStatus.
            result.Target.ForEach(keshikomiResult =>
            {
                var tmp = new BEShiharaiKeshikomiResult();
                var resultDenpyo = new BEShiharaiKeshikomiResultDenpyo();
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

            // Serialization happens regardless of overall status, so item-level results reach the
            // caller even when the batch as a whole failed.
            integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(tmpResult);

            // FromBusinessResult is applied only when the overall Status is Failure. On success,
            // only BusinessValue is set on the result.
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
        private BEShiharaiKeshikomiResultDenpyo CopyToAPEntity(BEIntegrationKeshikomi be, BEShiharaiKeshikomiResultDenpyo ap)
        {
            // HeaderId is returned as Id and SeqList as SequenceList, mirroring the input mapping.
            // The given instance is filled and returned as is.
            ap.Id = be.HeaderId;
            ap.SequenceList = be.SeqList;
            return ap;
        }
        #endregion
    }
}
