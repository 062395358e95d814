// Stand-in for the report calculations of the Pelrinix business server (TORMETO.Pelrinix.ClientProxy
// CPH7400 売掛残高表 and CPS7400 買掛残高表): it works the report rows out from the slips the
// business server stand-in keeps (sales slips InputSYK and receipt slips InputNKN; purchase slips
// InputNYK and payment slips InputSKN). Groupings and ranges that need master items the stand-in
// does not keep answer Failure.
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.ClientProxy
{
    /// <summary>
    /// Pelrinix 業務サーバーの代役の帳票集計
    /// </summary>
    internal static class StandInReports
    {
        /// <summary>売上・仕入伝票ひとつ分（取引先・伝票日付・明細の金額と税額の合計）</summary>
        private sealed class Trade
        {
            public string Code;
            public int Date;
            public decimal Kingaku;
            public decimal SotoZei;
            public decimal UchiZei;
        }

        /// <summary>入金・支払伝票ひとつ分（取引先・伝票日付・金種別の金額・手形期日）</summary>
        private sealed class Payment
        {
            public string Code;
            public int Date;
            public decimal Genkin, Kogitte, Furikomi, Tegata, Sosai, Nebiki, Sonota, Densai;
            public int TegataKijitsu;
            public decimal Total { get { return Genkin + Kogitte + Furikomi + Tegata + Sosai + Nebiki + Sonota + Densai; } }
        }

        /// <summary>取引先ひとつ分の残高</summary>
        private sealed class Balance
        {
            public string Code;
            public decimal Kurikoshi, Zeinuki, Zei, Zeikomi, TegataZandaka;
            public Payment Paid;
            public decimal Sashihiki { get { return Kurikoshi - Paid.Total; } }
            public decimal Saiken { get { return Sashihiki + Zeikomi; } }
            public decimal Mikaisyu { get { return Saiken + TegataZandaka; } }
        }

        /// <summary>
        /// 売掛残高表：得意先ごとに、集計期間より前の残高（繰越残高）、期間中の入金と売上、差引残高と売上債権を求めます。
        /// 売上は仮伝票を除く売上伝票（請求先があれば請求先の売上）、入金は入金伝票です。
        /// </summary>
        internal static BusinessEntityResult<List<BEH7400>> UrikakeZandaka(string callerId, BEH7400Condition condition)
        {
            condition = condition ?? new BEH7400Condition();
            var sales = PelrinixServerStandIn.Find<BEInputSYK>(callerId, null).Target
                .Where(slip => slip.InputSYKH.Denku != Denku.Kariden)
                .Select(slip => new Trade
                {
                    Code = string.IsNullOrEmpty(slip.InputSYKH.SeikyusakiCode) ? slip.InputSYKH.TokuisakiCode : slip.InputSYKH.SeikyusakiCode,
                    Date = slip.InputSYKH.Uriagebi,
                    Kingaku = slip.InputSYKDList.Sum(detail => detail.Kingaku),
                    SotoZei = slip.InputSYKDList.Sum(detail => detail.SotoZeigaku),
                    UchiZei = slip.InputSYKDList.Sum(detail => detail.UchiZeigaku),
                });
            var receipts = PelrinixServerStandIn.Find<BEInputNKNBase>(callerId, null).Target
                .Select(slip => slip.InputNKN)
                .Select(nkn => new Payment
                {
                    Code = nkn.TokuisakiCode,
                    Date = nkn.Nyukinbi,
                    Genkin = nkn.Genkin, Kogitte = nkn.Kogite, Furikomi = nkn.Furikomi, Tegata = nkn.Tegata,
                    Sosai = nkn.Sosai, Nebiki = nkn.Nebiki, Sonota = nkn.Sonota, Densai = nkn.Densai,
                    TegataKijitsu = nkn.TegataKijitsu,
                });
            var masters = PelrinixServerStandIn.Find<BEMasterTms>(callerId, null).Target;

            var result = new BusinessEntityResult<List<BEH7400>>();
            var balances = Balances(result, condition.CalcDateFrom, condition.CalcDateTo, new[] { condition.Key1, condition.Key2 },
                new[] { Tuple.Create(condition.Hani1, condition.Hani1From, condition.Hani1To), Tuple.Create(condition.Hani2, condition.Hani2From, condition.Hani2To), Tuple.Create(condition.Hani3, condition.Hani3From, condition.Hani3To) },
                KomokuID.Tokuisaki_Code, condition.IsZandakaTokuisaki, sales, receipts);
            if (balances == null)
                return result;

            result.Target = Ordered(balances, condition.OutputOrder == KomokuID.Tokuisaki_KanaMei, code => masters.Where(m => m.TorihikisakiCode == code).Select(m => m.KanaSakuin).FirstOrDefault())
                .Select(balance =>
                {
                    var master = masters.FirstOrDefault(m => m.TorihikisakiCode == balance.Code);
                    return new BEH7400
                    {
                        DataKubun = BEH7400.DataKubunType.Kaikei,
                        TokuisakiCode = balance.Code,
                        TokuisakiMei1 = master?.TorihikisakiMei1,
                        TokuisakiMei2 = master?.TorihikisakiMei2,
                        KurikoshiZandaka = balance.Kurikoshi,
                        Genkin = balance.Paid.Genkin, Kogitte = balance.Paid.Kogitte, Furikomi = balance.Paid.Furikomi, Tegata = balance.Paid.Tegata,
                        Sosai = balance.Paid.Sosai, Nebiki = balance.Paid.Nebiki, Sonota = balance.Paid.Sonota, Densai = balance.Paid.Densai,
                        NyukinGokei = balance.Paid.Total,
                        TegataZandaka = balance.TegataZandaka,
                        Uriagedaka = balance.Zeinuki,
                        SyohizeiTo = balance.Zei,
                        ZeikomiUriage = balance.Zeikomi,
                        SashihikiZandaka = balance.Sashihiki,
                        UriageSaiken = balance.Saiken,
                        MikaisyuZandaka = balance.Mikaisyu,
                    };
                })
                .ToList();
            return result;
        }

        /// <summary>
        /// 買掛残高表：支払先（仕入先）ごとに、集計期間より前の残高（繰越残高）、期間中の支払と仕入、差引残高と未払債務を求めます。
        /// 仕入は仮伝票を除く仕入伝票（支払先があれば支払先の仕入）、支払は支払伝票で、仕入科目の指定に合うものだけを集計します。
        /// </summary>
        internal static BusinessEntityResult<List<BES7400>> KaikakeZandaka(string callerId, BES7400Condition condition)
        {
            condition = condition ?? new BES7400Condition();
            var purchases = PelrinixServerStandIn.Find<BEInputNYK>(callerId, null).Target
                .Where(slip => slip.InputNYKH.Denku != Denku.Kariden && slip.InputNYKH.ShireKamoku == condition.Kamoku)
                .Select(slip => new Trade
                {
                    Code = string.IsNullOrEmpty(slip.InputNYKH.ShiharaisakiCode) ? slip.InputNYKH.ShiresakiCode : slip.InputNYKH.ShiharaisakiCode,
                    Date = slip.InputNYKH.Shirebi,
                    Kingaku = slip.InputNYKDList.Sum(detail => detail.Kingaku),
                    SotoZei = slip.InputNYKDList.Sum(detail => detail.SotoZeigaku),
                    UchiZei = slip.InputNYKDList.Sum(detail => detail.UchiZeigaku),
                });
            var payments = PelrinixServerStandIn.Find<BEInputSKNBase>(callerId, null).Target
                .Select(slip => slip.InputSKN)
                .Where(skn => skn.ShireKamoku == condition.Kamoku)
                .Select(skn => new Payment
                {
                    Code = skn.ShiharaisakiCode,
                    Date = skn.Shiharaibi,
                    Genkin = skn.Genkin, Kogitte = skn.Kogite, Furikomi = skn.Furikomi, Tegata = skn.Tegata,
                    Sosai = skn.Sosai, Nebiki = skn.Nebiki, Sonota = skn.Sonota, Densai = skn.Densai,
                    TegataKijitsu = skn.TegataKijitsu,
                });
            var masters = PelrinixServerStandIn.Find<BEMasterRms>(callerId, null).Target;

            var result = new BusinessEntityResult<List<BES7400>>();
            var balances = Balances(result, condition.CalcDateFrom, condition.CalcDateTo, new[] { condition.Key1, condition.Key2 },
                new[] { Tuple.Create(condition.Hani1, condition.Hani1From, condition.Hani1To), Tuple.Create(condition.Hani2, condition.Hani2From, condition.Hani2To), Tuple.Create(condition.Hani3, condition.Hani3From, condition.Hani3To) },
                KomokuID.TourokuBango, condition.IsZandakaShiharaisaki, purchases, payments);
            if (balances == null)
                return result;

            result.Target = Ordered(balances, condition.OutputOrder == KomokuID.Kana, code => masters.Where(m => m.TorihikisakiCode == code).Select(m => m.KanaSakuin).FirstOrDefault())
                .Select(balance =>
                {
                    var master = masters.FirstOrDefault(m => m.TorihikisakiCode == balance.Code);
                    return new BES7400
                    {
                        DataKubun = BES7400.DataKubunType.TotalDisplay,
                        ShiresakiCode = balance.Code,
                        ShiresakiMei1 = master?.TorihikisakiMei1,
                        ShiresakiMei2 = master?.TorihikisakiMei2,
                        KurikoshiZandaka = balance.Kurikoshi,
                        Genkin = balance.Paid.Genkin, Kogitte = balance.Paid.Kogitte, Furikomi = balance.Paid.Furikomi, Tegata = balance.Paid.Tegata,
                        Sosai = balance.Paid.Sosai, Nebiki = balance.Paid.Nebiki, Sonota = balance.Paid.Sonota, Densai = balance.Paid.Densai,
                        ShiharaiGokei = balance.Paid.Total,
                        TegataZandaka = balance.TegataZandaka,
                        Shiredaka = balance.Zeinuki,
                        SyohizeiTo = balance.Zei,
                        ZeikomiShire = balance.Zeikomi,
                        SashihikiZandaka = balance.Sashihiki,
                        MibaraiSaimu = balance.Saiken,
                        MibaraiZandaka = balance.Mikaisyu,
                    };
                })
                .ToList();
            return result;
        }

        /// <summary>
        /// 取引先ごとの残高を求めます。繰越残高は集計期間より前の税込取引額から支払（入金）額を引いた額、差引残高は繰越残高から期間中の支払額を引いた額、
        /// 債権（債務）は差引残高に期間中の税込取引額を足した額です。期間の終わりより後が期日の手形を手形残高とし、債権（債務）に足して未回収（未払）残高とします。
        /// 分類・範囲に取引先コード以外の項目が指定されていれば、スタンドインでは集計できないため失敗を返します（戻り値 null）。
        /// </summary>
        private static List<Balance> Balances(BusinessResult result, IntDate dateFrom, IntDate dateTo, KomokuID[] keys, Tuple<KomokuID, string, string>[] ranges,
            KomokuID codeItem, bool withBalanceOnly, IEnumerable<Trade> trades, IEnumerable<Payment> payments)
        {
            var unsupported = keys.Where(key => key != KomokuID.None)
                .Concat(ranges.Select(range => range.Item1).Where(item => item != KomokuID.None && item != codeItem))
                .ToList();
            if (unsupported.Count > 0)
            {
                result.SetErrorInfo("PELRINIX_STANDIN", string.Format("分類・範囲の項目 '{0}' は Pelrinix 業務サーバーのスタンドインでは集計できません（取引先コードの範囲だけを扱います）。", unsupported[0]));
                return null;
            }

            int from = dateFrom;
            int to = dateTo == IntDate.Empty ? int.MaxValue : (int)dateTo;
            Func<string, bool> inRanges = code => ranges.Where(range => range.Item1 == codeItem)
                .All(range => (string.IsNullOrEmpty(range.Item2) || string.CompareOrdinal(code, range.Item2) >= 0) && (string.IsNullOrEmpty(range.Item3) || string.CompareOrdinal(code, range.Item3) <= 0));

            var tradeList = trades.ToList();
            var paymentList = payments.ToList();
            var balances = new List<Balance>();
            foreach (var code in tradeList.Select(t => t.Code ?? string.Empty).Concat(paymentList.Select(p => p.Code ?? string.Empty)).Distinct().Where(inRanges))
            {
                var mine = tradeList.Where(t => (t.Code ?? string.Empty) == code).ToList();
                var paid = paymentList.Where(p => (p.Code ?? string.Empty) == code).ToList();
                var inPeriod = mine.Where(t => t.Date >= from && t.Date <= to).ToList();
                var paidInPeriod = paid.Where(p => p.Date >= from && p.Date <= to).ToList();
                var balance = new Balance
                {
                    Code = code,
                    Kurikoshi = mine.Where(t => t.Date < from).Sum(t => t.Kingaku + t.SotoZei) - paid.Where(p => p.Date < from).Sum(p => p.Total),
                    Zeinuki = inPeriod.Sum(t => t.Kingaku - t.UchiZei),
                    Zei = inPeriod.Sum(t => t.SotoZei + t.UchiZei),
                    Zeikomi = inPeriod.Sum(t => t.Kingaku + t.SotoZei),
                    TegataZandaka = paid.Where(p => p.Date <= to && p.TegataKijitsu > to).Sum(p => p.Tegata),
                    Paid = new Payment
                    {
                        Genkin = paidInPeriod.Sum(p => p.Genkin), Kogitte = paidInPeriod.Sum(p => p.Kogitte), Furikomi = paidInPeriod.Sum(p => p.Furikomi),
                        Tegata = paidInPeriod.Sum(p => p.Tegata), Sosai = paidInPeriod.Sum(p => p.Sosai), Nebiki = paidInPeriod.Sum(p => p.Nebiki),
                        Sonota = paidInPeriod.Sum(p => p.Sonota), Densai = paidInPeriod.Sum(p => p.Densai),
                    },
                };
                // 残高のある取引先だけを出力する指定では、債権（債務）も未回収（未払）残高もない取引先を除きます。
                if (withBalanceOnly && balance.Saiken == 0 && balance.Mikaisyu == 0)
                    continue;
                balances.Add(balance);
            }
            return balances;
        }

        /// <summary>取引先コード順、またはカナ索引順（同じなら取引先コード順）</summary>
        private static IEnumerable<Balance> Ordered(List<Balance> balances, bool byKana, Func<string, string> kanaOf)
        {
            return byKana
                ? balances.OrderBy(balance => kanaOf(balance.Code) ?? string.Empty, StringComparer.Ordinal).ThenBy(balance => balance.Code, StringComparer.Ordinal)
                : balances.OrderBy(balance => balance.Code, StringComparer.Ordinal);
        }
    }
}
