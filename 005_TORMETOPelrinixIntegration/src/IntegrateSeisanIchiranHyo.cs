/*
 * Serves one report through PelrinixReportAccessor. CalculateOutput accepts only the "Calculate"
 * behavior before deferring to the base. CalculateOutputCore passes the BES5200Condition
 * unchanged, with CallerId, to the proxy from CPS5200Factory. The entity copy sets a fixed
 * BEVersion and copies each member, converting a few types. The condition copy writes the version,
 * target, closing day, date range and flags every time, but fills each range slot only when an
 * item is chosen for it.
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
    /// 精算一覧表系の連携クラスです。
    /// </summary>
    internal sealed class IntegrateSeisanIchiranHyo :
      PelrinixReportAccessor<BES5200, BESeisanIchiranHyo, BES5200Condition, BESeisanIchiranHyoCondition>
    {
        /// <summary>
        /// 初期化する。
        /// </summary>
        /// <param name="entityPath">画面パス。</param>
        /// <param name="callerId">呼出し元類ID。他プロセスの場合は、空白を指定。</param>
        public IntegrateSeisanIchiranHyo(string entityPath, string callerId)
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
            // An ordinal, case-sensitive test: null or any other casing leads to the exception.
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
        protected override BusinessEntityResult<List<BES5200>> CalculateOutputCore(
          string behavior, BES5200Condition beCondition)
        {
            // 依頼クラスをファクトリを用いて作成し 依頼する。
            return CPS5200Factory.Create().CalculateOutputIntegration(this.CallerId, beCondition);
        }

        #region レイヤー間コピー

        /// <summary>
        /// BusinessEntityからAPエンティティにコピーする処理。
        /// </summary>
        /// <param name="be">BusinessEntity。</param>
        /// <param name="ap">APEntity。</param>
        /// <returns>APEntity。</returns>
        protected override BESeisanIchiranHyo CopyToAPEntity(BES5200 be, BESeisanIchiranHyo ap)
        {
            // The entity from the base copy is reused; the assignments below replace anything it
            // set on the same members.
            BESeisanIchiranHyo answer = base.CopyToAPEntity(be, ap);

            // The entity gets a fixed BEVersion, while the condition copy takes BEVersion from ap.
            answer.BEVersion = 2;
            answer.Key1Code = be.Key1Code;
            answer.Key1Mei1 = be.Key1Mei1;
            answer.Key2Code = be.Key2Code;
            answer.Key2Mei1 = be.Key2Mei1;
            answer.DataKubunEnum = be.DataKubun;
            answer.ShiharaisakiCode = be.ShiharaisakiCode;
            answer.ShiharaisakiMei1 = be.ShiharaisakiMei1;
            answer.ShiharaisakiMei2 = be.ShiharaisakiMei2;
            // ShiharaiShimebi is narrowed to short here. On the condition side the closing day
            // goes the other way, cast to int.
            answer.ShiharaiShimebi = (short)be.ShiharaiShimebi;
            answer.ShiharaiSyubetsuEnum = be.ShiharaiSyubetsu;
            answer.ShiharaiYoteibiIntDate = be.ShiharaiYoteibi;
            answer.ShiharaiHohoEnum = be.ShiharaiHoho;
            answer.SeisanKikanKaishiIntDate = be.SeisanKikanKaishi;
            answer.SeisanKikanSyuryoIntDate = be.SeisanKikanSyuryo;
            answer.ZengetsuZandaka = be.ZengetsuZandaka;
            // Shiharaigaku is renamed to KikanShiharaigaku.
            answer.KikanShiharaigaku = be.Shiharaigaku;
            answer.ShiharaiChoseigaku = be.ShiharaiChoseigaku;
            answer.ZeikomiShiredaka = be.ZeikomiShiredaka;
            answer.SotoZeigaku = be.SotoZeigaku;
            answer.UchiZeigaku = be.UchiZeigaku;
            answer.Hosei = be.Hosei;
            answer.ZandakaChosei = be.ZandakaChosei;
            // DenpyoMaisu is cast to decimal for the entity.
            answer.DenpyoMaisu = (decimal)be.DenpyoMaisu;
            answer.InsatsuFlagEnum = be.InsatsuFlg;

            return answer;
        }

        /// <summary>
        /// BusinessEntityからKonCondtionにコピーする処理。
        /// </summary>
        /// <param name="be">BusinessEntity。</param>
        /// <param name="ap">APEntity。</param>
        /// <returns>BusinessEntity。</returns>
        protected override BES5200Condition CopyToPelrinixCondition(
          BES5200Condition be, BESeisanIchiranHyoCondition ap)
        {
            // Members not written below keep the value from the base copy.
            BES5200Condition answer = base.CopyToPelrinixCondition(be, ap);

            answer.BEVersion = ap.BEVersion;
            answer.OutputTarget = ap.OutputTargetEnum;
            // SeisanShimebi is read from ShiharaiShimebiCondition.Single and cast to int.
            answer.SeisanShimebi = (int)ap.ShiharaiShimebiCondition.Single;
            // The date range and both flags are written with no operator check. Each flag is true
            // only for OnOffType.On.
            answer.SeisanbiFrom = ap.SeisanbiCondition.From;
            answer.SeisanbiTo = ap.SeisanbiCondition.To;
            answer.IsZandakaNashiShiharaisaki = (ap.IsZandakaNashiShiharaisakiEnum == OnOffType.On) ? true : false;
            answer.IsZandakaAriShiharaisaki = (ap.IsZandakaAriShiharaisakiEnum == OnOffType.On) ? true : false;

            answer.Key1 = ap.Key1Enum;
            answer.Key2 = ap.Key2Enum;
            answer.Hani1 = ap.Hani1Enum;
            // The bounds are copied only when the chosen Hani1 item is not KomokuID.None. Slots 2
            // and 3 are tested on their own, so a None slot keeps the base's bounds.
            if (answer.Hani1 != KomokuID.None)
            {
                answer.Hani1From = ap.Hani1Condition.From;
                answer.Hani1To = ap.Hani1Condition.To;
            }
            answer.Hani2 = ap.Hani2Enum;
            if (answer.Hani2 != KomokuID.None)
            {
                answer.Hani2From = ap.Hani2Condition.From;
                answer.Hani2To = ap.Hani2Condition.To;
            }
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
