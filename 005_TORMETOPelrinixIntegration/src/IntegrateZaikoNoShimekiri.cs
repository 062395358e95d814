/*
 * Runs the inventory closing through the integration layer. InvokeVerb accepts only the "Deadline"
 * verb. DeserializeCondition maps the XML condition onto a BESAA00Condition that carries just
 * ZaikoShimekiribi. ExecuteCore calls BatchModifyDeadlineIntegration inside the base class's
 * ExclusiveProcessScope and returns the serialized result as BusinessValue. Failure status is
 * copied onto the result only when the business call reports Failure.
 */
using System.Collections.Specialized;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 在庫の締切を行うクラスです。
    /// </summary>
    internal sealed class IntegrateZaikoNoShimekiri : PelrinixAccessorCore
    {
        /// <summary>
        /// プログラムIDを取得します。
        /// </summary>
        string ProgramId {
            // ExecuteCore passes this first to ExclusiveProcessScope.
            get { return "PA_SAA"; }
        }

        /// <summary>
        /// シンボル名を取得します。
        /// </summary>
        string SymbolName {
            // With 512 appended in ExecuteCore, this becomes "BCSAA512".
            get { return "BCSAA"; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="entityPath">エンティティパスです。</param>
        /// <param name="callerId">呼び出し元IDです。</param>
        public IntegrateZaikoNoShimekiri(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// VERBを実行します。
        /// </summary>
        /// <param name="verb">実行するVerbです。</param>
        /// <param name="condition">条件です。</param>
        /// <param name="query">クエリです。</param>
        /// <returns>VERB実行した結果です。</returns>
        public override IntegratedResult InvokeVerb(string verb, string condition, NameValueCollection query)
        {
            // Only the exact, case-sensitive "Deadline" proceeds, and every other verb throws from
            // the default branch.
            switch (verb)
            {
                case "Deadline":
                    BESAA00Condition beSAA00Condition = DeserializeCondition(condition, query);
                    // The condition is built before ExecuteCore, so missing text throws before the
                    // scope is entered.
                    return ExecuteCore(query, beSAA00Condition);

                default:
                    throw new TormetoIntegratedException(string.Format("VERB '{0}' が正しくありません。", verb));
            }
        }

        /// <summary>
        /// 処理を実行します。
        /// </summary>
        /// <param name="query">クエリです。</param>
        /// <param name="beSAA00Condition">在庫締切条件です。</param>
        /// <returns>処理結果です。</returns>
        IntegratedResult ExecuteCore(NameValueCollection query, BESAA00Condition beSAA00Condition)
        {
            // "BCSAA" + 512 concatenates to "BCSAA512", and the scope's return value is handed
            // back unchanged.
            return this.ExclusiveProcessScope(this.ProgramId, this.SymbolName + 512,
                () =>
                {
                    IntegratedResult integratedResult = new IntegratedResult();
                    // The caller's ID and the mapped condition go to the batch call, whose result
                    // is serialized whatever its status.
                    var result = CPSAA00Factory.Create().BatchModifyDeadlineIntegration(this.CallerId, beSAA00Condition);
                    integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(result);
                    // A failed closing also gives the integrated result its failure status and
                    // messages, after BusinessValue is set.
                    if (result.Status == BusinessStatus.Failure)
                    {
                        integratedResult.FromBusinessResult(result);
                    }
                    return integratedResult;
                });
        }

        /// <summary>
        /// 条件をデシリアライズします。
        /// </summary>
        /// <param name="condition">在庫締切条件です。</param>
        /// <param name="query">クエリです。</param>
        /// <returns>在庫締切条件です。</returns>
        BESAA00Condition DeserializeCondition(string condition, NameValueCollection query)
        {
            //条件のチェック
            if (string.IsNullOrEmpty(condition))
            {
                // Null or empty text is the only input check in this method, and it raises an
                // argument exception.
                throw new TormetoArgumentException(string.Format("'{0}'が指定されていません。", "在庫締切条件"));
            }

            //条件設定
            BEZaikoNoShimekiriCondition conditionValue = IntegrationHelper.DeserializeFromXml<BEZaikoNoShimekiriCondition>(condition);

            //Entity
            BESAA00Condition beSAA00Condition = new BESAA00Condition();
            // ZaikoShimekiribi is converted with an explicit IntDate cast and is the only value
            // copied into the entity.
            beSAA00Condition.ZaikoShimekiribi = (IntDate)conditionValue.ZaikoShimekiribi;

            return beSAA00Condition;
        }
    }
}
