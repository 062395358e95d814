/*
 * Serves one report through the generic PelrinixReportAccessor. CalculateOutput accepts only the
 * "Calculate" behavior before handing off to the base. CalculateOutputCore forces fixed output
 * settings onto the BES6700Condition and sends it with CallerId to the proxy that CPS6700Factory
 * creates. The two copy overrides start from the base result and then fill in members for this
 * report, so any value set here replaces what the base put there. Condition members from the
 * caller are copied only when their operator or value marks them as set.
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
    /// 振込一覧表の連携クラスです。
    /// </summary>
    internal sealed class IntegrateFurikomiIchiranHyo :
      PelrinixReportAccessor<BES6700, BEFurikomiIchiranHyo, BES6700Condition, BEFurikomiIchiranHyoCondition>
    {
        /// <summary>
        /// 初期化する。
        /// </summary>
        /// <param name="entityPath">画面パス。</param>
        /// <param name="callerId">呼出し元類ID。他プロセスの場合は、空白を指定。</param>
        public IntegrateFurikomiIchiranHyo(string entityPath, string callerId)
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
            // string.Equals on two strings is an ordinal, case-sensitive comparison, so
            // "calculate" or a null behavior goes to the exception branch.
            if (string.Equals(behavior, "Calculate"))
            {
                return base.CalculateOutput(behavior, condition);
            }
            else
            {
                // The rejected behavior is embedded in the message; a null behavior formats as
                // empty quotes.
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
        protected override BusinessEntityResult<List<BES6700>> CalculateOutputCore(
          string behavior, BES6700Condition beCondition)
        {
            // 各条件の設定
            if (beCondition != null)
            {
                // 「出力形式」「出力用途」「振込手数料」を固定で設定する
                beCondition.OutputYoshiki = BES6700.OutputYoshikiType.NinkaYoshikiSofubutsu;
                // These assignments replace whatever beCondition already carried, so the caller
                // cannot choose these three settings. When beCondition is null they are skipped,
                // and null goes to the proxy as is.
                beCondition.OutputYoto = BES6700.OutputYotoType.SofubutsuYo;
                beCondition.IsFurikomiTesuryo = true;
            }
            // 依頼クラスをファクトリを用いて作成し 依頼する。
            return CPS6700Factory.Create().CalculateOutputIntegration(this.CallerId, beCondition);
        }

        #region レイヤー間コピー

        /// <summary>
        /// BusinessEntityからAPエンティティにコピーする処理。
        /// </summary>
        /// <param name="be">BusinessEntity。</param>
        /// <param name="ap">APEntity。</param>
        /// <returns>APEntity。</returns>
        protected override BEFurikomiIchiranHyo CopyToAPEntity(BES6700 be, BEFurikomiIchiranHyo ap)
        {
            // The entity returned by the base copy is the one filled and returned here.
            BEFurikomiIchiranHyo answer = base.CopyToAPEntity(be, ap);

            answer.BEVersion = 300;
            // Some members change name on the way across, for example KaisyaKozaId to KozaId and
            // KinyukikanKana to KinyuKikanMeiKana.
            answer.KozaId = be.KaisyaKozaId;
            answer.KozaCode = be.KaisyaKozaCode;
            answer.FurikomisakiMei = be.FurikomisakiMei;
            answer.KinyuKikanId = be.KinyuKikanId;
            answer.ShitenId = be.ShitenId;
            answer.KinyuKikanCode = be.KinyukikanCode;
            answer.KinyuKikanMei = be.KinyukikanMei;
            answer.KinyuKikanMeiKana = be.KinyukikanKana;
            answer.MiseBango = be.MiseBango;
            answer.ShitenMeiKana = be.ShitenKana;
            answer.ShitenMei = be.ShitenMei;
            // 預金種目は空白不可のため念のためチェック
            answer.YokinSyumokuEnum = (be.YokinSyumoku == DepositType.None) ? DepositType.Futsu : be.YokinSyumoku;
            answer.KozaBango = be.KozaBango;
            answer.ItakuBango = be.ItakuBango;
            answer.TesuryoFutanEnum = be.TesuryoFutan;
            answer.TesuryoKubunEnum = be.TesuryoKubun;
            answer.TeigakuRyokin = be.TeigakuRyokin;
            answer.SokinHohoEnum = be.SokinHoho;
            answer.TesuryoKyokaigaku = be.TesuryoKyokaigaku;
            answer.DataKubunEnum = be.DataKubun;
            answer.ShiharaisakiCode = be.ShiharaisakiCode;
            answer.ShiharaisakiMei1 = be.ShiharaisakiMei1;
            answer.ShiharaisakiMeiKana = be.ShiharaisakiKana;
            answer.Furikomi = be.Furikomi;
            answer.Sonota = be.Sonota;
            answer.FurikomiKingaku = be.FurikomiKingaku;
            answer.FurikomiTesuryo = be.FurikomiTesuryo;
            // Each boolean maps to OnOffType: true becomes On and false becomes Off.
            answer.IsTohoFutanEnum = (be.IsTohoFutan) ? OnOffType.On : OnOffType.Off;
            answer.IsTesuryoSagakuEnum = (be.IsTesuryoSagaku) ? OnOffType.On : OnOffType.Off;
            answer.Kensu = be.Kensu;

            return answer;
        }

        /// <summary>
        /// BusinessEntityからKonCondtionにコピーする処理。
        /// </summary>
        /// <param name="be">BusinessEntity。</param>
        /// <param name="ap">APEntity。</param>
        /// <returns>BusinessEntity。</returns>
        protected override BES6700Condition CopyToPelrinixCondition(
          BES6700Condition be, BEFurikomiIchiranHyoCondition ap)
        {
            BES6700Condition answer = base.CopyToPelrinixCondition(be, ap);

            // 口座コード
            if (ap.KozaCodeCondition.Operator != WhereQueryOperator.None)
            {
                // Both ends of the range are copied together and only when KozaCodeCondition has
                // an operator. With None, the base's range stays even if KozaCodeFrom and
                // KozaCodeTo hold values.
                answer.KaisyaKozaCodeFrom = ap.KozaCodeFrom;
                answer.KaisyaKozaCodeTo = ap.KozaCodeTo;
            }
            // 振込日
            if (ValidateTool.ValidateIntDate((IntDate)ap.Furikomibi) && (IntDate)ap.Furikomibi != IntDate.Empty)
            {
                // Written only when the cast IntDate passes ValidateIntDate and is not
                // IntDate.Empty; otherwise the base's Furikomibi stays.
                answer.Furikomibi = (IntDate)ap.Furikomibi;
            }
            // マスタ参照
            answer.IsMasterSansyo = (ap.IsMasterSansyoEnum == OnOffType.On) ? true : false;
            // 印字順
            if (ap.OutputSortOperator != WhereQueryOperator.None)
            {
                // IsMasterSansyo above is always written and is true only for On, but OutputSort
                // is written only when OutputSortOperator is not None.
                answer.OutputSort = ap.OutputSortEnum;
            }

            return answer;
        }
        #endregion
    }
}
