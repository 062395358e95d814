/*
 * Serves one report through PelrinixReportAccessor. CalculateOutput accepts only the "Calculate"
 * behavior before deferring to the base. CalculateOutputCore adds no fixed settings and passes the
 * BEH5200Condition unchanged, with CallerId, to the proxy from CPH5200Factory. The entity copy
 * sets a fixed BEVersion and copies each member, narrowing or renaming a few. The condition copy
 * writes the version, target, closing day, date range and flags every time, but fills each range
 * slot only when an item is chosen for it.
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
    /// <para>請求一覧表系の連携クラスです。</para>
    /// </summary>
    internal sealed class IntegrateSeikyuIchiranHyo :
      PelrinixReportAccessor<BEH5200, BESeikyuIchiranHyo, BEH5200Condition, BESeikyuIchiranHyoCondition>
    {
        /// <summary>
        /// 初期化する。
        /// </summary>
        /// <param name="entityPath">画面パス。</param>
        /// <param name="callerId">呼出し元類ID。他プロセスの場合は、空白を指定。</param>
        public IntegrateSeikyuIchiranHyo(string entityPath, string callerId)
          : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// <para>レポート印刷データを出力する。</para>
        /// </summary>
        /// <param name="behavior">実行モード。</param>
        /// <param name="condition">帳票の出力条件を格納したXML形式の文字列。</param>
        /// <returns>実行結果。</returns>
        public override IntegratedResult CalculateOutput(string behavior, string condition)
        {
            // An ordinal, case-sensitive test: null or "calculate" leads to the exception.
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
        /// <para>帳票の出力データを作成するメソッドを呼出し、出力結果の作成を依頼し、
        /// 出力結果を返却する。</para>
        /// </summary>
        /// <param name="behavior">実行モード。</param>
        /// <param name="beCondition">帳票の出力条件。</param>
        /// <returns>サーバから受け取ったBusinessEntityResult。</returns>
        protected override BusinessEntityResult<List<BEH5200>> CalculateOutputCore(
          string behavior, BEH5200Condition beCondition)
        {
            // 依頼クラスをファクトリを用いて作成し 依頼する。
            return CPH5200Factory.Create().CalculateOutputIntegration(this.CallerId, beCondition);
        }

        #region レイヤー間コピー

        /// <summary>
        /// <para>BusinessEntityからAPエンティティにコピーする処理。</para>
        /// </summary>
        /// <param name="be">BusinessEntity。</param>
        /// <param name="ap">APEntity。</param>
        /// <returns>APEntity。</returns>
        protected override BESeikyuIchiranHyo CopyToAPEntity(BEH5200 be, BESeikyuIchiranHyo ap)
        {
            // The entity from the base copy is reused; the assignments below replace anything it
            // set on the same members.
            BESeikyuIchiranHyo answer = base.CopyToAPEntity(be, ap);

            // The entity gets a fixed BEVersion, while the condition copy below takes BEVersion
            // from ap instead.
            answer.BEVersion = 2;
            answer.Key1Code = be.Key1Code;
            answer.Key1Mei1 = be.Key1Mei1;
            answer.Key2Code = be.Key2Code;
            answer.Key2Mei1 = be.Key2Mei1;
            answer.DataKubunEnum = be.DataKubun;
            answer.TokuisakiCode = be.TokuisakiCode;
            answer.TokuisakiMei1 = be.TokuisakiMei1;
            answer.TokuisakiMei2 = be.TokuisakiMei2;
            // SeikyuShimebi is narrowed to short for the entity. The condition copy goes the other
            // way and casts SeikyuShimebiCondition.Single to int.
            answer.SeikyuShimebi = (short)be.SeikyuShimebi;
            answer.KaisyuSyubetsuEnum = be.KaisyuSyubetsu;
            answer.KaisyuYoteibiIntDate = be.KaisyuYoteibi;
            answer.KaisyuHohoEnum = be.KaisyuHoho;
            answer.SeikyuKikanKaishiIntDate = be.SeikyuKikanKaishi;
            answer.SeikyuKikanSyuryoIntDate = be.SeikyuKikanSyuryo;
            answer.ZenkaiSeikyugaku = be.ZenkaiSeikyugaku;
            // Renamed on the way: Nyukingaku becomes KikanNyukingaku and InsatsuFlg becomes
            // InsatsuFlagEnum.
            answer.KikanNyukingaku = be.Nyukingaku;
            answer.NyukinChoseigaku = be.NyukinChoseigaku;
            answer.ZeikomiUriagedaka = be.ZeikomiUriagedaka;
            answer.SotoZeigaku = be.SotoZeigaku;
            answer.UchiZeigaku = be.UchiZeigaku;
            answer.Hosei = be.Hosei;
            answer.ZandakaChosei = be.ZandakaChosei;
            answer.DenpyoMaisu = be.DenpyoMaisu;
            answer.InsatsuFlagEnum = be.InsatsuFlg;

            return answer;
        }

        /// <summary>
        /// <para>BusinessEntityからKonCondtionにコピーする処理。</para>
        /// </summary>
        /// <param name="be">BusinessEntity。</param>
        /// <param name="ap">APEntity。</param>
        /// <returns>BusinessEntity。</returns>
        protected override BEH5200Condition CopyToPelrinixCondition(
          BEH5200Condition be, BESeikyuIchiranHyoCondition ap)
        {
            // Members not written below keep the value from the base copy.
            BEH5200Condition answer = base.CopyToPelrinixCondition(be, ap);

            answer.BEVersion = ap.BEVersion;
            answer.OutputTarget = ap.OutputTargetEnum;
            answer.SeikyuShimebi = (int)ap.SeikyuShimebiCondition.Single;
            // Unlike the range slots, the date range and both flags are written with no operator
            // check. Each flag is true only for OnOffType.On.
            answer.SeikyubiFrom = ap.SeikyubiCondition.From;
            answer.SeikyubiTo = ap.SeikyubiCondition.To;
            answer.IsZandakaNashiTokuisaki = (ap.IsZandakaNashiTokuisakiEnum == OnOffType.On) ? true : false;
            answer.IsZandakaAriTokuisaki = (ap.IsZandakaAriTokuisakiEnum == OnOffType.On) ? true : false;

            answer.Key1 = ap.Key1Enum;
            answer.Key2 = ap.Key2Enum;
            answer.Hani1 = ap.Hani1Enum;
            // The bounds are copied only when the chosen Hani1 item is not KomokuID.None. Slots 2
            // and 3 are tested on their own, so any mix of chosen and empty slots is allowed.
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
