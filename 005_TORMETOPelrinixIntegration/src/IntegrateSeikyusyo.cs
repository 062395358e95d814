/*
 * Runs the "Deadline" verb for billing cut-off. The condition XML is checked for presence,
 * deserialized into a BESeikyusyoCondition, validated and mapped onto a BEH5100Condition before
 * any batch work starts. The batch call then goes through the proxy built by CPH5100Factory,
 * together with the caller ID, inside ExclusiveProcessScope. Its result is serialized to XML as
 * the BusinessValue of the returned IntegratedResult. Any input problem is raised as an exception
 * before the proxy is reached.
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
    /// 請求締切処理アクセッサ
    /// </summary>
    internal sealed class IntegrateSeikyusyo : PelrinixAccessorCore
    {
        #region プロパティ定義

        /// <summary>プログラムID</summary>
        private string ProgramId { get { return "PA_H51"; } }

        /// <summary>処理シンボル</summary>
        private string SymbolName { get { return "BCH51"; } }

        #endregion プロパティ定義

        #region コンストラクタ定義

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">下位プロセスのネットエンティティの格納パス</param>
        /// <param name="callerId">呼出元ID</param>
        public IntegrateSeikyusyo(string entityPath, string callerId)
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
            // The string comparison is ordinal and case-sensitive, so "deadline" or a null verb
            // falls to the exception below; a null verb shows as empty quotes in the message.
            if (verb == "Deadline")
            {
                // Conversion runs first, so an empty or invalid condition throws before the
                // exclusive scope is entered.
                BEH5100Condition entPelrinixH5100Condition = this.DeserializeCondition(condition, query);
                return this.ExecuteCore(query, entPelrinixH5100Condition);
            }
            else
            {
                throw new TormetoIntegratedException(string.Format("VERB '{0}' が正しくありません。", verb));
            }
        }

        /// <summary>
        /// 請求締切処理実行
        /// </summary>
        /// <param name="query">サブシステム</param>
        /// <param name="beH5100Condition">請求締切検索条件</param>
        /// <returns>IntegratedResult</returns>
        private IntegratedResult ExecuteCore(NameValueCollection query, BEH5100Condition beH5100Condition)
        {
            // The scope key joins the symbol with "512", giving "BCH51512" alongside program ID
            // "PA_H51"; whatever the lambda returns is handed back as this method's result.
            return this.ExclusiveProcessScope(this.ProgramId, string.Concat(this.SymbolName, "512"), () =>
            {
                IntegratedResult integRet = new IntegratedResult();
                var result = TORMETO.Pelrinix.ClientProxy.CPH5100Factory.Create().BatchModifyDeadlineIntegration(this.CallerId, beH5100Condition);
                // The whole business result is serialized whatever its status, so both success and
                // failure carry their XML.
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
        /// 請求締切条件をBEH5100Conditionに変換する
        /// </summary>
        /// <param name="condition">条件Xml</param>
        /// <param name="query">サブシステム名</param>
        /// <returns>検索条件</returns>
        private BEH5100Condition DeserializeCondition(string condition, NameValueCollection query)
        {
            // Only null and "" are rejected here; whitespace-only text goes on to the XML
            // deserializer.
            if (string.IsNullOrEmpty(condition))
            {
                throw new TormetoArgumentException(string.Format("'{0}'が指定されていません。", "請求書締切条件"));
            }

            // デシリアライズして条件チェック
            BESeikyusyoCondition beCondition = IntegrationHelper.DeserializeFromXml<BESeikyusyoCondition>(condition);
            // The mapping below reads the nested conditions only after Validate has returned true.
            if (!beCondition.Validate())
            {
                // 入力チェックに引っかかった場合はエラー
                var message = new StringBuilder();
                // AppendLine ends each part with a newline, so the message is this fixed heading
                // line followed by the validator's own text.
                message.AppendLine("検索条件の指定が不正です。");
                message.AppendLine(beCondition.GetInvalidMessage());
                throw new TormetoIntegratedException(message.ToString());
            }
            // The single customer code fills TokuisakiCodeFrom, the closing-day condition gives
            // its Single value, and the period gives its From and To ends.
            var pelrinixBEH5100Condition = new BEH5100Condition()
            {
                SeikyuKeitai = beCondition.SeikyuKeitaiEnum,
                SeikyuShimebi = beCondition.SeikyuShimebiCondition.Single,
                SeikyuKikanFrom = beCondition.SeikyuKikanCondition.From,
                SeikyuKikanTo = beCondition.SeikyuKikanCondition.To,
                TokuisakiCodeFrom = beCondition.TokuisakiCode
            };

            return pelrinixBEH5100Condition;
        }

        #endregion 検索条件チェック
        #endregion 入力チェックメソッド
    }
}
