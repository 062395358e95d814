/*
 * Issues document numbers for integration requests. InvokeVerb accepts only the "Get" verb.
 * DeserializeCondition turns the XML condition into a validated BEDenpyoNoCondition.
 * GetDenpyoNoCore then runs inside ExclusiveProcessScope, picks a client proxy factory by
 * DenpyoNoTypeEnum and asks it for a number. The business result is wrapped in
 * BusinessIntResultOfIntegration, with error details copied on failure, and returned as XML inside
 * an IntegratedResult.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 伝票No連携クラス
    /// </summary>
    internal sealed class IntegrateDenpyoNo : PelrinixAccessorCore
    {
        /// <summary>
        /// Fixed program id passed as the first key to ExclusiveProcessScope in GetDenpyoNoCore.
        /// </summary>
        private string ProgramId
        {
            get { return "PA_DNO"; }
        }

        /// <summary>
        /// Prefix that GetDenpyoNoCore joins with "351", giving the scope key "BCDNO351".
        /// </summary>
        private string SymbolName
        {
            get { return "BCDNO"; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">システム情報のパス</param>
        /// <param name="callerId">起動元情報</param>
        public IntegrateDenpyoNo(string entityPath, string callerId) : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// VERBを実行する
        /// </summary>
        /// <param name="verb">VERB</param>
        /// <param name="condition">条件</param>
        /// <param name="query">条件</param>
        /// <returns>IntegratedResult</returns>
        public override IntegratedResult InvokeVerb(string verb, string condition, NameValueCollection query)
        {
            // Verb matching is exact and case-sensitive, so "get" or a null verb falls through to
            // the exception below.
            switch (verb)
            {
                case "Get":
                    // The condition is parsed and validated before GetDenpyoNoCore is called, so a
                    // missing or invalid condition throws before the exclusive scope is entered.
                    var getDenpyoNoCondition = DeserializeCondition(condition, query);
                    return GetDenpyoNoCore(query, getDenpyoNoCondition);
            }
            throw new TormetoIntegratedException(String.Format("VERB '{0}' が正しくありません。", verb));
        }

        /// <summary>
        /// 伝票Noを取得する。
        /// </summary>
        /// <param name="query">リクエスト情報</param>
        /// <param name="getDenpyoNoCondition">伝票No取得クラス</param>
        /// <returns>IntegratedResult</returns>
        private IntegratedResult GetDenpyoNoCore(NameValueCollection query, BEDenpyoNoCondition getDenpyoNoCondition)
        {
            // The lambda builds the IntegratedResult that ExclusiveProcessScope receives, and this
            // method returns whatever that call returns.
            return ExclusiveProcessScope(
                ProgramId, SymbolName + "351", () =>
                {
                    var integratedResult = new IntegratedResult();
                    // This placeholder is replaced in every listed case, and the default case
                    // throws, so it is never used as is.
                    var businessResult = new BusinessIntResult();
                    // Cases take one of two shapes. GetDenpyoNo takes only CallerId and
                    // UpdateLastDenpyoNo. GetDenpyoNoIntegration also takes the document date plus
                    // a trading partner code and/or department code.
                    switch (getDenpyoNoCondition.DenpyoNoTypeEnum)
                    {
                        case DenpyoNoType.MitsumoriNo:
                            businessResult = CPH2100Factory.Create().GetDenpyoNo(CallerId, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        case DenpyoNoType.JuchuNo:
                            businessResult = CPH3100Factory.Create().GetDenpyoNo(CallerId, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        case DenpyoNoType.UriageNo:
                            // CPH4100 serves three cases that differ only in the Denku value
                            // passed: Kake here, Kariden and Keiyaku below.
                            businessResult = CPH4100Factory.Create().GetDenpyoNoIntegration(CallerId, Denku.Kake, getDenpyoNoCondition.DenpyoHizukeIntDate, getDenpyoNoCondition.TorihikisakiCode, getDenpyoNoCondition.BumonCode, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        case DenpyoNoType.UriageKaridenNo:
                            businessResult = CPH4100Factory.Create().GetDenpyoNoIntegration(CallerId, Denku.Kariden, getDenpyoNoCondition.DenpyoHizukeIntDate, getDenpyoNoCondition.TorihikisakiCode, getDenpyoNoCondition.BumonCode, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        case DenpyoNoType.UriageKeiyakuNo:
                            businessResult = CPH4100Factory.Create().GetDenpyoNoIntegration(CallerId, Denku.Keiyaku, getDenpyoNoCondition.DenpyoHizukeIntDate, getDenpyoNoCondition.TorihikisakiCode, getDenpyoNoCondition.BumonCode, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        case DenpyoNoType.NyukinNo:
                            // This proxy and CPS6100 receive TorihikisakiCode but no BumonCode,
                            // while CPS4100 receives BumonCode but no TorihikisakiCode.
                            businessResult = CPH6100Factory.Create().GetDenpyoNoIntegration(CallerId, getDenpyoNoCondition.DenpyoHizukeIntDate, getDenpyoNoCondition.TorihikisakiCode, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        case DenpyoNoType.ChumonNo:
                            businessResult = CPS3100Factory.Create().GetDenpyoNo(CallerId, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        case DenpyoNoType.TehaiNo:
                            businessResult = CPS3500Factory.Create().GetDenpyoNo(CallerId, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        case DenpyoNoType.ShireNo:
                            // CPS4100 serves two cases, distinguished by Denku.Kake and
                            // Denku.Keiyaku.
                            businessResult = CPS4100Factory.Create().GetDenpyoNoIntegration(CallerId, Denku.Kake, getDenpyoNoCondition.DenpyoHizukeIntDate, getDenpyoNoCondition.BumonCode, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        case DenpyoNoType.ShireKeiyakuNo:
                            businessResult = CPS4100Factory.Create().GetDenpyoNoIntegration(CallerId, Denku.Keiyaku, getDenpyoNoCondition.DenpyoHizukeIntDate, getDenpyoNoCondition.BumonCode, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        case DenpyoNoType.ShiharaiNo:
                            businessResult = CPS6100Factory.Create().GetDenpyoNoIntegration(CallerId, getDenpyoNoCondition.DenpyoHizukeIntDate, getDenpyoNoCondition.TorihikisakiCode, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        case DenpyoNoType.SyukaNo:
                            businessResult = CPS2100Factory.Create().GetDenpyoNo(CallerId, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        case DenpyoNoType.FurikaeNo:
                            businessResult = CPSF100Factory.Create().GetDenpyoNo(CallerId, getDenpyoNoCondition.UpdateLastDenpyoNo);
                            break;
                        default:
                            // Any other enum value throws here, inside the scope, so no result is
                            // serialized.
                            throw new TormetoArgumentException(String.Format("'{0}'が指定されていません。", "対象伝票No"));
                    }
                    var returnInfo = new BusinessIntResultOfIntegration();
                    // BusinessValue is copied whether the call succeeded or failed.
                    returnInfo.BusinessValue = businessResult.BusinessValue;
                    // Error level, inner result, error code, message and InnerStatus are set only
                    // on Failure. Any other status leaves them at the defaults of a new
                    // BusinessIntResultOfIntegration.
                    if (businessResult.Status == BusinessStatus.Failure)
                    {
                        returnInfo.ErrorLevel = businessResult.ErrorLevel;
                        returnInfo.InnerResult = businessResult.InnerResult;
                        returnInfo.SetErrorInfo(businessResult.ErrorCode, businessResult.ErrorMessage);
                        returnInfo.InnerStatus = BusinessStatus.Failure;
                    }
                    // The caller receives the XML form of returnInfo, not the raw business value.
                    // All other fields of integratedResult keep their defaults.
                    integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(returnInfo);
                    return integratedResult;
                });
        }

        /// <summary>
        /// Get時の条件を解析する
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns>検索条件</returns>
        private BEDenpyoNoCondition DeserializeCondition(string condition, NameValueCollection query)
        {
            // Rejects null and empty strings before any XML parsing is attempted.
            if (String.IsNullOrEmpty(condition))
            {
                throw new TormetoArgumentException(String.Format("'{0}'が指定されていません。", "伝票Noの取得条件"));
            }
            var getDenpyoNoCondition = IntegrationHelper.DeserializeFromXml<BEDenpyoNoCondition>(condition);
            // When Validate returns false, the exception text is a fixed first line followed by
            // GetInvalidMessage. Each is appended with AppendLine, so the text ends with a line
            // break.
            if (!getDenpyoNoCondition.Validate())
            {
                var sb = new StringBuilder();
                sb.AppendLine("検索条件の指定が不正です。");
                sb.AppendLine(getDenpyoNoCondition.GetInvalidMessage());
                throw new TormetoIntegratedException(sb.ToString());
            }
            // The returned object comes from a second deserialization of the same string, so it is
            // a different instance from the one Validate checked.
            return IntegrationHelper.DeserializeFromXml<BEDenpyoNoCondition>(condition);
        }
    }
}
