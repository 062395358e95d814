/*
 * Looks up lot records for one product in read-only form: create, modify and erase are off and
 * SupportFind returns false. CopyToPelrinixCondition turns the AP condition into a
 * BE.BEInputLotInfoCondition. It copies single-value filters, picks InputDefault settings, and
 * attaches one BEInputSyohinInfo entry built from the product code and fallback settings. FindCore
 * rejects a condition without SyohinCode and otherwise calls FindLotIntegration on the
 * CPInputCommonExFactory proxy. CopyToAPEntity maps each returned lot onto BEInputInfoLot.
 */
using TORMETO.Pelrinix.ClientProxy;
using System;
using System.Collections.Generic;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using BE = TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    internal sealed class IntegrateInputInfoLot : PelrinixAccessor<BE.BEInputLotInfo, BEInputInfoLot, BE.BEInputLotInfoCondition, BEInputInfoLotCondition>
    {
        #region Constructor
        public IntegrateInputInfoLot(string entityPath, string callerId)
            : base(entityPath, callerId)
        {

        }
        #endregion

        #region SupportCreate/Modify/Erase
        protected override bool SupportCreate { get { return false; } }

        protected override bool SupportModify { get { return false; } }

        protected override bool SupportErase { get { return false; } }

        protected override bool SupportFind { get { return false; } }
        #endregion

        /// <summary>
        /// <b>インテグレーションロジック</b>Findを行うのに、子クラスで必ず実装する関数
        /// <remarks>
        ///  コールバックとして渡したデリゲートを使用して親クラスで実際の処理を実行します。
        ///  子クラスで戻り値を任意のAPエンティティのリストに変換する処理を実装します。
        /// </remarks>
        /// </summary>
        /// <param name="beCondition">BEコンディション</param>
        /// <returns>戻り値</returns>
        protected override BusinessEntityResult<List<BE.BEInputLotInfo>> FindCore(BE.BEInputLotInfoCondition beCondition)
        {
            // A null condition and an empty SyohinCode both throw, so the proxy is only reached
            // with a product code.
            if (beCondition == null || string.IsNullOrEmpty(beCondition.SyohinCode))
            {
                // エンドユーザーが使用するAPIだが「使用不可」のため、
                // TormetoIntegratedExceptionが発生した場合は、
                // PCAがログを出力するのみ行います。
                // PCAでGlobalHandlerName="TORMETO.Log.GlobalErrorHandling.GlobalErrorHandler"が設定されているように
                // TormetoIntegratedExceptionがMessageBox表示していないため、
                // 開発者へのエラー表示を行いたい場合は、
                // PCAのPCA.APIに対するエラーハンドラを追加してください
                throw new TormetoIntegratedException("この機能はサポートされていません。");
            }
            return CPInputCommonExFactory.Create().FindLotIntegration(this.CallerId, beCondition);
        }
        #region プロパティ・設定

        protected override BEInputInfoLot CopyToAPEntity(BE.BEInputLotInfo be, BEInputInfoLot ap)
        {
            var result = base.CopyToAPEntity(be, ap);

            // BEVersion is set to 1 on every mapped lot, whatever the source holds.
            result.BEVersion = 1;
            result.LotId = be.LotId;
            result.LotNo = be.LotNo;
            // Some names change on the way: LotYukoKigen goes to the IntDate field and LotGenka to
            // LotShireTanka.
            result.LotYukoKigenIntDate = be.LotYukoKigen;
            result.LotShiyoKubunEnum = be.LotShiyoKubun;
            result.LotShireTanka = be.LotGenka;
            // SortLot : 新規行の場合のみのためマッピングなし

            return result;
        }
        #endregion

        protected override BE.BEInputLotInfoCondition CopyToPelrinixCondition(BE.BEInputLotInfoCondition be, BEInputInfoLotCondition ap)
        {
            var result = base.CopyToPelrinixCondition(be, ap);

            // Each filter below is copied only when its operator is not None; otherwise the field
            // keeps the value from the base copy.
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.SyohinCode = ap.SyohinCodeCondition.Single;
            }
            if (ap.LotNoCondition.Operator != WhereQueryOperator.None)
            {
                result.LotNo = ap.LotNoCondition.Single;
            }

            #region InputSyohinInfoList

            if (ap.BaraSuryoCondition.Operator != WhereQueryOperator.None)
            {
                result.BaraSuryo = ap.BaraSuryoCondition.Single;
            }
            if (ap.SokoCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.SokoCode = ap.SokoCodeCondition.Single;
            }

            if (ap.KijunbiCondition.Operator != WhereQueryOperator.None)
            {
                // The Kijunbi filter fills the condition's DenpyoHiduke, not a field of the same
                // name.
                result.DenpyoHiduke = ap.KijunbiCondition.Single;
            }
            #endregion

            #region InputDefault
            {
                // Both checks must pass. An operator with IsLotShireTankaEnum set to Off, or no
                // operator at all, falls to GENKA_KINGAKU with IsLotShireTanka false, so these two
                // fields are always set as a matched pair.
                if (ap.IsLotShireTankaOperator != WhereQueryOperator.None && ap.IsLotShireTankaEnum == OnOffType.On)
                {
                    result.InputDefaultGenka = InputDefaultGenka.SHIIRE_TANKA_KINGAKU;
                    result.IsLotShireTanka = true;
                }
                else
                {
                    result.InputDefaultGenka = InputDefaultGenka.GENKA_KINGAKU;
                    result.IsLotShireTanka = false;
                }
            }

            if (ap.ShireTankaTypeOperator != WhereQueryOperator.None)
            {
                result.InputDefaultShireTanka = ap.ShireTankaTypeEnum;
            }
            else
            {
                // With no ShireTankaTypeOperator the default is SHIIRE_TANKA_MASTER.
                result.InputDefaultShireTanka = InputDefaultShireTanka.SHIIRE_TANKA_MASTER;
            }
            // InputDefaultKubun ISはモデルにないのでマッピングしない

            #endregion

            // Versionは新規行のため該当なし
            // SortLotは新規のため該当なし

            var shohinInfo = new BE.BEInputSyohinInfo();
            // This reads result.SyohinCode after the filter copy above. The entry therefore
            // carries the requested code, or the base value when no code operator was given, so
            // this line must stay below that copy.
            shohinInfo.SyohinCode = result.SyohinCode;

            if (ap.TaniKubunOperator != WhereQueryOperator.None)
            {
                shohinInfo.TaniKubun = ap.TaniKubunEnum;
            }
            else
            {
                // TaniKubun, TankaKeta, ZeikomiKubun and GenkaSyohizeiHasu each fall back to a
                // fixed value (BETU_TANI, Digit.Zero, TaxOut, NoneSpecified) when their operator
                // is None.
                shohinInfo.TaniKubun = PkbnType.BETU_TANI;
            }
            if (ap.TankaKetaOperator != WhereQueryOperator.None)
            {
                shohinInfo.TankaKeta = ap.TankaKetaEnum;
            }
            else
            {
                shohinInfo.TankaKeta = Digit.Zero;
            }
            // Irisu and ZeiRitsu have no fallback; without an operator they stay at whatever a new
            // BEInputSyohinInfo holds.
            if (ap.IrisuCondition.Operator != WhereQueryOperator.None)
            {
                shohinInfo.Irisu = ap.Irisu;
            }
            if (ap.ZeiRitsuCondition.Operator != WhereQueryOperator.None)
            {
                shohinInfo.ZeiRitsu = ap.ZeiRitsu;
            }
            if (ap.ZeikomiKubunOperator != WhereQueryOperator.None)
            {
                shohinInfo.ZeikomiKubun = ap.ZeikomiKubunEnum;
            }
            else
            {
                shohinInfo.ZeikomiKubun = TaxType.TaxOut;
            }
            if (ap.GenkaSyohizeiHasuOperator != WhereQueryOperator.None)
            {
                shohinInfo.GenkaSyohizeiHasu = ap.GenkaSyohizeiHasuEnum;
            }
            else
            {
                shohinInfo.GenkaSyohizeiHasu = TaxRoundType.NoneSpecified;
            }

            // The list is replaced rather than appended to, so the condition always carries
            // exactly one BEInputSyohinInfo entry.
            result.InputSyohinInfoList = new List<BE.BEInputSyohinInfo>();
            result.InputSyohinInfoList.Add(shohinInfo);

            return result;
        }
    }
}
