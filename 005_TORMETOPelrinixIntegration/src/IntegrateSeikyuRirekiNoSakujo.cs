/*
 * Deletes billing history through the integration layer. InvokeVerb accepts only the "Cancel"
 * verb. DeserializeCondition turns the XML condition text into a validated BEH5600Condition.
 * ExecuteCore then runs the erase inside the base class's ExclusiveProcessScope and returns the
 * erase result, serialized to XML, as BusinessValue. An unknown verb, missing condition text or a
 * condition that fails Validate ends in an exception instead of a result.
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
    /// 請求履歴の削除を行うクラスです。
    /// </summary>
    internal sealed class IntegrateSeikyuRirekiNoSakujo : PelrinixAccessorCore
    {
        /// <summary>
        /// プログラムIDを取得します。
        /// </summary>
        string ProgramId {
            // ExecuteCore passes this as the first argument to ExclusiveProcessScope.
            get { return "PA_H56"; }
        }

        /// <summary>
        /// シンボル名を取得します。
        /// </summary>
        string SymbolName {
            // ExecuteCore appends 512 to this, so the second scope argument becomes "BCH56512".
            get { return "BCH56"; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="entityPath">エンティティパスです。</param>
        /// <param name="callerId">呼び出し元IDです。</param>
        public IntegrateSeikyuRirekiNoSakujo(string entityPath, string callerId)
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
            // Verbs are compared case-sensitively, so "cancel" falls to the default branch, and so
            // does a null verb, which string.Format prints as empty.
            switch (verb)
            {
                case "Cancel":
                    BEH5600Condition beH5600Condition = DeserializeCondition(condition, query);
                    // The condition is deserialized and validated before ExecuteCore runs, so a
                    // bad condition throws before any process scope is opened.
                    return ExecuteCore(query, beH5600Condition);

                default:
                    throw new TormetoIntegratedException(string.Format("VERB '{0}' が正しくありません。", verb));
            }
        }

        /// <summary>
        /// 処理を実行します。
        /// </summary>
        /// <param name="query">クエリです。</param>
        /// <param name="beH5600Condition">請求履歴の削除条件です。</param>
        /// <returns>処理結果です。</returns>
        IntegratedResult ExecuteCore(NameValueCollection query, BEH5600Condition beH5600Condition)
        {
            // String plus int concatenates, so "BCH56" + 512 gives "BCH56512"; whatever
            // ExclusiveProcessScope returns is passed straight back to the caller.
            return this.ExclusiveProcessScope(this.ProgramId, this.SymbolName + 512,
                () =>
                {
                    IntegratedResult integratedResult = new IntegratedResult();
                    // The erase receives the caller's ID and the mapped condition, and its result
                    // is serialized whether it succeeded or not.
                    var result = CPH5600Factory.Create().EraseIntegration(this.CallerId, beH5600Condition);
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
        /// <param name="condition">請求履歴の削除条件です。</param>
        /// <param name="query">クエリです。</param>
        /// <returns>請求履歴の削除条件です。</returns>
        BEH5600Condition DeserializeCondition(string condition, NameValueCollection query)
        {
            //条件のチェック
            if (string.IsNullOrEmpty(condition))
            {
                // Missing text raises an argument exception, a different type from the integrated
                // exception thrown for a bad verb or invalid contents.
                throw new TormetoArgumentException(string.Format("'{0}'が指定されていません。", "請求履歴の削除条件"));
            }

            //条件設定
            BESeikyuRirekiNoSakujoCondition conditionValue = IntegrationHelper.DeserializeFromXml<BESeikyuRirekiNoSakujoCondition>(condition);

            // Validate runs before any value is copied, so no entity is built from a condition it
            // rejects.
            if (!conditionValue.Validate())
            {
                var message = new System.Text.StringBuilder();
                message.AppendLine("検索条件の指定が不正です。");
                // The message has two lines: the fixed heading, then the text GetInvalidMessage
                // reports.
                message.AppendLine(conditionValue.GetInvalidMessage());
                throw new TormetoIntegratedException(message.ToString());
            }

            //Entity
            BEH5600Condition beH5600Condition = new BEH5600Condition();
            beH5600Condition.DeleteType = conditionValue.DeleteTypeEnum;
            beH5600Condition.SeikyuShimebi = (int)conditionValue.SeikyuShimebi;
            beH5600Condition.TokuisakiCode = conditionValue.TokuisakiCode;

            return beH5600Condition;
        }
    }
}
