/*
 * Serves one report through PelrinixReportAccessor. CalculateOutput accepts only the "Calculate"
 * behavior before deferring to the base. CalculateOutputCore forces fixed display and inclusion
 * settings onto the BES7400Condition and sends it with CallerId to the proxy from CPS7400Factory.
 * The entity copy starts from the base result, sets a fixed BEVersion and copies each amount
 * member. The condition copy always writes Kamoku, Key1, Key2, OutputOrder and both flags. It
 * copies the period and the three range slots only when each one is marked as set.
 */
namespace TORMETO.Pelrinix.Integration
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    using TORMETO.ApplicationIntegration;
    using TORMETO.Pelrinix.ClientProxy;
    using TORMETO.Pelrinix.Tools;
    using TORMETO.Pelrinix.BusinessEntity;
    using TORMETO.BaseFramework;

    /// <summary>
    /// 買掛残高表系の連携クラスです。
    /// </summary>
    internal sealed class IntegrateKaikakeZandakaHyo :
      PelrinixReportAccessor<BES7400, BEKaikakeZandakaHyo, BES7400Condition, BEKaikakeZandakaHyoCondition>
    {
        /// <summary>
        /// 初期化する。
        /// </summary>
        /// <param name="entityPath">画面パス。</param>
        /// <param name="callerId">呼出し元類ID。他プロセスの場合は、空白を指定。</param>
        public IntegrateKaikakeZandakaHyo(string entityPath, string callerId)
          : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// レポート印刷データを出力する。
        /// </summary>
        /// <param name="behavior">実行モード。</param>
        /// <param name="condition">帳票の出力条件を格納したXML形式の文字列。</param>
        /// <returns>実行結果。</returns>
        public override IntegratedResult CalculateOutput(string behavior, string condition)
        {
            // The comparison is ordinal and case-sensitive, so only the exact text "Calculate"
            // passes; a null or differently cased behavior throws.
            if (string.Equals(behavior, "Calculate"))
            {
                return base.CalculateOutput(behavior, condition);
            }
            else
            {
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                  string.Format("BEHAVIOR '{0}' が正しくありません。", behavior));
            }
        }

        /// <summary>
        /// 帳票の出力データを作成するメソッドを呼出し、出力結果の作成を依頼し、
        /// 出力結果を返却する。
        /// </summary>
        /// <param name="behavior">実行モード。</param>
        /// <param name="beCondition">帳票の出力条件。</param>
        /// <returns>サーバから受け取ったBusinessEntityResult。</returns>
        protected override BusinessEntityResult<List<BES7400>> CalculateOutputCore(
          string behavior, BES7400Condition beCondition)
        {
            // 各条件の設定
            if (beCondition != null)
            {
                // 「表示単位」「支払内訳」を固定で設定する
                beCondition.AmountDisplayType = AmountDisplayType.OneYen;
                beCondition.IsShiharaiUchiwake = true;

                // These two flags are also forced on, beside the two named in the comment above.
                // Like those, they replace any value the caller sent, and all four are skipped
                // when beCondition is null.
                beCondition.IsMibaraiSaimu = true;
                beCondition.IsMibarai = true;
            }
            // 依頼クラスをファクトリを用いて作成し 依頼する。
            return CPS7400Factory.Create().CalculateOutputIntegration(this.CallerId, beCondition);
        }

        #region レイヤー間コピー

        /// <summary>
        /// BusinessEntityからAPエンティティにコピーする処理。
        /// </summary>
        /// <param name="be">BusinessEntity。</param>
        /// <param name="ap">APEntity。</param>
        /// <returns>APEntity。</returns>
        protected override BEKaikakeZandakaHyo CopyToAPEntity(BES7400 be, BEKaikakeZandakaHyo ap)
        {
            // The base copy runs first; every assignment below replaces what it set on the same
            // member.
            BEKaikakeZandakaHyo answer = base.CopyToAPEntity(be, ap);

            // BEVersion is given a fixed value on every row.
            answer.BEVersion = 2;
            answer.Key1Code = be.Key1Code;
            answer.Key1Mei1 = be.Key1Mei1;
            answer.Key2Code = be.Key2Code;
            answer.Key2Mei1 = be.Key2Mei1;
            answer.ShiresakiCode = be.ShiresakiCode;
            answer.ShiresakiMei1 = be.ShiresakiMei1;
            answer.ShiresakiMei2 = be.ShiresakiMei2;
            answer.KurikoshiZandaka = be.KurikoshiZandaka;
            answer.DataKubunEnum = be.DataKubun;
            answer.Genkin = be.Genkin;
            answer.Kogitte = be.Kogitte;
            answer.Furikomi = be.Furikomi;
            answer.Tegata = be.Tegata;
            answer.Sosai = be.Sosai;
            answer.Nebiki = be.Nebiki;
            answer.Sonota = be.Sonota;
            answer.Densai = be.Densai;
            answer.TegataZandaka = be.TegataZandaka;
            answer.ShiharaiGokei = be.ShiharaiGokei;
            answer.MibaraiZandaka = be.MibaraiZandaka;
            // Two amounts change name here: Shiredaka becomes ZeinukiShiredaka and ZeikomiShire
            // becomes ZeikomiShiredaka.
            answer.ZeinukiShiredaka = be.Shiredaka;
            answer.SyohizeiTo = be.SyohizeiTo;
            answer.ZeikomiShiredaka = be.ZeikomiShire;
            answer.SashihikiZandaka = be.SashihikiZandaka;
            answer.MibaraiSaimu = be.MibaraiSaimu;

            return answer;
        }

        /// <summary>
        /// BusinessEntityからKonCondtionにコピーする処理。
        /// </summary>
        /// <param name="be">BusinessEntity。</param>
        /// <param name="ap">APEntity。</param>
        /// <returns>BusinessEntity。</returns>
        protected override BES7400Condition CopyToPelrinixCondition(
          BES7400Condition be, BEKaikakeZandakaHyoCondition ap)
        {
            // Members not written below keep the value from the base copy.
            BES7400Condition answer = base.CopyToPelrinixCondition(be, ap);

            // 出力科目
            answer.Kamoku = ap.OutputSheetEnum;

            // 集計期間
            if (ap.SyukeiKikanCondition.Operator != WhereQueryOperator.None)
            {
                // The period is copied only when SyukeiKikanCondition has an operator. With None,
                // CalcDateFrom and CalcDateTo keep the base's values.
                answer.CalcDateFrom = ap.SyukeiKikanCondition.From;
                answer.CalcDateTo = ap.SyukeiKikanCondition.To;
            }

            // キー１
            answer.Key1 = ap.Key1Enum;
            // キー２
            answer.Key2 = ap.Key2Enum;
            // 出力順
            answer.OutputOrder = ap.OrderEnum;
            // ０残仕入先を印刷する
            answer.IsZandakaShiharaisaki = (ap.IsZandakaShiharaisakiEnum == OnOffType.On) ? true : false;
            // 手形支払がある仕入先を印刷する
            answer.IsTegata = (ap.IsTegataEnum == OnOffType.On) ? true : false;
            // 範囲１
            answer.Hani1 = ap.Hani1Enum;
            // The test reads the value just copied from Hani1Enum. For KomokuID.None the bounds
            // are not copied; for any other item both From and To come from Hani1Condition. Slots
            // 2 and 3 apply the same rule on their own. For example, Hani1 None with Hani2 set
            // copies only the second range.
            if (answer.Hani1 != KomokuID.None)
            {
                answer.Hani1From = ap.Hani1Condition.From;
                answer.Hani1To = ap.Hani1Condition.To;
            }
            // 範囲２
            answer.Hani2 = ap.Hani2Enum;
            if (answer.Hani2 != KomokuID.None)
            {
                answer.Hani2From = ap.Hani2Condition.From;
                answer.Hani2To = ap.Hani2Condition.To;
            }
            // 範囲３
            answer.Hani3 = ap.Hani3Enum;
            if (answer.Hani3 != KomokuID.None)
            {
                answer.Hani3From = ap.Hani3Condition.From;
                answer.Hani3To = ap.Hani3Condition.To;
            }

            return answer;
        }
        #endregion
    }
}
