// Stand-in for the Pelrinix business server's slip actions and look-ups behind
// TORMETO.Pelrinix.ClientProxy CPCK400 (slip approval), CPH6B00 and CPS6B00 (reconciliation of sales
// and purchase slip lines) and CPSakuin.FindTekiyomei / FindTradingResultIntegration (the indexes
// of descriptions used on slips and of goods traded with a partner): they work on the slips the
// business server stand-in keeps. The closings behind CPH5100, CPS5100, CPSAA00 and CPSA000 (billing,
// payment statement, stock and stock period totals) are recorded in the store, and the history
// deletions behind CPH5600 and CPS5600 remove one partner's history from such a record.
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.ClientProxy
{
    internal static partial class PelrinixServerStandIn
    {
        internal const string AlreadyReconciledMessage = "既に消込済みの明細です。";
        internal const string NotReconciledMessage = "消込されていない明細です。";
        internal const string NoClosingMessage = "削除する締切の履歴がありません。";

        /// <summary>締切処理の種類</summary>
        internal enum ClosingKind
        {
            /// <summary>請求締切</summary>
            Seikyu,
            /// <summary>支払明細締切（精算）</summary>
            Seisan,
            /// <summary>在庫締切</summary>
            Zaiko,
            /// <summary>在庫期間の集計</summary>
            ZaikoKikan,
        }

        /// <summary>締切処理の記録（種類・期間または締切日・締日・取引先コード（この取引先から後を締めた。空ならすべて）・履歴を削除した取引先）</summary>
        [Serializable]
        private sealed class Closing
        {
            public ClosingKind Kind;
            public int DateFrom, DateTo, Shimebi;
            public string TorihikisakiCode;
            private List<string> m_ErasedCodes;
            // 変更前に保存した記録は、この欄を持たずに読まれます。
            public List<string> ErasedCodes { get { return m_ErasedCodes ?? (m_ErasedCodes = new List<string>()); } }
        }

        /// <summary>
        /// 締切処理を記録します。
        /// </summary>
        internal static BusinessResult Close(string callerId, ClosingKind kind, IntDate dateFrom, IntDate dateTo, int shimebi, string torihikisakiCode)
        {
            lock (s_Sync)
            {
                Area(callerId).Closings.Add(new Closing { Kind = kind, DateFrom = dateFrom, DateTo = dateTo, Shimebi = shimebi, TorihikisakiCode = torihikisakiCode ?? string.Empty });
                return new BusinessResult();
            }
        }

        /// <summary>
        /// 締日が同じで、その取引先を締めた締切処理の記録のうち、その取引先の履歴が残る最後のものから、その取引先の履歴を削除します。記録がなければ失敗です。
        /// </summary>
        internal static BusinessResult EraseClosing(string callerId, ClosingKind kind, int shimebi, string torihikisakiCode)
        {
            lock (s_Sync)
            {
                var result = new BusinessResult();
                var closings = Area(callerId).Closings;
                var code = torihikisakiCode ?? string.Empty;
                var closing = closings.LastOrDefault(c => c.Kind == kind && c.Shimebi == shimebi && StandInReports.InRange(code, c.TorihikisakiCode, null) && !c.ErasedCodes.Contains(code));
                if (closing == null)
                    result.SetErrorInfo("PELRINIX_STANDIN", NoClosingMessage);
                else
                    closing.ErasedCodes.Add(code);
                return result;
            }
        }

        /// <summary>照会伝票の種類と、スタンドインが保存する伝票の型</summary>
        private static readonly Dictionary<BECK400Condition.InquiryDenpyoType, Type> s_ApprovalSlips = new Dictionary<BECK400Condition.InquiryDenpyoType, Type>
        {
            { BECK400Condition.InquiryDenpyoType.売上, typeof(BEInputSYK) },
            { BECK400Condition.InquiryDenpyoType.入金, typeof(BEInputNKNBase) },
            { BECK400Condition.InquiryDenpyoType.出荷, typeof(BEInputURI) },
            { BECK400Condition.InquiryDenpyoType.仕入, typeof(BEInputNYK) },
            { BECK400Condition.InquiryDenpyoType.支払, typeof(BEInputSKNBase) },
        };

        /// <summary>索引の伝票の種類（005 が照会伝票から決める値）と、スタンドインが保存する伝票の型</summary>
        private static readonly Dictionary<SakuinDenpyoType, Type> s_SakuinSlips = new Dictionary<SakuinDenpyoType, Type>
        {
            { SakuinDenpyoType.Mitsumori, typeof(BEInputMIT) },
            { SakuinDenpyoType.Juchu, typeof(BEInputJUC) },
            { SakuinDenpyoType.Syukka, typeof(BEInputSYK) },
            { SakuinDenpyoType.Nouhin, typeof(BEInputNKNBase) },
            { SakuinDenpyoType.Uriage, typeof(BEInputHAC) },
            { SakuinDenpyoType.Nyukin, typeof(BEInputNYK) },
            { SakuinDenpyoType.Siwake, typeof(BEInputSKNBase) },
            { SakuinDenpyoType.ZitugaKanri, typeof(BEInputKNS) },
        };

        /// <summary>
        /// 摘要の索引：その種類の伝票（伝票日付の指定があればその日以降）に使われた摘要を、新しい伝票のものから重複なく返します。
        /// </summary>
        internal static BusinessEntityResult<List<BESakuinTekiyomei>> Tekiyomei(string callerId, BESakuinCondition condition)
        {
            lock (s_Sync)
            {
                var result = new BusinessEntityResult<List<BESakuinTekiyomei>>();
                Type slipType;
                if (!s_SakuinSlips.TryGetValue(condition.DenpyoType, out slipType))
                {
                    result.SetErrorInfo("PELRINIX_STANDIN", string.Format("伝票の種類 '{0}' の伝票は Pelrinix 業務サーバーのスタンドインでは保存していません。", condition.DenpyoType));
                    return result;
                }

                int from = condition.DenpyoHizuke;
                result.Target = Area(callerId).Of(slipType)
                    .Where(slip => from == 0 || Compare(Get(slip, EntityFieldOf(slip, "DenpyoHizuke")), from) >= 0)
                    .OrderByDescending(slip => Convert.ToDecimal(Numeric(Get(slip, EntityFieldOf(slip, "DenpyoHizuke")) ?? 0)))
                    .ThenByDescending(slip => Convert.ToInt32(Get(slip, "Id")))
                    .Select(slip => Convert.ToString(Get(slip, "Tekiyo")))
                    .Where(tekiyo => !string.IsNullOrEmpty(tekiyo))
                    .Distinct()
                    .Select(tekiyo => new BESakuinTekiyomei { Tekiyomei = tekiyo })
                    .ToList();
                return result;
            }
        }

        /// <summary>
        /// 取引実績の索引：取引先（販売管理は得意先の売上伝票、仕入管理は仕入先の仕入伝票。伝票日付の指定があればその日以降）と取引した商品ごとに、
        /// 最後に取引した日付と取引した明細の件数を、最後に取引した日付の新しい順に返します。
        /// </summary>
        internal static BusinessEntityResult<List<BESakuinTradingResult>> TradingResult(string callerId, BESakuinCondition condition)
        {
            lock (s_Sync)
            {
                var sales = condition.SystemKubun == PelrinixKanApplicationType.SalesManagement;
                var slipType = sales ? typeof(BEInputSYK) : typeof(BEInputNYK);
                int from = condition.DenpyoHizuke;
                var lines = Area(callerId).Of(slipType)
                    .Where(slip => Compare(Get(slip, sales ? "TokuisakiCode" : "ShiresakiCode"), condition.CodeValue ?? string.Empty) == 0)
                    .Select(slip => new { Slip = slip, Date = Convert.ToInt32(Numeric(Get(slip, sales ? "Uriagebi" : "Shirebi"))) })
                    .Where(slip => from == 0 || slip.Date >= from)
                    .SelectMany(slip => ListOf(slip.Slip, "D").Cast<object>().Select(detail => new { slip.Date, Detail = detail }))
                    .Where(line => !string.IsNullOrEmpty(Convert.ToString(Get(line.Detail, "SyohinCode"))))
                    .ToList();

                return new BusinessEntityResult<List<BESakuinTradingResult>>
                {
                    Target = lines.GroupBy(line => Convert.ToString(Get(line.Detail, "SyohinCode")))
                        .Select(byItem =>
                        {
                            var last = byItem.OrderByDescending(line => line.Date).First();
                            return new BESakuinTradingResult
                            {
                                SyohinCode = byItem.Key,
                                SyohinMei = Convert.ToString(Get(last.Detail, "SyohinMei")),
                                SyohinMei2 = Convert.ToString(Get(last.Detail, "SyohinMei2")),
                                Hizuke = last.Date,
                                Kensu = byItem.Count(),
                            };
                        })
                        .OrderByDescending(result => (int)result.Hizuke)
                        .ThenBy(result => result.SyohinCode, StringComparer.Ordinal)
                        .ToList(),
                };
            }
        }

        /// <summary>
        /// 伝票（ヘッダ Id）を承認または承認解除します。承認では、データ取得日時より後に更新された伝票は承認しません。
        /// </summary>
        internal static BEResultListForIntegrationSlipApprove Approve(string callerId, BESlipApproveCondition condition, bool whole)
        {
            lock (s_Sync)
            {
                var result = new BEResultListForIntegrationSlipApprove();
                Type slipType;
                if (!s_ApprovalSlips.TryGetValue(condition.InquiryDenpyo, out slipType))
                {
                    result.SetErrorInfo("PELRINIX_STANDIN", string.Format("照会伝票 '{0}' の伝票は Pelrinix 業務サーバーのスタンドインでは承認できません。", condition.InquiryDenpyo));
                    return result;
                }

                var approve = condition.ApproveFlg == OnOffType.On;
                var list = Area(callerId).Of(slipType);
                var backup = new List<object>(list);
                foreach (var id in condition.SlipApproveIdList ?? new List<int>())
                {
                    var item = new SlipApproveResult { Target = id };
                    var index = list.FindIndex(stored => Compare(Get(stored, "Id"), id) == 0);
                    var message = index < 0 ? NotFoundMessage
                        : approve && (DateTime)Get(list[index], "Kosinbi") > condition.GetDataTime ? UpdatedByOtherMessage : null;
                    if (message != null)
                    {
                        item.SetErrorInfo(ErrorCode(slipType), message);
                        item.InnerStatus = BusinessStatus.Failure;
                    }
                    else
                    {
                        var slip = Clone(list[index]);
                        SetAll(slip, "SyoninFlag", approve ? ApprovalType.Approved : ApprovalType.UnApproved);
                        SetAll(slip, "Syoninbi", approve ? (IntDate)DateTime.Today : IntDate.Empty);
                        SetAll(slip, "Kosinbi", Now((DateTime)Get(slip, "Kosinbi")));
                        list[index] = slip;
                    }
                    result.Target.Add(item);
                }

                var failed = result.Target.FirstOrDefault(item => item.InnerStatus == BusinessStatus.Failure);
                if (failed != null)
                {
                    result.SetErrorInfo(failed.ErrorCode, failed.ErrorMessage);
                    if (whole)
                    {
                        list.Clear();
                        list.AddRange(backup);
                        MarkSkipped(result.Target, slipType);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 伝票（ヘッダ Id）の明細（行番号、指定がなければすべての明細）を消込、または消込を取り消します。
        /// 消込では、データ取得日時より後に更新された伝票は消し込みません。
        /// </summary>
        internal static BEResultListForIntegrationKeshikomi Keshikomi<PE>(string callerId, BEKeshikomiCondition condition, bool whole) where PE : class
        {
            lock (s_Sync)
            {
                var store = Area(callerId);
                var list = store.Of(typeof(PE));
                var backup = new HashSet<string>(store.Reconciled);
                var reconcile = condition.KeshiFlag == OnOffType.On;
                var result = new BEResultListForIntegrationKeshikomi();

                foreach (var denpyo in condition)
                {
                    var item = new BEPelrinixIntegrationResult<BEIntegrationKeshikomi> { Target = new BEIntegrationKeshikomi { HeaderId = denpyo.Id, SeqList = denpyo.SeqList } };
                    var slip = list.FirstOrDefault(stored => Compare(Get(stored, "Id"), denpyo.Id) == 0);
                    var sequences = slip == null ? new List<int>() : ListOf(slip, "D").Cast<object>().Select(detail => Convert.ToInt32(Get(detail, "Sequence"))).ToList();
                    var targets = denpyo.SeqList != null && denpyo.SeqList.Count > 0 ? denpyo.SeqList : sequences;
                    var keys = targets.Select(sequence => typeof(PE).Name + ":" + denpyo.Id + ":" + sequence).ToList();

                    var message = slip == null || targets.Except(sequences).Any() ? NotFoundMessage
                        : reconcile && (DateTime)Get(slip, "Kosinbi") > condition.GetDataTime ? UpdatedByOtherMessage
                        : reconcile && keys.Any(store.Reconciled.Contains) ? AlreadyReconciledMessage
                        : !reconcile && !keys.All(store.Reconciled.Contains) ? NotReconciledMessage
                        : null;
                    if (message != null)
                    {
                        item.SetErrorInfo(ErrorCode(typeof(PE)), message);
                        item.InnerStatus = BusinessStatus.Failure;
                    }
                    else
                    {
                        item.Target.SeqList = targets;
                        foreach (var key in keys)
                        {
                            if (reconcile)
                                store.Reconciled.Add(key);
                            else
                                store.Reconciled.Remove(key);
                        }
                    }
                    result.Target.Add(item);
                }

                var failed = result.Target.FirstOrDefault(item => item.InnerStatus == BusinessStatus.Failure);
                if (failed != null)
                {
                    result.SetErrorInfo(failed.ErrorCode, failed.ErrorMessage);
                    if (whole)
                    {
                        store.Reconciled.Clear();
                        store.Reconciled.UnionWith(backup);
                        MarkSkipped(result.Target, typeof(PE));
                    }
                }
                return result;
            }
        }
    }
}
