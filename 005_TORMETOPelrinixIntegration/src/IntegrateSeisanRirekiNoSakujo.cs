/*
 * Deletes settlement history through the integration layer. InvokeVerb accepts only the "Cancel"
 * verb. DeserializeCondition turns the XML condition text into a validated BES5600Condition.
 * ExecuteCore then runs EraseIntegration inside the base class's ExclusiveProcessScope, keyed by
 * ProgramId and SymbolName plus 512. The serialized erase result becomes BusinessValue. Failure
 * status is copied onto the result only when the business call reports Failure.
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
    /// 精算履歴の削除を行うクラスです。
    /// </summary>
    internal sealed class IntegrateSeisanRirekiNoSakujo : PelrinixAccessorCore
    {
        /// <summary>
        /// プログラムIDを取得します。
        /// </summary>
        string ProgramId {
            // ExecuteCore uses this as the first argument to ExclusiveProcessScope.
            get { return "PA_S56"; }
        }

        /// <summary>
        /// シンボル名を取得します。
        /// </summary>
        string SymbolName {
            // With 512 appended in ExecuteCore, this becomes the scope key "BCS56512".
            get { return "BCS56"; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="entityPath">エンティティパスです。</param>
        /// <param name="callerId">呼び出し元IDです。</param>
        public IntegrateSeisanRirekiNoSakujo(string entityPath, string callerId)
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
            // The match is exact and case-sensitive, and any other verb, including null, reaches
            // the default branch and throws.
            switch (verb)
            {
                case "Cancel":
                    BES5600Condition beS5600Condition = DeserializeCondition(condition, query);
                    // ExecuteCore receives an entity that has already passed Validate, so the
                    // erase never sees a rejected condition.
                    return ExecuteCore(query, beS5600Condition);

                default:
                    throw new TormetoIntegratedException(string.Format("VERB '{0}' が正しくありません。", verb));
            }
        }

        /// <summary>
        /// 処理を実行します。
        /// </summary>
        /// <param name="query">クエリです。</param>
        /// <param name="beS5600Condition">精算履歴の削除条件です。</param>
        /// <returns>処理結果です。</returns>
        IntegratedResult ExecuteCore(NameValueCollection query, BES5600Condition beS5600Condition)
        {
            // "BCS56" + 512 concatenates to "BCS56512"; the scope's return value is returned
            // unchanged.
            return this.ExclusiveProcessScope(this.ProgramId, this.SymbolName + 512,
                () =>
                {
                    IntegratedResult integratedResult = new IntegratedResult();
                    // The serialized result is kept as BusinessValue on success and failure alike.
                    var result = CPS5600Factory.Create().EraseIntegration(this.CallerId, beS5600Condition);
                    integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(result);
                    // A failed erase also gives the integrated result its failure status and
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
        /// <param name="condition">精算履歴の削除条件です。</param>
        /// <param name="query">クエリです。</param>
        /// <returns>精算履歴の削除条件です。</returns>
        BES5600Condition DeserializeCondition(string condition, NameValueCollection query)
        {
            //条件のチェック
            if (string.IsNullOrEmpty(condition))
            {
                // Null or empty text is rejected with an argument exception before any XML parsing
                // is attempted.
                throw new TormetoArgumentException(string.Format("'{0}'が指定されていません。", "精算履歴の削除条件"));
            }

            //条件設定
            BESeisanRirekiNoSakujoCondition conditionValue = IntegrationHelper.DeserializeFromXml<BESeisanRirekiNoSakujoCondition>(condition);

            // A condition that fails its own Validate stops here with an integrated exception, and
            // no entity is created.
            if (!conditionValue.Validate())
            {
                var message = new System.Text.StringBuilder();
                message.AppendLine("検索条件の指定が不正です。");
                // The second line of the message is whatever GetInvalidMessage returns for the
                // failed condition.
                message.AppendLine(conditionValue.GetInvalidMessage());
                throw new TormetoIntegratedException(message.ToString());
            }

            //Entity
            BES5600Condition beS5600Condition = new BES5600Condition();
            beS5600Condition.DeleteType = conditionValue.DeleteTypeEnum;
            // ShiharaiShimebi is cast explicitly to int when it is copied into the entity.
            beS5600Condition.ShiharaiShimebi = (int)conditionValue.ShiharaiShimebi;
            beS5600Condition.ShiharaisakiCode = conditionValue.ShiharaisakiCode;

            return beS5600Condition;
        }
    }
}
