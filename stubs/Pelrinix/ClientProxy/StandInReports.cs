// Stand-in for the report calculations of the Pelrinix business server (TORMETO.Pelrinix.ClientProxy
// CPH7400 売掛残高表, CPS7400 買掛残高表, CPH5200 請求一覧表, CPS5200 精算一覧表, CPS6700 振込一覧表,
// CPSA100 在庫数の照会, CPSA200 在庫集計表, CPSA400 在庫一覧表 and CPSakuin.FindLmsIntegration, the lot
// index with stock): it works the report rows out from the slips the business server stand-in keeps
// (sales slips InputSYK and receipt slips InputNKN; purchase slips InputNYK and payment slips InputSKN;
// for stock, the quantities of purchase, sales and transfer slips InputFRI) and the masters.
// Groupings and ranges that need master items the stand-in does not keep answer Failure.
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

        /// <summary>取引先ひとつ分の残高（期間中の取引の税額・伝票枚数も）</summary>
        private sealed class Balance
        {
            public string Code;
            public decimal Kurikoshi, Zeinuki, Zei, Zeikomi, TegataZandaka, SotoZei, UchiZei;
            public int Maisu;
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
            var sales = Sales(callerId);
            var receipts = Receipts(callerId);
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

        /// <summary>売上：仮伝票を除く売上伝票（請求先があれば請求先の売上）</summary>
        private static IEnumerable<Trade> Sales(string callerId)
        {
            return PelrinixServerStandIn.Find<BEInputSYK>(callerId, null).Target
                .Where(slip => slip.InputSYKH.Denku != Denku.Kariden)
                .Select(slip => new Trade
                {
                    Code = string.IsNullOrEmpty(slip.InputSYKH.SeikyusakiCode) ? slip.InputSYKH.TokuisakiCode : slip.InputSYKH.SeikyusakiCode,
                    Date = slip.InputSYKH.Uriagebi,
                    Kingaku = slip.InputSYKDList.Sum(detail => detail.Kingaku),
                    SotoZei = slip.InputSYKDList.Sum(detail => detail.SotoZeigaku),
                    UchiZei = slip.InputSYKDList.Sum(detail => detail.UchiZeigaku),
                });
        }

        /// <summary>入金：入金伝票</summary>
        private static IEnumerable<Payment> Receipts(string callerId)
        {
            return PelrinixServerStandIn.Find<BEInputNKNBase>(callerId, null).Target
                .Select(slip => slip.InputNKN)
                .Select(nkn => new Payment
                {
                    Code = nkn.TokuisakiCode,
                    Date = nkn.Nyukinbi,
                    Genkin = nkn.Genkin, Kogitte = nkn.Kogite, Furikomi = nkn.Furikomi, Tegata = nkn.Tegata,
                    Sosai = nkn.Sosai, Nebiki = nkn.Nebiki, Sonota = nkn.Sonota, Densai = nkn.Densai,
                    TegataKijitsu = nkn.TegataKijitsu,
                });
        }

        /// <summary>
        /// 買掛残高表：支払先（仕入先）ごとに、集計期間より前の残高（繰越残高）、期間中の支払と仕入、差引残高と未払債務を求めます。
        /// 仕入は仮伝票を除く仕入伝票（支払先があれば支払先の仕入）、支払は支払伝票で、仕入科目の指定に合うものだけを集計します。
        /// </summary>
        internal static BusinessEntityResult<List<BES7400>> KaikakeZandaka(string callerId, BES7400Condition condition)
        {
            condition = condition ?? new BES7400Condition();
            var purchases = Purchases(callerId, condition.Kamoku);
            var payments = Payments(callerId, condition.Kamoku);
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

        /// <summary>仕入：仮伝票を除く仕入伝票（支払先があれば支払先の仕入）。仕入科目の指定があればその科目のもの</summary>
        private static IEnumerable<Trade> Purchases(string callerId, FlId? kamoku)
        {
            return PelrinixServerStandIn.Find<BEInputNYK>(callerId, null).Target
                .Where(slip => slip.InputNYKH.Denku != Denku.Kariden && (kamoku == null || slip.InputNYKH.ShireKamoku == kamoku))
                .Select(slip => new Trade
                {
                    Code = string.IsNullOrEmpty(slip.InputNYKH.ShiharaisakiCode) ? slip.InputNYKH.ShiresakiCode : slip.InputNYKH.ShiharaisakiCode,
                    Date = slip.InputNYKH.Shirebi,
                    Kingaku = slip.InputNYKDList.Sum(detail => detail.Kingaku),
                    SotoZei = slip.InputNYKDList.Sum(detail => detail.SotoZeigaku),
                    UchiZei = slip.InputNYKDList.Sum(detail => detail.UchiZeigaku),
                });
        }

        /// <summary>支払：支払伝票。仕入科目の指定があればその科目のもの</summary>
        private static IEnumerable<Payment> Payments(string callerId, FlId? kamoku)
        {
            return PelrinixServerStandIn.Find<BEInputSKNBase>(callerId, null).Target
                .Select(slip => slip.InputSKN)
                .Where(skn => kamoku == null || skn.ShireKamoku == kamoku)
                .Select(skn => new Payment
                {
                    Code = skn.ShiharaisakiCode,
                    Date = skn.Shiharaibi,
                    Genkin = skn.Genkin, Kogitte = skn.Kogite, Furikomi = skn.Furikomi, Tegata = skn.Tegata,
                    Sosai = skn.Sosai, Nebiki = skn.Nebiki, Sonota = skn.Sonota, Densai = skn.Densai,
                    TegataKijitsu = skn.TegataKijitsu,
                });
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
                .All(range => InRange(code, range.Item2, range.Item3));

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
                    SotoZei = inPeriod.Sum(t => t.SotoZei),
                    UchiZei = inPeriod.Sum(t => t.UchiZei),
                    Maisu = inPeriod.Count,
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

        /// <summary>
        /// 請求一覧表：請求先（得意先）ごとに、請求期間より前の残高（前回請求額）、期間中の入金と税込売上・税額・伝票枚数を求めます（売掛残高表と同じ売上と入金）。
        /// 請求残高のない得意先は、その出力の指定がなければ除きます。
        /// </summary>
        internal static BusinessEntityResult<List<BEH5200>> SeikyuIchiran(string callerId, BEH5200Condition condition)
        {
            var masters = PelrinixServerStandIn.Find<BEMasterTms>(callerId, null).Target;
            var result = new BusinessEntityResult<List<BEH5200>>();
            var balances = Balances(result, condition.SeikyubiFrom, condition.SeikyubiTo, new[] { condition.Key1, condition.Key2 },
                new[] { Tuple.Create(condition.Hani1, condition.Hani1From, condition.Hani1To), Tuple.Create(condition.Hani2, condition.Hani2From, condition.Hani2To), Tuple.Create(condition.Hani3, condition.Hani3From, condition.Hani3To) },
                KomokuID.Tokuisaki, !condition.IsZandakaNashiTokuisaki, Sales(callerId), Receipts(callerId));
            if (balances == null)
                return result;

            result.Target = Ordered(balances, false, null).Select(balance =>
            {
                var master = masters.FirstOrDefault(m => m.TorihikisakiCode == balance.Code) ?? new BEMasterTms();
                return new BEH5200
                {
                    TokuisakiCode = balance.Code,
                    TokuisakiMei1 = master.TorihikisakiMei1,
                    TokuisakiMei2 = master.TorihikisakiMei2,
                    SeikyuShimebi = master.SeikyuShimebi,
                    KaisyuHoho = master.KaisyuHoho,
                    KaisyuSyubetsu = master.KaisyuSyubetsu1,
                    SeikyuKikanKaishi = condition.SeikyubiFrom,
                    SeikyuKikanSyuryo = condition.SeikyubiTo,
                    ZenkaiSeikyugaku = balance.Kurikoshi,
                    Nyukingaku = balance.Paid.Total,
                    ZeikomiUriagedaka = balance.Zeikomi,
                    SotoZeigaku = balance.SotoZei,
                    UchiZeigaku = balance.UchiZei,
                    DenpyoMaisu = balance.Maisu,
                };
            }).ToList();
            return result;
        }

        /// <summary>
        /// 精算一覧表：支払先（仕入先）ごとに、精算期間より前の残高（前月残高）、期間中の支払と税込仕入・税額・伝票枚数を求めます（買掛残高表と同じ仕入と支払。仕入科目は問いません）。
        /// 精算残高のない支払先は、その出力の指定がなければ除きます。
        /// </summary>
        internal static BusinessEntityResult<List<BES5200>> SeisanIchiran(string callerId, BES5200Condition condition)
        {
            var masters = PelrinixServerStandIn.Find<BEMasterRms>(callerId, null).Target;
            var result = new BusinessEntityResult<List<BES5200>>();
            var balances = Balances(result, condition.SeisanbiFrom, condition.SeisanbiTo, new[] { condition.Key1, condition.Key2 },
                new[] { Tuple.Create(condition.Hani1, condition.Hani1From, condition.Hani1To), Tuple.Create(condition.Hani2, condition.Hani2From, condition.Hani2To), Tuple.Create(condition.Hani3, condition.Hani3From, condition.Hani3To) },
                KomokuID.Shiharaisaki, !condition.IsZandakaNashiShiharaisaki, Purchases(callerId, null), Payments(callerId, null));
            if (balances == null)
                return result;

            result.Target = Ordered(balances, false, null).Select(balance =>
            {
                var master = masters.FirstOrDefault(m => m.TorihikisakiCode == balance.Code) ?? new BEMasterRms();
                return new BES5200
                {
                    ShiharaisakiCode = balance.Code,
                    ShiharaisakiMei1 = master.TorihikisakiMei1,
                    ShiharaisakiMei2 = master.TorihikisakiMei2,
                    ShiharaiShimebi = master.ShiharaiShimebi,
                    ShiharaiHoho = master.ShiharaiHoho,
                    ShiharaiSyubetsu = master.ShiharaiSyubetsu1,
                    SeisanKikanKaishi = condition.SeisanbiFrom,
                    SeisanKikanSyuryo = condition.SeisanbiTo,
                    ZengetsuZandaka = balance.Kurikoshi,
                    Shiharaigaku = balance.Paid.Total,
                    ZeikomiShiredaka = balance.Zeikomi,
                    SotoZeigaku = balance.SotoZei,
                    UchiZeigaku = balance.UchiZei,
                    DenpyoMaisu = balance.Maisu,
                };
            }).ToList();
            return result;
        }

        /// <summary>
        /// 振込一覧表：振込日に支払った振込額のある支払伝票（会社の口座コードの範囲の指定があればその口座から）を、
        /// 会社の口座と支払先ごとに振込額と件数にまとめます。振込先の口座は仕入先マスタの振込先（1番目）です。
        /// </summary>
        internal static BusinessEntityResult<List<BES6700>> FurikomiIchiran(string callerId, BES6700Condition condition)
        {
            var masters = PelrinixServerStandIn.Find<BEMasterRms>(callerId, null).Target;
            var transfers = PelrinixServerStandIn.Find<BEInputSKNBase>(callerId, null).Target
                .Select(slip => slip.InputSKN)
                .Where(skn => skn.Furikomi != 0 && skn.Shiharaibi == condition.Furikomibi
                    && InRange(skn.KozaCode, condition.KaisyaKozaCodeFrom, condition.KaisyaKozaCodeTo));
            var rows = transfers.GroupBy(skn => Tuple.Create(skn.KozaCode ?? string.Empty, skn.ShiharaisakiCode ?? string.Empty))
                .OrderBy(g => g.Key.Item1, StringComparer.Ordinal).ThenBy(g => g.Key.Item2, StringComparer.Ordinal)
                .Select(byPayee =>
                {
                    var master = masters.FirstOrDefault(m => m.TorihikisakiCode == byPayee.Key.Item2) ?? new BEMasterRms();
                    return new BES6700
                    {
                        DataKubun = BES6700.DataKubunType.Shukkin,
                        KaisyaKozaId = byPayee.First().KozaId,
                        KaisyaKozaCode = byPayee.Key.Item1,
                        ShiharaisakiCode = byPayee.Key.Item2,
                        ShiharaisakiMei1 = master.TorihikisakiMei1,
                        ShiharaisakiKana = master.ShiresakiMeiKana,
                        FurikomisakiMei = master.FurikomisakiMei,
                        KinyuKikanId = master.KinyuKikanId,
                        ShitenId = master.ShitenId,
                        KozaBango = master.KozaBango,
                        YokinSyumoku = master.YokinSyumoku,
                        SokinHoho = master.SokinHoho,
                        TesuryoFutan = master.TesuryoFutan,
                        TesuryoKubun = master.TesuryoKubun,
                        TeigakuRyokin = master.TeigakuRyokin,
                        TesuryoKyokaigaku = master.TesuryoKyokaigaku,
                        Furikomi = byPayee.Sum(skn => skn.Furikomi),
                        FurikomiKingaku = byPayee.Sum(skn => skn.Furikomi),
                        Kensu = byPayee.Count(),
                    };
                });
            return new BusinessEntityResult<List<BES6700>> { Target = rows.ToList() };
        }

        /// <summary>在庫の動きひとつ分（商品・倉庫・ロット・日付・入庫数・出庫数）</summary>
        private sealed class Movement
        {
            public string Syohin, Soko, LotNo;
            public int Date;
            public decimal In, Out;
        }

        /// <summary>
        /// 保存している伝票の在庫の動き：仕入伝票の明細は入庫、売上伝票の明細は出庫、振替伝票の明細は入荷倉庫への入庫と出荷倉庫からの出庫です。
        /// </summary>
        private static List<Movement> Movements(string callerId)
        {
            var moves = new List<Movement>();
            foreach (var slip in PelrinixServerStandIn.Find<BEInputNYK>(callerId, null).Target)
                moves.AddRange(slip.InputNYKDList.Select(d => new Movement { Syohin = d.SyohinCode, Soko = d.SokoCode, LotNo = d.LotNo, Date = slip.InputNYKH.Shirebi, In = d.Suryo }));
            foreach (var slip in PelrinixServerStandIn.Find<BEInputSYK>(callerId, null).Target)
                moves.AddRange(slip.InputSYKDList.Select(d => new Movement { Syohin = d.SyohinCode, Soko = d.SokoCode, LotNo = d.LotNo, Date = slip.InputSYKH.Uriagebi, Out = d.Suryo }));
            foreach (var slip in PelrinixServerStandIn.Find<BEInputFRI>(callerId, null).Target)
            {
                moves.AddRange(slip.InputFRIDList.Select(d => new Movement { Syohin = d.SyohinCode, Soko = slip.InputFRIH.NyukaSokoCode, LotNo = d.LotNo, Date = slip.InputFRIH.Furikaebi, In = d.Suryo }));
                moves.AddRange(slip.InputFRIDList.Select(d => new Movement { Syohin = d.SyohinCode, Soko = slip.InputFRIH.SyukaSokoCode, LotNo = d.LotNo, Date = slip.InputFRIH.Furikaebi, Out = d.Suryo }));
            }
            return moves.Where(move => !string.IsNullOrEmpty(move.Syohin)).ToList();
        }

        /// <summary>商品・倉庫（ロット）ひとつ分の在庫：期間より前の在庫（繰越）、期間中の入庫数と出庫数</summary>
        private sealed class Stock
        {
            public string Syohin, Soko, LotNo;
            public decimal Kurikoshi, In, Out;
            public int LastIn;
            public decimal Zaiko { get { return Kurikoshi + In - Out; } }
        }

        /// <summary>
        /// 商品（filter(商品コード, 倉庫コード) に合う動きの商品）ごと、bySoko なら倉庫ごと、byLot ならロットごとの在庫を、倉庫コード・商品コード順に返します。
        /// 期間の指定がなければすべての動きを期間中とします。
        /// </summary>
        private static List<Stock> Stocks(string callerId, IntDate dateFrom, IntDate dateTo, bool bySoko, bool byLot, Func<string, string, bool> filter)
        {
            int from = dateFrom;
            int to = dateTo == IntDate.Empty ? int.MaxValue : (int)dateTo;
            return Movements(callerId).Where(move => move.Date <= to && filter(move.Syohin, move.Soko ?? string.Empty))
                .GroupBy(move => Tuple.Create(bySoko ? move.Soko ?? string.Empty : string.Empty, move.Syohin, byLot ? move.LotNo ?? string.Empty : string.Empty))
                .Select(g => new Stock
                {
                    Soko = g.Key.Item1,
                    Syohin = g.Key.Item2,
                    LotNo = g.Key.Item3,
                    Kurikoshi = g.Where(move => move.Date < from).Sum(move => move.In - move.Out),
                    In = g.Where(move => move.Date >= from).Sum(move => move.In),
                    Out = g.Where(move => move.Date >= from).Sum(move => move.Out),
                    LastIn = g.Where(move => move.In != 0).Select(move => move.Date).DefaultIfEmpty().Max(),
                })
                .OrderBy(stock => stock.Soko, StringComparer.Ordinal).ThenBy(stock => stock.Syohin, StringComparer.Ordinal).ThenBy(stock => stock.LotNo, StringComparer.Ordinal)
                .ToList();
        }

        /// <summary>在庫の分類・範囲の項目：商品コードなら true、倉庫コードなら false（在庫集計表の「部署」は倉庫です）</summary>
        private static readonly Dictionary<KomokuID, bool> s_StockItems = new Dictionary<KomokuID, bool>
        {
            { KomokuID.Syohin, true }, { KomokuID.SyoCode, true }, { KomokuID.Busyo, false }, { KomokuID.SokoCode, false },
        };

        /// <summary>
        /// 分類・範囲の項目が商品コード・倉庫コードだけなら、範囲に入る動きの在庫を商品ごと（分類に倉庫があれば倉庫ごとも）に返します。
        /// ほかの項目があれば失敗を返します（戻り値 null）。
        /// </summary>
        private static List<Stock> StocksByKeys(BusinessResult result, string callerId, IntDate dateFrom, IntDate dateTo, KomokuID[] keys, Tuple<KomokuID, string, string>[] ranges)
        {
            var unsupported = keys.Concat(ranges.Select(range => range.Item1)).Where(item => item != KomokuID.None && !s_StockItems.ContainsKey(item)).ToList();
            if (unsupported.Count > 0)
            {
                result.SetErrorInfo("PELRINIX_STANDIN", string.Format("分類・範囲の項目 '{0}' は Pelrinix 業務サーバーのスタンドインでは集計できません（商品コードと倉庫コードだけを扱います）。", unsupported[0]));
                return null;
            }
            Func<string, string, bool> inRanges = (syohin, soko) => ranges.Where(range => range.Item1 != KomokuID.None)
                .All(range => InRange(s_StockItems[range.Item1] ? syohin : soko, range.Item2, range.Item3));
            return Stocks(callerId, dateFrom, dateTo, keys.Any(key => s_StockItems.ContainsKey(key) && !s_StockItems[key]), false, inRanges);
        }

        /// <summary>分類の項目に当たる在庫のコード・名称・名称2（商品なら商品名、倉庫なら倉庫名）</summary>
        private static string[] KeyOf(KomokuID key, Stock stock, List<BEMasterSms> goods, List<BEMasterSoko> sokos)
        {
            bool isGoods;
            if (!s_StockItems.TryGetValue(key, out isGoods))
                return new string[3];
            var item = goods.FirstOrDefault(m => m.SyohinCode == stock.Syohin);
            return isGoods ? new[] { stock.Syohin, item?.SyohinMei, item?.SyohinMei2 } : new[] { stock.Soko, sokos.Where(m => m.SokoCode == stock.Soko).Select(m => m.SokoMei).FirstOrDefault(), null };
        }

        /// <summary>
        /// 在庫数の照会：商品・倉庫ごと（ロット別集計ならロットごと）の現在庫数です。商品コード・倉庫コード、商品区分（選んだ区分の商品マスタの値）の指定があれば、それに合うものだけです。
        /// </summary>
        internal static BusinessEntityResult<List<BESA100>> ZaikosuNoSyokai(string callerId, BESA100Condition condition)
        {
            var goods = PelrinixServerStandIn.Find<BEMasterSms>(callerId, null).Target;
            var sokos = PelrinixServerStandIn.Find<BEMasterSoko>(callerId, null).Target;
            var kubun = condition.SelectedSyohinKubun - KomokuID.SyoKubun1Code + 1;
            var rows = Stocks(callerId, IntDate.Empty, IntDate.Empty, true, condition.IsLotBetsuSyukei,
                    (syohin, soko) => (string.IsNullOrEmpty(condition.SyohinCode) || syohin == condition.SyohinCode) && (string.IsNullOrEmpty(condition.SokoCode) || soko == condition.SokoCode))
                .Select(stock => new { Stock = stock, Goods = goods.FirstOrDefault(m => m.SyohinCode == stock.Syohin) ?? new BEMasterSms() })
                .Where(row => string.IsNullOrEmpty(condition.SyohinKubun) || kubun < 1 || kubun > 5 || Equals(typeof(BEMasterSms).GetProperty("SyohinKubun" + kubun).GetValue(row.Goods, null), condition.SyohinKubun))
                .Select(row => new BESA100
                {
                    SokoCode = row.Stock.Soko,
                    SokoMei = sokos.Where(m => m.SokoCode == row.Stock.Soko).Select(m => m.SokoMei).FirstOrDefault(),
                    SyohinCode = row.Stock.Syohin,
                    SyohinMei = row.Goods.SyohinMei,
                    SyohinMei2 = row.Goods.SyohinMei2,
                    LotNo = row.Stock.LotNo,
                    KikakuKataban = row.Goods.KikakuKataban,
                    Color = row.Goods.Color,
                    Size = row.Goods.Size,
                    Tani = row.Goods.Tani,
                    Irisu = row.Goods.Irisu,
                    Genka = row.Goods.Genka,
                    HyojunKakaku = row.Goods.HyojunKakaku,
                    ZaikoTanka = row.Goods.ZaikoTanka,
                    SyuShiresaki = row.Goods.SyuShiresaki,
                    GenZaikosu = row.Stock.Zaiko,
                });
            return new BusinessEntityResult<List<BESA100>> { Target = rows.ToList() };
        }

        /// <summary>
        /// 在庫集計表：集計期間の商品ごと（分類に倉庫があれば倉庫ごとも）の繰越在庫・入庫数・出庫数・在庫数です。分類・範囲は商品コードと倉庫コードだけを扱います。
        /// </summary>
        internal static BusinessEntityResult<List<BESA200>> ZaikoSyukei(string callerId, BESA200Condition condition)
        {
            var goods = PelrinixServerStandIn.Find<BEMasterSms>(callerId, null).Target;
            var sokos = PelrinixServerStandIn.Find<BEMasterSoko>(callerId, null).Target;
            var result = new BusinessEntityResult<List<BESA200>>();
            var stocks = StocksByKeys(result, callerId, condition.CalcDateFrom, condition.CalcDateTo, new[] { condition.Key1, condition.Key2, condition.Key3 },
                new[] { Tuple.Create(condition.Hani1, condition.Hani1From, condition.Hani1To), Tuple.Create(condition.Hani2, condition.Hani2From, condition.Hani2To), Tuple.Create(condition.Hani3, condition.Hani3From, condition.Hani3To) });
            if (stocks == null)
                return result;

            result.Target = stocks.Select(stock =>
            {
                var key1 = KeyOf(condition.Key1, stock, goods, sokos);
                var key2 = KeyOf(condition.Key2, stock, goods, sokos);
                var key3 = KeyOf(condition.Key3, stock, goods, sokos);
                var item = goods.FirstOrDefault(m => m.SyohinCode == stock.Syohin) ?? new BEMasterSms();
                return new BESA200
                {
                    DataKubun = BESA200.DataKubunType.Zaiko,
                    Key1Code = key1[0], Key1Mei = key1[1],
                    Key2Code = key2[0], Key2Mei1 = key2[1], Key2Mei2 = key2[2],
                    Key3Code = key3[0], Key3Mei = key3[1],
                    SyohinMei2 = item.SyohinMei2, KikakuKataban = item.KikakuKataban, Color = item.Color, Size = item.Size,
                    KurikoshiZaiko = stock.Kurikoshi,
                    Nyukasu = stock.In,
                    Syukasu = stock.Out,
                    Zaikosu = stock.Zaiko,
                };
            }).ToList();
            return result;
        }

        /// <summary>
        /// 在庫一覧表：商品ごと（分類に倉庫があれば倉庫ごとも）の入庫数・出庫数・在庫数（すべての伝票）です。分類・範囲は商品コードと倉庫コードだけを扱います。
        /// </summary>
        internal static BusinessEntityResult<List<BESA400>> ZaikoIchiran(string callerId, BESA400Condition condition)
        {
            var goods = PelrinixServerStandIn.Find<BEMasterSms>(callerId, null).Target;
            var sokos = PelrinixServerStandIn.Find<BEMasterSoko>(callerId, null).Target;
            var result = new BusinessEntityResult<List<BESA400>>();
            var stocks = StocksByKeys(result, callerId, IntDate.Empty, IntDate.Empty, new[] { condition.Key1, condition.Key2, condition.Key3 },
                new[] { Tuple.Create(condition.Hani1, condition.Hani1From, condition.Hani1To), Tuple.Create(condition.Hani2, condition.Hani2From, condition.Hani2To), Tuple.Create(condition.Hani3, condition.Hani3From, condition.Hani3To) });
            if (stocks == null)
                return result;

            result.Target = stocks.Select(stock =>
            {
                var key1 = KeyOf(condition.Key1, stock, goods, sokos);
                var key2 = KeyOf(condition.Key2, stock, goods, sokos);
                var key3 = KeyOf(condition.Key3, stock, goods, sokos);
                var item = goods.FirstOrDefault(m => m.SyohinCode == stock.Syohin) ?? new BEMasterSms();
                return new BESA400
                {
                    Key1Code = key1[0], Key1Mei = key1[1],
                    Key2Code = key2[0], Key2Mei1 = key2[1], Key2Mei2 = key2[2],
                    Key3Code = key3[0], Key3Mei = key3[1],
                    SyohinMei2 = item.SyohinMei2, KikakuKataban = item.KikakuKataban, Color = item.Color, Size = item.Size,
                    Nyukasu = stock.In,
                    Syukasu = stock.Out,
                    Zaikosu = stock.Zaiko,
                };
            }).ToList();
            return result;
        }

        /// <summary>
        /// ロットの索引：商品のロットマスタのロット（ロットNoの範囲の指定があればその範囲）ごとに、その倉庫の現在庫数と最後に入庫した日です。
        /// 有効在庫のないロットを除く指定では在庫のないロットを、有効期限切れを除く指定では基準日より前に有効期限が切れたロットを除きます。
        /// </summary>
        internal static BusinessEntityResult<List<BESakuinLms>> SakuinLot(string callerId, BESakuinCondition condition)
        {
            var stocks = Stocks(callerId, IntDate.Empty, IntDate.Empty, true, true, (syohin, soko) => syohin == condition.SyohinCode && soko == condition.SokoCode);
            var lots = PelrinixServerStandIn.Find<BEMasterLot>(callerId, null).Target
                .Where(lot => lot.SyohinCode == condition.SyohinCode
                    && InRange(lot.LotNo, condition.LotNoFrom, condition.LotNoTo))
                .Select(lot => new { Lot = lot, Stock = stocks.FirstOrDefault(stock => stock.LotNo == lot.LotNo) ?? new Stock() })
                .Where(row => condition.LotJyoken1 != OnOffType.On || row.Stock.Zaiko > 0)
                .Where(row => condition.LotJyoken2 != OnOffType.On || row.Lot.YukoKigen == IntDate.Empty || row.Lot.YukoKigen >= condition.YukoKikanDate)
                .Select(row => new BESakuinLms
                {
                    LotId = row.Lot.LotId,
                    LotNo = row.Lot.LotNo,
                    YukoKigen = row.Lot.YukoKigen,
                    GenZaikosu = row.Stock.Zaiko,
                    SaisyuNyukabi = row.Stock.LastIn,
                });
            return new BusinessEntityResult<List<BESakuinLms>> { Target = lots.ToList() };
        }

        /// <summary>コードが範囲（空の端は無制限）に入るかどうか</summary>
        internal static bool InRange(string code, string from, string to)
        {
            return (string.IsNullOrEmpty(from) || string.CompareOrdinal(code, from) >= 0) && (string.IsNullOrEmpty(to) || string.CompareOrdinal(code, to) <= 0);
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
