// Stand-in for the other Pelrinix client proxy factories (TORMETO.Pelrinix.ClientProxy): look-ups
// (price masters, partners, banks, indexes, basic information, users, input settings), reports,
// closings and history deletion, reconciliation and approval, which the Pelrinix business server
// stand-in works out from what it keeps; and the exclusive-process and data-area proxies.
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.ClientProxy
{
    /// <summary>
    /// 検索だけのプロキシ。保存しているその型のエンティティを、マスタの検索と同じく条件で探します。
    /// </summary>
    public class CPLookupProxy<PE, PCond> where PE : class where PCond : class
    {
        public BusinessEntityResult<List<PE>> FindIntegration(string callerId, PCond condition)
        {
            return PelrinixServerStandIn.Find<PE>(callerId, condition);
        }
    }

    public class CPAitesaki : CPLookupProxy<BEAitesaki, BEAitesakiCondition> { }
    public static class CPAitesakiFactory { public static CPAitesaki Create() { return new CPAitesaki(); } }

    public class CPSenpoTantosya : CPLookupProxy<BESenpoTantosya, BESenpoTantosyaCondition> { }
    public static class CPSenpoTantosyaFactory { public static CPSenpoTantosya Create() { return new CPSenpoTantosya(); } }

    public class CPC1K00 : CPLookupProxy<BEMasterSsq, BEMasterSsqCondition> { }
    public static class CPC1K00Factory { public static CPC1K00 Create() { return new CPC1K00(); } }

    public class CPC1L00 : CPLookupProxy<BEMasterSpq, BEMasterSpqCondition> { }
    public static class CPC1L00Factory { public static CPC1L00 Create() { return new CPC1L00(); } }

    public class CPC1M00 : CPLookupProxy<BEMasterTaniBetsuTanka, BEMasterTaniBetsuTankaCondition> { }
    public static class CPC1M00Factory { public static CPC1M00 Create() { return new CPC1M00(); } }

    public class CPC1N00 : CPLookupProxy<BEMasterTaniBetsuKikanTanka, BEMasterTaniBetsuKikanTankaCondition> { }
    public static class CPC1N00Factory { public static CPC1N00 Create() { return new CPC1N00(); } }

    public class CPC1P00 : CPLookupProxy<BEMasterSsq, BEMasterSsqCondition> { }
    public static class CPC1P00Factory { public static CPC1P00 Create() { return new CPC1P00(); } }

    public class CPC1Q00 : CPLookupProxy<BEMasterSpq, BEMasterSpqCondition> { }
    public static class CPC1Q00Factory { public static CPC1Q00 Create() { return new CPC1Q00(); } }

    public class CPH1C00 : CPLookupProxy<BEMasterPms, BEMasterPmsCondition> { }
    public static class CPH1C00Factory { public static CPH1C00 Create() { return new CPH1C00(); } }

    public class CPH1M00 : CPLookupProxy<BEMasterSpm, BEMasterSpmCondition> { }
    public static class CPH1M00Factory { public static CPH1M00 Create() { return new CPH1M00(); } }

    public class CPH1N00 : CPLookupProxy<BEMasterTsp, BEMasterTspCondition> { }
    public static class CPH1N00Factory { public static CPH1N00 Create() { return new CPH1N00(); } }

    public class CPH1P00 : CPLookupProxy<BEMasterTsq, BEMasterTsqCondition> { }
    public static class CPH1P00Factory { public static CPH1P00 Create() { return new CPH1P00(); } }

    public class CPH1Q00 : CPLookupProxy<BEMasterTpq, BEMasterTpqCondition> { }
    public static class CPH1Q00Factory { public static CPH1Q00 Create() { return new CPH1Q00(); } }

    public class CPS1C00 : CPLookupProxy<BEMasterPms, BEMasterPmsCondition> { }
    public static class CPS1C00Factory { public static CPS1C00 Create() { return new CPS1C00(); } }

    /// <summary>伝票承認</summary>
    public class CPCK400 : CPLookupProxy<BECK400, BECK400Condition>
    {
        public BEResultListForIntegrationSlipApprove BatchModifyApproveIntegration(string callerId, BESlipApproveCondition condition)
        {
            return PelrinixServerStandIn.Approve(callerId, condition, false);
        }

        public BEResultListForIntegrationSlipApprove BatchModifyApproveIntegrationWholeTransaction(string callerId, BESlipApproveCondition condition)
        {
            return PelrinixServerStandIn.Approve(callerId, condition, true);
        }
    }
    public static class CPCK400Factory { public static CPCK400 Create() { return new CPCK400(); } }

    public class CPAreaUser
    {
        public BusinessEntityResult<List<BEAreaUser>> Find(string callerId, BEAreaUserCondition condition)
        {
            return PelrinixServerStandIn.AreaUsers(callerId, condition);
        }
    }
    public static class CPAreaUserFactory { public static CPAreaUser Create() { return new CPAreaUser(); } }

    public class CPC1100
    {
        public BusinessEntityResult<BEKihonJoho> Get(string callerId)
        {
            return PelrinixServerStandIn.KihonJoho(callerId);
        }
    }
    public static class CPC1100Factory { public static CPC1100 Create() { return new CPC1100(); } }

    public class CPInputCommonEx
    {
        public BusinessEntityResult<List<BEInputLotInfo>> FindLotIntegration(string callerId, BEInputLotInfoCondition condition)
        {
            return PelrinixServerStandIn.LotInfo(callerId, condition);
        }

        /// <summary>入力プログラムの設定：保存している設定です。</summary>
        public BusinessEntityResult<List<BEAMC>> FindInputSettings(string callerId)
        {
            return PelrinixServerStandIn.Find<BEAMC>(callerId, null);
        }
    }
    public static class CPInputCommonExFactory { public static CPInputCommonEx Create() { return new CPInputCommonEx(); } }

    public class CPS1A00
    {
        public BusinessEntityResult<List<BEBank>> FindBank(string callerId, BEBankCondition condition)
        {
            return PelrinixServerStandIn.FindBanks(condition);
        }

        public BusinessEntityResult<List<BEBankBranch>> FindBankBranch(string callerId, BEBankBranchCondition condition)
        {
            return PelrinixServerStandIn.FindBankBranches(condition);
        }

        /// <summary>会社の口座：保存している口座です。</summary>
        public BusinessEntityResult<List<BEBankAccount>> FindAccount(string callerId, BEBankAccountCondition condition)
        {
            return PelrinixServerStandIn.Find<BEBankAccount>(callerId, condition);
        }
    }
    public static class CPS1A00Factory { public static CPS1A00 Create() { return new CPS1A00(); } }

    public class CPSakuin
    {
        public BusinessEntityResult<List<BESakuinBiko>> FindBiko(string callerId, BESakuinCondition condition)
        {
            return PelrinixServerStandIn.Biko(callerId, condition);
        }

        public BusinessEntityResult<List<BESakuinLms>> FindLmsIntegration(string callerId, BESakuinCondition condition)
        {
            return StandInReports.SakuinLot(callerId, condition);
        }

        public BusinessEntityResult<List<BESakuinTekiyomei>> FindTekiyomei(string callerId, BESakuinCondition condition)
        {
            return PelrinixServerStandIn.Tekiyomei(callerId, condition);
        }

        public BusinessEntityResult<List<BESakuinTradingResult>> FindTradingResultIntegration(string callerId, BESakuinCondition condition)
        {
            return PelrinixServerStandIn.TradingResult(callerId, condition);
        }
    }
    public static class CPSakuinFactory { public static CPSakuin Create() { return new CPSakuin(); } }

    /// <summary>請求一覧表。保存している売上伝票と入金伝票から集計します。</summary>
    public class CPH5200
    {
        public BusinessEntityResult<List<BEH5200>> CalculateOutputIntegration(string callerId, BEH5200Condition condition)
        {
            return StandInReports.SeikyuIchiran(callerId, condition);
        }
    }
    public static class CPH5200Factory { public static CPH5200 Create() { return new CPH5200(); } }

    /// <summary>売掛残高表。保存している売上伝票と入金伝票から集計します。</summary>
    public class CPH7400
    {
        public BusinessEntityResult<List<BEH7400>> CalculateOutputIntegration(string callerId, BEH7400Condition condition)
        {
            return StandInReports.UrikakeZandaka(callerId, condition);
        }
    }
    public static class CPH7400Factory { public static CPH7400 Create() { return new CPH7400(); } }

    /// <summary>精算一覧表。保存している仕入伝票と支払伝票から集計します。</summary>
    public class CPS5200
    {
        public BusinessEntityResult<List<BES5200>> CalculateOutputIntegration(string callerId, BES5200Condition condition)
        {
            return StandInReports.SeisanIchiran(callerId, condition);
        }
    }
    public static class CPS5200Factory { public static CPS5200 Create() { return new CPS5200(); } }

    /// <summary>振込一覧表。保存している支払伝票の振込から集計します。</summary>
    public class CPS6700
    {
        public BusinessEntityResult<List<BES6700>> CalculateOutputIntegration(string callerId, BES6700Condition condition)
        {
            return StandInReports.FurikomiIchiran(callerId, condition);
        }
    }
    public static class CPS6700Factory { public static CPS6700 Create() { return new CPS6700(); } }

    /// <summary>買掛残高表。保存している仕入伝票と支払伝票から集計します。</summary>
    public class CPS7400
    {
        public BusinessEntityResult<List<BES7400>> CalculateOutputIntegration(string callerId, BES7400Condition condition)
        {
            return StandInReports.KaikakeZandaka(callerId, condition);
        }
    }
    public static class CPS7400Factory { public static CPS7400 Create() { return new CPS7400(); } }

    /// <summary>在庫数の照会。保存している伝票の数量から求めます。</summary>
    public class CPSA100
    {
        public BusinessEntityResult<List<BESA100>> CalculateOutputIntegration(string callerId, BESA100Condition condition)
        {
            return StandInReports.ZaikosuNoSyokai(callerId, condition);
        }
    }
    public static class CPSA100Factory { public static CPSA100 Create() { return new CPSA100(); } }

    /// <summary>在庫集計表。保存している伝票の数量から集計します。</summary>
    public class CPSA200
    {
        public BusinessEntityResult<List<BESA200>> CalculateOutputIntegration(string callerId, BESA200Condition condition)
        {
            return StandInReports.ZaikoSyukei(callerId, condition);
        }
    }
    public static class CPSA200Factory { public static CPSA200 Create() { return new CPSA200(); } }

    /// <summary>在庫一覧表。保存している伝票の数量から集計します。</summary>
    public class CPSA400
    {
        public BusinessEntityResult<List<BESA400>> CalculateOutputIntegration(string callerId, BESA400Condition condition)
        {
            return StandInReports.ZaikoIchiran(callerId, condition);
        }
    }
    public static class CPSA400Factory { public static CPSA400 Create() { return new CPSA400(); } }

    /// <summary>請求締め：締切（請求期間・締日・得意先）を記録します。</summary>
    public class CPH5100
    {
        public BusinessResult BatchModifyDeadlineIntegration(string callerId, BEH5100Condition condition)
        {
            return PelrinixServerStandIn.Close(callerId, PelrinixServerStandIn.ClosingKind.Seikyu, condition.SeikyuKikanFrom, condition.SeikyuKikanTo, condition.SeikyuShimebi, condition.TokuisakiCodeFrom);
        }
    }
    public static class CPH5100Factory { public static CPH5100 Create() { return new CPH5100(); } }

    /// <summary>支払明細締め：締切（精算期間・締日・仕入先）を記録します。</summary>
    public class CPS5100
    {
        public BusinessResult BatchModifyDeadlineIntegration(string callerId, BES5100Condition condition)
        {
            return PelrinixServerStandIn.Close(callerId, PelrinixServerStandIn.ClosingKind.Seisan, condition.SeisanKikanFrom, condition.SeisanKikanTo, condition.ShiharaiShimebi, condition.ShiresakiCodeFrom);
        }
    }
    public static class CPS5100Factory { public static CPS5100 Create() { return new CPS5100(); } }

    /// <summary>在庫締め：締切日を記録します。</summary>
    public class CPSAA00
    {
        public BusinessResult BatchModifyDeadlineIntegration(string callerId, BESAA00Condition condition)
        {
            return PelrinixServerStandIn.Close(callerId, PelrinixServerStandIn.ClosingKind.Zaiko, IntDate.Empty, condition.ZaikoShimekiribi, 0, null);
        }
    }
    public static class CPSAA00Factory { public static CPSAA00 Create() { return new CPSAA00(); } }

    /// <summary>在庫期間の集計：集計の終了日を記録します。</summary>
    public class CPSA000
    {
        public BusinessResult BatchModifyZaikoKikanIntegration(string callerId, BESA000Condition condition)
        {
            return PelrinixServerStandIn.Close(callerId, PelrinixServerStandIn.ClosingKind.ZaikoKikan, IntDate.Empty, condition.CalcDateTo, 0, null);
        }
    }
    public static class CPSA000Factory { public static CPSA000 Create() { return new CPSA000(); } }

    /// <summary>請求履歴の削除：その締日でその得意先を締めた請求締めから、その得意先の履歴を削除します。</summary>
    public class CPH5600
    {
        public BusinessResult EraseIntegration(string callerId, BEH5600Condition condition)
        {
            return PelrinixServerStandIn.EraseClosing(callerId, PelrinixServerStandIn.ClosingKind.Seikyu, condition.SeikyuShimebi, condition.TokuisakiCode);
        }
    }
    public static class CPH5600Factory { public static CPH5600 Create() { return new CPH5600(); } }

    /// <summary>精算履歴の削除：その締日でその支払先を締めた支払明細締めから、その支払先の履歴を削除します。</summary>
    public class CPS5600
    {
        public BusinessResult EraseIntegration(string callerId, BES5600Condition condition)
        {
            return PelrinixServerStandIn.EraseClosing(callerId, PelrinixServerStandIn.ClosingKind.Seisan, condition.ShiharaiShimebi, condition.ShiharaisakiCode);
        }
    }
    public static class CPS5600Factory { public static CPS5600 Create() { return new CPS5600(); } }

    /// <summary>消込。売上伝票（入金消込）・仕入伝票（支払消込）の明細を消し込みます。</summary>
    public class CPKeshikomiProxy<PE> where PE : class
    {
        public BEResultListForIntegrationKeshikomi BatchModifyKeshikomiIntegration(string callerId, BEKeshikomiCondition condition)
        {
            return PelrinixServerStandIn.Keshikomi<PE>(callerId, condition, false);
        }

        public BEResultListForIntegrationKeshikomi BatchModifyKeshikomiIntegrationWholeTransaction(string callerId, BEKeshikomiCondition condition)
        {
            return PelrinixServerStandIn.Keshikomi<PE>(callerId, condition, true);
        }
    }

    public class CPH6B00 : CPKeshikomiProxy<BEInputSYK> { }
    public static class CPH6B00Factory { public static CPH6B00 Create() { return new CPH6B00(); } }

    public class CPS6B00 : CPKeshikomiProxy<BEInputNYK> { }
    public static class CPS6B00Factory { public static CPS6B00 Create() { return new CPS6B00(); } }

    /// <summary>処理の排他（操作ログなし）</summary>
    public class CPPelrinixExclusiveProcess
    {
        public BIExclusiveProcessResult StartWithoutOpLog(string callerId, string programId)
        {
            return PelrinixServerStandIn.StartProcess(callerId, programId);
        }

        public BusinessResult EndWithoutOpLog(string callerId, int id)
        {
            return PelrinixServerStandIn.EndProcess(callerId, id);
        }
    }
    public static class CPPelrinixExclusiveProcessFactory { public static CPPelrinixExclusiveProcess Create() { return new CPPelrinixExclusiveProcess(); } }

    /// <summary>データ領域（マスタキャッシュ）</summary>
    public class CPPelrinixDataArea
    {
        /// <summary>
        /// スタンドインはキャッシュを持たないため、同期することはなく成功を返します。
        /// </summary>
        public BusinessResult SynchronizeAllCaches(string callerId)
        {
            PelrinixServerStandIn.DataAreaOf(callerId);
            return new BusinessResult();
        }
    }
    public static class CPPelrinixDataAreaFactory { public static CPPelrinixDataArea Create() { return new CPPelrinixDataArea(); } }
}
