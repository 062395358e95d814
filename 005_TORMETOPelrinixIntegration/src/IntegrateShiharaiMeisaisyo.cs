/*
 * Runs the "Deadline" verb for payment statement cut-off. The condition XML must be present, and
 * it must deserialize into a BEShiharaiMeisaisyoCondition that passes Validate. That condition is
 * then copied onto a BES5100Condition. The batch call runs through the proxy from CPS5100Factory
 * with the caller ID, inside ExclusiveProcessScope. The proxy's result becomes XML in the
 * BusinessValue of the IntegratedResult that is returned. Errors in the verb or the condition are
 * thrown before the proxy is created.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 支払明細書締切アクセッサ
    /// </summary>
    internal sealed class IntegrateShiharaiMeisaisyo : PelrinixAccessorCore
    {
        #region プロパティ定義

        /// <summary>プログラムID</summary>
        private string ProgramId { get { return "PA_S51"; } }

        /// <summary>処理シンボル</summary>
        private string SymbolName { get { return "BCS51"; } }

        #endregion プロパティ定義

        #region コンストラクタ定義

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">下位プロセスのネットエンティティの格納パス</param>
        /// <param name="callerId">呼出元ID</param>
        public IntegrateShiharaiMeisaisyo(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        #endregion コンストラクタ定義

        #region メソッド定義

        /// <summary>
        /// メソッド実行処理
        /// </summary>
        /// <param name="verb">VERB</param>
        /// <param name="condition">検索条件</param>
        /// <param name="query">サブシステム</param>
        /// <returns>IntegratedResult</returns>
        public override IntegratedResult InvokeVerb(string verb, string condition, NameValueCollection query)
        {
            //VERBの確認
            if (verb == "Deadline")
            {
                // The condition is converted before ExecuteCore, so a missing or invalid condition
                // never reaches the exclusive scope or the proxy.
                BES5100Condition entPelrinixS5100Condition = this.DeserializeCondition(condition, query);
                return this.ExecuteCore(query, entPelrinixS5100Condition);
            }
            else
            {
                // Any verb other than the exact, case-sensitive "Deadline" ends here, including
                // null, which formats as empty quotes.
                throw new TormetoIntegratedException(string.Format("VERB '{0}' が正しくありません。", verb));
            }
        }

        /// <summary>
        /// 支払明細書締切処理実行
        /// </summary>
        /// <param name="query">サブシステム</param>
        /// <param name="beS5100Condition">支払明細書締切検索条件</param>
        /// <returns>IntegratedResult</returns>
        private IntegratedResult ExecuteCore(NameValueCollection query, BES5100Condition beS5100Condition)
        {
            // The key passed to the scope is the symbol plus "512", here "BCS51512", with program
            // ID "PA_S51"; the lambda's IntegratedResult is returned unchanged by this method.
            return this.ExclusiveProcessScope(this.ProgramId, string.Concat(this.SymbolName, "512"), () =>
            {
                IntegratedResult integRet = new IntegratedResult();
                // A fresh proxy is obtained from the factory on each call and receives the caller
                // ID with the mapped condition.
                var result = TORMETO.Pelrinix.ClientProxy.CPS5100Factory.Create().BatchModifyDeadlineIntegration(this.CallerId, beS5100Condition);
                // Serialization happens before the status check, so a failed result still has its
                // XML in BusinessValue.
                integRet.BusinessValue = IntegrationHelper.SerializeToXml(result);
                // A failed cut-off also gives the integrated result its failure status and
                // messages, after BusinessValue is set.
                if (result.Status == BusinessStatus.Failure)
                {
                    integRet.FromBusinessResult(result);
                }
                return integRet;
            });
        }
        #endregion メソッド定義

        #region 入力チェックメソッド

        #region 検索条件チェック

        /// <summary>
        /// 支払明細書締切条件をBES5100Conditionに変換する
        /// </summary>
        /// <param name="condition">条件Xml</param>
        /// <param name="query">サブシステム名</param>
        /// <returns>検索条件</returns>
        private BES5100Condition DeserializeCondition(string condition, NameValueCollection query)
        {
            // IsNullOrEmpty rejects only null and ""; text made only of spaces is left for the
            // deserializer to handle.
            if (string.IsNullOrEmpty(condition))
            {
                throw new TormetoArgumentException(string.Format("'{0}'が指定されていません。", "支払明細書締切条件"));
            }

            // デシリアライズして条件チェック
            BEShiharaiMeisaisyoCondition beCondition = IntegrationHelper.DeserializeFromXml<BEShiharaiMeisaisyoCondition>(condition);
            // A false result from Validate stops the method before any nested condition is read.
            if (!beCondition.Validate())
            {
                // 入力チェックに引っかかった場合はエラー
                var message = new StringBuilder();
                message.AppendLine("検索条件の指定が不正です。");
                // The validator's text follows the fixed heading, each on its own line through
                // AppendLine.
                message.AppendLine(beCondition.GetInvalidMessage());
                throw new TormetoIntegratedException(message.ToString());
            }
            // The supplier code fills ShiresakiCodeFrom, the closing-day condition contributes its
            // Single value, and the settlement period contributes its From and To.
            var pelrinixBES5100Condition = new BES5100Condition()
            {
                SeisanKeitai = beCondition.SeisanKeitaiEnum,
                ShiharaiShimebi = beCondition.ShiharaiShimebiCondition.Single,
                SeisanKikanFrom = beCondition.SeisanKikanCondition.From,
                SeisanKikanTo = beCondition.SeisanKikanCondition.To,
                ShiresakiCodeFrom = beCondition.ShiresakiCode
            };

            return pelrinixBES5100Condition;
        }

        #endregion 検索条件チェック
        #endregion 入力チェックメソッド
    }
}
