// Stand-in for the Pelrinix business server's look-ups behind TORMETO.Pelrinix.ClientProxy CPC1100
// (the data area's basic information), CPAreaUser (its users), CPS1A00 (banks and branches of the
// framework's bank dictionary), CPInputCommonEx.FindLotIntegration, CPH4100 / CPS2100 / CPS4100
// (partner and goods information for slip input and the last unit price) and CPSakuin.FindBiko (the
// index of detail remarks used on slips): worked out from what the business server stand-in keeps,
// the TORMETO server stand-in's settings and the installation's Shared dictionary files.
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.BaseFramework.DictionaryTools;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Server;

namespace TORMETO.Pelrinix.ClientProxy
{
    internal static partial class PelrinixServerStandIn
    {
        #region 会社基本情報・利用者

        /// <summary>
        /// 会社基本情報を返します。最初の取得で、TORMETO サーバーの設定にあるデータ領域の名前（領域名）と会社名から作って保存します。
        /// </summary>
        internal static BusinessEntityResult<BEKihonJoho> KihonJoho(string callerId)
        {
            lock (s_Sync)
            {
                var store = Area(callerId);
                if (store.KihonJoho == null)
                {
                    var name = DataAreaOf(callerId);
                    var area = TormetoServer.Current.FindDataAreas(callerId).First(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
                    store.KihonJoho = new BEKihonJoho { RyoikiMei = area.Name, CompanyName = area.CompanyName };
                }
                return new BusinessEntityResult<BEKihonJoho> { Target = (BEKihonJoho)Clone(store.KihonJoho) };
            }
        }

        /// <summary>
        /// データ領域の利用者：TORMETO サーバーの利用者（どの利用者もどのデータ領域も開けます）に、設定の順に 1 からの Id を振ります。
        /// </summary>
        internal static BusinessEntityResult<List<BEAreaUser>> AreaUsers(string callerId, BEAreaUserCondition condition)
        {
            var users = TormetoServer.Current.FindUsers(callerId).Select((userId, i) => new BEAreaUser { Id = i + 1, UserId = userId });
            return new BusinessEntityResult<List<BEAreaUser>> { Target = users.Where(user => Matches(user, condition)).ToList() };
        }

        #endregion

        #region 金融機関

        /// <summary>
        /// 金融機関辞書（共有フォルダの辞書ファイル）の銀行に、辞書の順に 1 からの Id を振ります。辞書ファイルがなければ銀行はありません。
        /// </summary>
        private static List<BEBank> Banks(BankDictionary dictionary)
        {
            return dictionary == null ? new List<BEBank>()
                : dictionary.SearchBankByCode(string.Empty).Items.Select((bank, i) => new BEBank { Id = i + 1, Code = bank.Code, Name = bank.Name, Kana = bank.Kana }).ToList();
        }

        private static BankDictionary OpenBankDictionary()
        {
            return BankDictionary.ExistsDataSource() ? new BankDictionary() : null;
        }

        internal static BusinessEntityResult<List<BEBank>> FindBanks(BEBankCondition condition)
        {
            using (var dictionary = OpenBankDictionary())
            {
                return new BusinessEntityResult<List<BEBank>> { Target = Banks(dictionary).Where(bank => Matches(bank, condition)).ToList() };
            }
        }

        /// <summary>
        /// 金融機関辞書の支店に、辞書の順に 1 からの Id を振ります（BankId は銀行の Id）。
        /// </summary>
        internal static BusinessEntityResult<List<BEBankBranch>> FindBankBranches(BEBankBranchCondition condition)
        {
            using (var dictionary = OpenBankDictionary())
            {
                var branches = Banks(dictionary)
                    .SelectMany(bank => dictionary.SearchBranchByCode(bank.Code, string.Empty).Items.Select(branch => new BEBankBranch { BankId = bank.Id, Code = branch.Code, Name = branch.Name }))
                    .ToList();
                for (int i = 0; i < branches.Count; i++)
                    branches[i].Id = i + 1;
                return new BusinessEntityResult<List<BEBankBranch>> { Target = branches.Where(branch => Matches(branch, condition)).ToList() };
            }
        }

        #endregion

        #region 伝票入力用の情報

        /// <summary>取引先情報の項目と、その値を持つ取引先マスタの項目（同じ名前の項目はそのまま写します）</summary>
        private static readonly Dictionary<string, string> s_PartnerInfoFields = new Dictionary<string, string>
        {
            { "TokuisakiCode", "TorihikisakiCode" }, { "ShiresakiCode", "TorihikisakiCode" }, { "SyukasakiCode", "TorihikisakiCode" },
            { "TokuisakiMei1", "TorihikisakiMei1" }, { "ShiresakiMei1", "TorihikisakiMei1" }, { "SyukasakiMei1", "TorihikisakiMei1" },
            { "TokuisakiMei2", "TorihikisakiMei2" }, { "ShiresakiMei2", "TorihikisakiMei2" }, { "SyukasakiMei2", "TorihikisakiMei2" },
            { "TelNo", "AitesakiTelNo" }, { "FAXNo", "AitesakiFaxNo" }, { "Keisyo", "AitesakiKeisyo" }, { "MailAddress", "AitesakiMailAddress" },
            { "Keisyo2", "SenpoTantosyaKeisyo" }, { "MailAddress2", "SenpoTantosyaMailAddress" }, { "AitesakiComment", "Comment" },
            { "BaiTankaKansan", "UritankaKansan" },
        };

        /// <summary>
        /// 伝票入力用の取引先情報：取引先コードが条件に合う取引先マスタ（master はその保存先）の項目を写します。
        /// 主担当者・主部門の取得が指定されていれば、マスタの主担当者・主部門とその名称（部門は倉庫も）を入れます。
        /// </summary>
        internal static BusinessEntityResult<List<TInfo>> PartnerInfo<TInfo>(string callerId, Type master, WhereQueryOperator op, string code, OnOffType syuTantosya, OnOffType syuBumon) where TInfo : new()
        {
            lock (s_Sync)
            {
                var store = Area(callerId);
                var infos = store.Of(master).Where(partner => Matches(Get(partner, "TorihikisakiCode"), op, code, null)).Select(partner =>
                {
                    var info = CopyFields(partner, new TInfo(), s_PartnerInfoFields);
                    if (syuTantosya == OnOffType.On)
                    {
                        var tantosya = store.Of(typeof(BEMasterTantosya)).Cast<BEMasterTantosya>().FirstOrDefault(m => Equals(m.TantosyaCode, Get(partner, "Syutantosya")));
                        SetAll(info, "TantosyaCode", Get(partner, "Syutantosya"));
                        SetAll(info, "TantosyaMei", tantosya?.TantosyaMei);
                    }
                    if (syuBumon == OnOffType.On)
                    {
                        var bumon = store.Of(typeof(BEMasterBumon)).Cast<BEMasterBumon>().FirstOrDefault(m => Equals(m.BumonCode, Get(partner, "SyuBumon")));
                        SetAll(info, "BumonCode", Get(partner, "SyuBumon"));
                        SetAll(info, "BumonMei", bumon?.BumonMei);
                        SetAll(info, "BumonSoko", bumon?.SokoCode);
                    }
                    return info;
                });
                return new BusinessEntityResult<List<TInfo>> { Target = infos.ToList() };
            }
        }

        /// <summary>商品情報の項目と、その値を持つ商品マスタの項目（同じ名前の項目はそのまま写します）</summary>
        private static readonly Dictionary<string, string> s_SyohinInfoFields = new Dictionary<string, string>
        {
            { "SyohinComment", "Comment" }, { "GenTanka", "Genka" }, { "BaiTanka", "Baika1" },
        };

        /// <summary>
        /// 伝票入力用の商品情報：商品コードが条件に合う商品マスタの項目を写します。単価は販売管理なら売価1、仕入管理なら仕入単価、数量は条件の数量です。
        /// </summary>
        internal static BusinessEntityResult<List<BEInputSyohinInfo>> SyohinInfo(string callerId, BEInputSyohinInfoCondition condition)
        {
            var op = condition.SyohinCodeOperator == WhereQueryOperator.None ? WhereQueryOperator.Equal : condition.SyohinCodeOperator;
            var infos = Find<BEMasterSms>(callerId, null).Target
                .Where(goods => Matches(goods.SyohinCode, op, condition.SyohinCode, (condition.SyohinCodeCollection ?? new List<string>()).Cast<object>().ToList()))
                .Select(goods =>
                {
                    var info = CopyFields(goods, new BEInputSyohinInfo(), s_SyohinInfoFields);
                    info.Tanka = condition.ApplicationType == PelrinixKanApplicationType.SalesManagement ? goods.Baika1 : goods.ShireTanka;
                    info.Suryo = condition.Suryo;
                    return info;
                });
            return new BusinessEntityResult<List<BEInputSyohinInfo>> { Target = infos.ToList() };
        }

        /// <summary>
        /// 伝票入力用のロット情報：商品（ロットNoの指定があればそのロット）のロットマスタです。
        /// ロット原価は、ロット仕入単価の指定があればそのロットの最後の仕入明細の単価、なければ商品マスタの原価です。
        /// </summary>
        internal static BusinessEntityResult<List<BEInputLotInfo>> LotInfo(string callerId, BEInputLotInfoCondition condition)
        {
            var goods = Find<BEMasterSms>(callerId, null).Target.FirstOrDefault(m => m.SyohinCode == condition.SyohinCode);
            var purchases = Find<BEInputNYK>(callerId, null).Target.OrderBy(slip => (int)slip.InputNYKH.Shirebi).ThenBy(slip => slip.InputNYKH.Id)
                .SelectMany(slip => slip.InputNYKDList).Where(detail => detail.SyohinCode == condition.SyohinCode).ToList();
            var lots = Find<BEMasterLot>(callerId, null).Target
                .Where(lot => lot.SyohinCode == condition.SyohinCode && (string.IsNullOrEmpty(condition.LotNo) || lot.LotNo == condition.LotNo))
                .Select(lot => new BEInputLotInfo
                {
                    LotId = lot.LotId,
                    LotNo = lot.LotNo,
                    LotShiyoKubun = lot.ShiyoKubun,
                    LotYukoKigen = lot.YukoKigen,
                    LotGenka = condition.IsLotShireTanka ? purchases.Where(detail => detail.LotNo == lot.LotNo).Select(detail => detail.Tanka).LastOrDefault() : goods?.Genka ?? 0m,
                });
            return new BusinessEntityResult<List<BEInputLotInfo>> { Target = lots.ToList() };
        }

        /// <summary>
        /// 前回単価：取引先（販売管理は得意先の売上伝票、仕入管理は仕入先の仕入伝票）とその商品を最後に取引した明細（伝票日付、同じ日なら後に登録した伝票）の単価などです。取引がなければ空です。
        /// </summary>
        internal static BusinessEntityResult<List<BESalesPriceRefResult>> ZenkaiTanka<TSlip>(string callerId, string syohinCode, string torihikisakiCode) where TSlip : class
        {
            lock (s_Sync)
            {
                var last = Area(callerId).Of(typeof(TSlip))
                    .Where(slip => Compare(Get(slip, EntityFieldOf(slip, "TorihikisakiCode")), torihikisakiCode) == 0)
                    .OrderBy(slip => Convert.ToInt32(Numeric(Get(slip, EntityFieldOf(slip, "DenpyoHizuke")))))
                    .ThenBy(slip => Convert.ToInt32(Get(slip, "Id")))
                    .SelectMany(slip => ListOf(slip, "D").Cast<object>().Where(detail => Equals(Get(detail, "SyohinCode"), syohinCode)).Select(detail => new { Slip = slip, Detail = detail }))
                    .LastOrDefault();
                var result = new BusinessEntityResult<List<BESalesPriceRefResult>> { Target = new List<BESalesPriceRefResult>() };
                if (last != null)
                {
                    var price = CopyFields(last.Detail, new BESalesPriceRefResult(), new Dictionary<string, string>());
                    price.Uriagebi = Convert.ToInt32(Numeric(Get(last.Slip, EntityFieldOf(last.Slip, "DenpyoHizuke"))));
                    result.Target.Add(price);
                }
                return result;
            }
        }

        /// <summary>索引の伝票の種類（005 が備考の照会伝票から決める値）と、スタンドインが保存する伝票の型</summary>
        private static readonly Dictionary<SakuinDenpyoType, Type> s_BikoSlips = new Dictionary<SakuinDenpyoType, Type>
        {
            { SakuinDenpyoType.Mitsumori, typeof(BEInputMIT) },
            { SakuinDenpyoType.Juchu, typeof(BEInputJUC) },
            { SakuinDenpyoType.Syukka, typeof(BEInputSYK) },
            { SakuinDenpyoType.Hacchu, typeof(BEInputHAC) },
            { SakuinDenpyoType.Nyuka, typeof(BEInputNYK) },
            { SakuinDenpyoType.Uriage, typeof(BEInputURI) },
            { SakuinDenpyoType.Henpin, typeof(BEInputFRI) },
            { SakuinDenpyoType.Kannou, typeof(BEInputKNS) },
        };

        /// <summary>
        /// 備考の索引：その種類の伝票（伝票日付の指定があればその日以降）の明細に使われた備考を、新しい伝票のものから重複なく返します。
        /// </summary>
        internal static BusinessEntityResult<List<BESakuinBiko>> Biko(string callerId, BESakuinCondition condition)
        {
            lock (s_Sync)
            {
                int from = condition.DenpyoHizuke;
                var bikos = Area(callerId).Of(s_BikoSlips[condition.DenpyoType])
                    .Where(slip => from == 0 || Compare(Get(slip, EntityFieldOf(slip, "DenpyoHizuke")), from) >= 0)
                    .OrderByDescending(slip => Convert.ToDecimal(Numeric(Get(slip, EntityFieldOf(slip, "DenpyoHizuke")) ?? 0)))
                    .ThenByDescending(slip => Convert.ToInt32(Get(slip, "Id")))
                    .SelectMany(slip => DetailsWith(slip, "Biko").Select(detail => Convert.ToString(Get(detail, "Biko"))))
                    .Where(biko => !string.IsNullOrEmpty(biko))
                    .Distinct()
                    .Select(biko => new BESakuinBiko { Biko = biko });
                return new BusinessEntityResult<List<BESakuinBiko>> { Target = bikos.ToList() };
            }
        }

        /// <summary>
        /// source の項目を target の同じ名前（names にあればその名前）の項目に写します。整数の日付は IntDate にします。
        /// </summary>
        private static T CopyFields<T>(object source, T target, Dictionary<string, string> names)
        {
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                string name;
                object value;
                if (TryGetOwn(source, names.TryGetValue(property.Name, out name) ? name : property.Name, out value) && value != null)
                    Set(target, property, property.PropertyType == typeof(IntDate) && !(value is IntDate) ? (IntDate)Convert.ToInt32(value) : value);
            }
            return target;
        }

        #endregion
    }
}
