/*
 * Answers a read-only request for a company's basic settings. Find fetches the settings record
 * through a client-proxy factory, keyed by the caller ID. It then copies the record field by field
 * into a separate integration entity and serializes that entity to XML in the returned result.
 * CopyToAPEntity does the mapping: it renames source members, converts the sales cost, profit-rate
 * and credit-limit check levels through ToCantOnOffType, and rebuilds the tax rate list as new
 * BETAX items. A failed fetch comes back as error data instead of XML. The search, create, modify
 * and erase overrides do no work of their own and return the base class's ThrowException result.
 */
using System.Collections.Specialized;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 基本情報連携クラス
    /// </summary>
    internal sealed class IntegrateKihonJoho : PelrinixAccessorCore
    {
        /// <summary>
        /// Both values go straight to PelrinixAccessorCore. The caller ID stored there is what Find
        /// later passes to the proxy's Get call, so it decides whose settings are read.
        /// </summary>
        public IntegrateKihonJoho(string entityPath, string callerId)
            : base(entityPath, callerId)
        { }

        #region Findメソッドの実装

        /// <summary>
        /// 基本情報を取得する。
        /// </summary>
        /// <returns>取得結果</returns>
        public override IntegratedResult Find(System.Collections.Specialized.NameValueCollection query)
        {
            // Created before the fetch so that both branches fill the same object. On success only
            // BusinessValue is set; on failure only what FromBusinessResult writes is set.
            var result = new IntegratedResult();

            //販売管理の基本情報を取得する。
            BusinessEntityResult<TORMETO.Pelrinix.BusinessEntity.BEKihonJoho> sysInfoRes = TORMETO.Pelrinix.ClientProxy.CPC1100Factory.Create().Get(CallerId);

            // Any status other than Success falls to the else branch, not just one particular
            // error code, so no entity is serialized unless the fetch fully succeeded.
            if (sysInfoRes.Status == BusinessStatus.Success)
            {
                //生成したシステム基本マスタオブジェクトを取得結果に格納する。
                var beEntity = new BEKihonJoho();
                // The target is a fresh entity, so only what CopyToAPEntity writes reaches the
                // XML, and anything the copy skips keeps the entity's default. If ToCantOnOffType
                // meets an unexpected check level it throws from inside this line, and Find does
                // not catch it, so the caller gets an exception rather than an error result.
                result.BusinessValue = IntegrationHelper.SerializeToXml(CopyToAPEntity(sysInfoRes.Target, beEntity));
            }
            else
            {
                //取得失敗ならエラーメッセージを取得結果に格納する。
                result.FromBusinessResult(sysInfoRes);
            }

            // Returned in both branches, so callers tell success from failure by what the result
            // carries. Find itself does not throw when the fetch reports a failed status.
            return result;
        }

        /// <summary>
        /// BEKihonJohoからBEKihonJohoへデータをコピー
        /// BEKihonJoho->BEKihonJohoへ移送するとき、追加プロパティもコピーします。
        /// </summary>
        /// <param name="be">移送元エンティティ</param>
        /// <param name="ap">移送対象エンティティ</param>
        /// <returns></returns>
        private BEKihonJoho CopyToAPEntity(TORMETO.Pelrinix.BusinessEntity.BEKihonJoho be, BEKihonJoho ap)
        {
            // The parameter is filled in place and returned, not cloned, so the object Find passes
            // in is the one that gets serialized. The unqualified BEKihonJoho is resolved by C#
            // name lookup starting in the enclosing Integration namespace, before the using
            // directives. That is why source and target can expose different members, for example
            // be.Nengo feeding KoyomiEnum. When adding a field, check both member names rather
            // than assuming they match.
            var copied = ap;
            // Set to a constant rather than read from the source. Every other scalar in this
            // method comes from be, either directly or through ToCantOnOffType.
            copied.BEVersion = 600; //会社基本_情報連携電子帳簿保存法エラー対応
            //'システム管理マスタのユーザ設定項目
            copied.CompanyCode = be.CompanyCode;                                     //19.会社コード
            copied.CompanyName = be.CompanyName;                                     //20.会社名
            copied.CompanyNameKana = be.CompanyNameKana;                             //21.会社名カタカナ
            copied.RyoikiMei = be.RyoikiMei;                                         //23.領域名（領域略名
            // A rename only: the source's Nengo value goes to KoyomiEnum unchanged, so the two
            // members must have assignment-compatible types.
            copied.KoyomiEnum = be.Nengo;                                            //25.暦表示
            // The From and To bounds are copied as two independent values. Nothing here checks
            // that From does not come after To.
            copied.NyuryokuKikanFromIntDate = be.YMDFrom;                            //29.入力可能年月範囲(From)
            copied.NyuryokuKikanToIntDate = be.YMDTo;                                //30.入力可能年月範囲(To)
            copied.YearKetaEnum = be.YearKeta;                                       //31.年号桁数
            copied.GetsujiShimekiriPelrinixEnum = be.GetsujiShimekiriPelrinix;                 //32.月次締め基準月（今月）
            copied.GetsujiShimekiriKanEnum = be.GetsujiShimekiriKan;                 //33.月次締め基準月（完了月）
            // The stock closing day and the three stock settings after it are copied as stored;
            // their consistency with each other is left to the source.
            copied.ZaikoShimekiribiIntDate = be.ZaikoShimekiribi;                    //37.在庫締日（今月在庫）
            copied.ZaikoKanriEnum = be.ZaikoKanri;                                   //38.在庫管理
            copied.ZaikoHyoukaEnum = be.ZaikoHyouka;                                 //39.在庫評価
            copied.ZaikoHasuEnum = be.ZaikoHasu;                                     //40.在庫端数処理
            copied.SyohinKeta = be.SyohinKeta;                                       //41.商品桁数
            copied.TokuisakiKeta = be.TokuisakiKeta;                                 //44.得意先桁数
            copied.ChokusosakiKeta = be.ChokusosakiKeta;                             //46.直送先桁数
            copied.SyukasakiKeta = be.SyukasakiKeta;                                 //47.出荷先桁数
            // Source names use the short Shire prefix where the target spells Shiresaki. This
            // holds for the digit width here and for the category digit width and category names
            // below.
            copied.ShiresakiKeta = be.ShireKeta;                                     //49.仕入先桁数
            copied.BumonKeta = be.BumonKeta;                                         //50.部門桁数
            copied.TantosyaKeta = be.TantosyaKeta;                                   //51.担当者桁数
            copied.SyohinKubunKeta = be.SyohinKubunKeta;                             //52.商品区分桁数
            copied.TokuisakiKubunKeta = be.TokuisakiKubunKeta;                       //55.得意先区分桁数
            copied.ShiresakiKubunKeta = be.ShireKubunKeta;                           //58.仕入先区分桁数
            copied.TekiyoKeta = be.TekiyoKeta;                                       //60.適用桁数
            copied.SokoKeta = be.SokoKeta;                                           //61.倉庫桁数
            // DenpyoNoKeta goes to an Enum-suffixed member, whereas the digit widths from
            // SyohinKeta to SokoKeta use plain members on both sides.
            copied.DenpyoNoKetaEnum = be.DenpyoNoKeta;                               //101.伝票No桁数
            copied.SyohinKubun1Mei = be.SyohinKubun1Mei;                             //103.商品区分1（項目名）
            copied.SyohinKubun2Mei = be.SyohinKubun2Mei;                             //104.商品区分2（項目名）
            copied.SyohinKubun3Mei = be.SyohinKubun3Mei;                             //105.商品区分3（項目名）
            copied.SyohinKubun4Mei = be.SyohinKubun4Mei;                             //106.商品区分4（項目名）
            copied.SyohinKubun5Mei = be.SyohinKubun5Mei;                             //107.商品区分5（項目名）
            copied.TokuisakiKubun1Mei = be.TokuisakiKubun1Mei;                       //114.得意先区分1（項目名）
            copied.TokuisakiKubun2Mei = be.TokuisakiKubun2Mei;                       //115.得意先区分2（項目名）
            copied.TokuisakiKubun3Mei = be.TokuisakiKubun3Mei;                       //116.得意先区分3（項目名）
            copied.TokuisakiKubun4Mei = be.TokuisakiKubun4Mei;                       //117.得意先区分4（項目名）
            copied.TokuisakiKubun5Mei = be.TokuisakiKubun5Mei;                       //118.得意先区分5（項目名）
            copied.ShiresakiKubun1Mei = be.ShireKubun1Mei;                           //125.仕入先区分1（項目名）
            copied.ShiresakiKubun2Mei = be.ShireKubun2Mei;                           //126.仕入先区分2（項目名）
            copied.ShiresakiKubun3Mei = be.ShireKubun3Mei;                           //127.仕入先区分3（項目名）
            copied.ShiresakiKubun4Mei = be.ShireKubun4Mei;                           //128.仕入先区分4（項目名）
            copied.ShiresakiKubun5Mei = be.ShireKubun5Mei;                           //129.仕入先区分5（項目名）
            copied.TaniMei = be.TaniMei;                                             //148.単位項目名
            copied.IrisuMei = be.IrisuMei;                                           //152.入数項目名
            copied.HakosuMei = be.HakosuMei;                                         //156.箱数項目名
            copied.KikakuMei = be.KikakuMei;                                         //157.規格項目名
            copied.ColorMei = be.ColorMei;                                           //158.色項目名
            copied.SizeMei = be.SizeMei;                                             //159.サイズ項目名
            copied.ProjectMei = be.ProjectMei;                                       //160.プロジェクト項目名
            copied.SyohinCode2Mei = be.SyohinCode2Mei;                               //161.商品コード2項目名
            copied.SyohinCode3Mei = be.SyohinCode3Mei;                               //163.商品コード3項目名
            copied.MitsumoriNo2Mei = be.MitsumoriNo2Mei;                             //164.見積No2項目名
            copied.JuchuNo2Mei = be.JuchuNo2Mei;                                     //165.受注No2項目名
            copied.UriageNo2Mei = be.UriageNo2Mei;                                   //166.売上No2項目名
            copied.ChumonNo2Mei = be.ChumonNo2Mei;                                   //167.注文No2項目名
            copied.ShireNo2Mei = be.ShireNo2Mei;                                     //168.仕入No2項目名
            copied.CompCode1Mei = be.CompCode1Mei;                                   //169.企業コード1項目名
            copied.CompCode2Mei = be.CompCode2Mei;                                   //170.企業コード2項目名
            copied.Keisyo1= be.Keisyo1;                                              //171.敬称１項目
            copied.Keisyo2 = be.Keisyo2;                                             //172.敬称２項目
            copied.Keisyo3 = be.Keisyo3;                                             //173.敬称３項目
            copied.Keisyo4 = be.Keisyo4;                                             //174.敬称４項目
            copied.Keisyo5 = be.Keisyo5;                                             //175.敬称５項目
            copied.Keisyo6 = be.Keisyo6;                                             //176.敬称６項目
            copied.Keisyo7 = be.Keisyo7;                                             //177.敬称７項目
            copied.Keisyo8= be.Keisyo8;                                              //178.敬称８項目
            copied.Keisyo9 = be.Keisyo9;                                             //179.敬称９項目
            // There are three custom item names each for goods, sales and purchase. The decimal
            // and totalling settings that follow use the same three-by-three layout.
            copied.SyohinKomoku1Mei = be.SyohinKomoku1Mei;                           //191.商品項目1項目名
            copied.SyohinKomoku2Mei = be.SyohinKomoku2Mei;                           //192.商品項目2項目名
            copied.SyohinKomoku3Mei = be.SyohinKomoku3Mei;                           //193.商品項目3項目名
            copied.UriageKomoku1Mei = be.UriageKomoku1Mei;                           //194.売上項目1項目名
            copied.UriageKomoku2Mei = be.UriageKomoku2Mei;                           //195.売上項目2項目名
            copied.UriageKomoku3Mei = be.UriageKomoku3Mei;                           //196.売上項目3項目名
            copied.ShireKomoku1Mei = be.ShireKomoku1Mei;                             //197.仕入項目1項目名
            copied.ShireKomoku2Mei = be.ShireKomoku2Mei;                             //198.仕入項目2項目名
            copied.ShireKomoku3Mei = be.ShireKomoku3Mei;                             //199.仕入項目3項目名
            // One decimal setting per custom item. The source member lacks the Enum suffix that
            // the target adds.
            copied.SyohinKomoku1SyosuKetaEnum = be.SyohinKomoku1SyosuKeta;           //200.商品項目1小数区分
            copied.SyohinKomoku2SyosuKetaEnum = be.SyohinKomoku2SyosuKeta;           //201.商品項目2小数区分
            copied.SyohinKomoku3SyosuKetaEnum = be.SyohinKomoku3SyosuKeta;           //202.商品項目3小数区分
            copied.UriageKomoku1SyosuKetaEnum = be.UriageKomoku1SyosuKeta;           //203.売上項目1小数区分
            copied.UriageKomoku2SyosuKetaEnum = be.UriageKomoku2SyosuKeta;           //204.売上項目2小数区分
            copied.UriageKomoku3SyosuKetaEnum = be.UriageKomoku3SyosuKeta;           //205.売上項目3小数区分
            copied.ShireKomoku1SyosuKetaEnum = be.ShireKomoku1SyosuKeta;             //206.仕入項目1小数区分
            copied.ShireKomoku2SyosuKetaEnum = be.ShireKomoku2SyosuKeta;             //207.仕入項目2小数区分
            copied.ShireKomoku3SyosuKetaEnum = be.ShireKomoku3SyosuKeta;             //208.仕入項目3小数区分
            copied.SyohinKomoku1GokeiEnum = be.SyohinKomoku1Gokei;                   //209.商品項目1合計区分
            copied.SyohinKomoku2GokeiEnum = be.SyohinKomoku2Gokei;                   //210.商品項目2合計区分
            copied.SyohinKomoku3GokeiEnum = be.SyohinKomoku3Gokei;                   //211.商品項目3合計区分
            copied.UriageKomoku1GokeiEnum = be.UriageKomoku1Gokei;                   //212.売上項目1合計区分
            copied.UriageKomoku2GokeiEnum = be.UriageKomoku2Gokei;                   //213.売上項目2合計区分
            copied.UriageKomoku3GokeiEnum = be.UriageKomoku3Gokei;                   //214.売上項目3合計区分
            copied.ShireKomoku1GokeiEnum = be.ShireKomoku1Gokei;                     //215.仕入項目1合計区分
            copied.ShireKomoku2GokeiEnum = be.ShireKomoku2Gokei;                     //216.仕入項目2合計区分
            copied.ShireKomoku3GokeiEnum = be.ShireKomoku3Gokei;                     //217.仕入項目3合計区分
            // These two targets take differently named source members, CompSei and CompZsmb. The
            // mapping is fixed by this code, not by matching names.
            copied.CantUpdSeiEnum = be.CompSei;                                      //220.請求書【登録／修正】不可
            copied.CantUpdZaikoShimekiriEnum = be.CompZsmb;                          //221.納品書【登録／修正】不可
            // The source spelling MyApprovel differs from the target's MyApproval; keep each
            // side's spelling when editing.
            copied.MyApprovalEnum = be.MyApprovel;                                   //222.自己承認権
            copied.UpdDelay = be.UpdDelay;                                           //223.起動時伝票更新遅延
            copied.DenpyoFubanEnum = be.DenpyoFuban;                                 //224.伝票番号付番方法
            // The last-used slip numbers for each slip kind are copied as plain values, so the
            // serialized XML shows the counters as they stood at the moment of the fetch.
            copied.MitsumoriSaisyuDenpyoNo = be.MitsumoriSaisyuDenpyoNo;             //225.見積最終伝票番号
            copied.JuchuSaisyuDenpyoNo = be.JuchuSaisyuDenpyoNo;                     //226.受注最終伝票番号
            copied.UriageSaisyuDenpyoNo = be.UriageSaisyuDenpyoNo;                   //227.売上最終伝票番号
            copied.UriageKaridenSaisyuDenpyoNo = be.UriageKaridenSaisyuDenpyoNo;     //228.売上仮伝最終伝票番号
            copied.UriageKeiyakuSaisyuDenpyoNo = be.UriageKeiyakuSaisyuDenpyoNo;     //229.売上契約最終伝票番号
            copied.NyukinSaisyuDenpyoNo = be.NyukinSaisyuDenpyoNo;                   //230.入金最終伝票番号
            copied.ChumonSaisyuDenpyoNo = be.ChumonSaisyuDenpyoNo;                   //231.注文最終伝票番号
            copied.ChumonsyoSaisyuDenpyoNo = be.ChumonsyoSaisyuDenpyoNo;             //232.注文書最終伝票番号
            copied.TehaiSaisyuDenpyoNo = be.TehaiSaisyuDenpyoNo;                     //233.手配最終伝票番号
            copied.ShireSaisyuDenpyoNo = be.ShireSaisyuDenpyoNo;                     //234.仕入最終伝票番号
            copied.ShireKeiyakuSaisyuDenpyoNo = be.ShireKeiyakuSaisyuDenpyoNo;       //235.仕入契約最終伝票番号
            copied.ShiharaiSaisyuDenpyoNo = be.ShiharaiSaisyuDenpyoNo;               //236.支払最終伝票番号
            copied.SyukaSaisyuDenpyoNo = be.SyukaSaisyuDenpyoNo;                     //237.出荷最終伝票番号
            copied.KariSyukaSaisyuDenpyoNo = be.KariSyukaSaisyuDenpyoNo;             //238.仮出荷最終伝票番号
            copied.FurikaeSaisyuDenpyoNo = be.FurikaeSaisyuDenpyoNo;                 //239.振替最終伝票番号
            copied.AzukarihinSaisyuDenpyoNo = be.AzukarihinSaisyuDenpyoNo;           //240.預り品最終伝票番号
            // From here through the deposited-goods slip flag, each value says whether updates to
            // one master or slip kind are recorded. Each is copied unchanged to a target member
            // with an Enum suffix.
            copied.KihonJohoKosinRirekiEnum = be.KihonJohoKosinRireki;               //241.会社基本情報集計値を０で更新の記録を残す
            copied.SyohinMasterKosinRirekiEnum = be.SyohinMasterKosinRireki;         //242.商品マスタ(単価など)を更新の記録を残す
            copied.ChokusosakiMasterKosinRirekiEnum = be.ChokusosakiMasterKosinRireki;//243.直送先マスタを更新の記録を残す
            copied.TokuisakiMasterKosinRirekiEnum = be.TokuisakiMasterKosinRireki;   //244.得意先マスタ(締日など)を更新の記録を残す
            copied.TokuisakiBetsuTankaMasterKosinRirekiEnum = be.TokuisakiBetsuTankaMasterKosinRireki;//245.得意先別単価マスタを更新の記録を残す
            copied.ShiresakiMasterKosinRirekiEnum = be.ShiresakiMasterKosinRireki;   //246.仕入先マスタを更新の記録を残す
            copied.SyukasakiMasterKosinRirekiEnum = be.SyukasakiMasterKosinRireki;   //247.出荷先マスタを更新の記録を残す
            copied.ZaikoMasterKosinRirekiEnum = be.ZaikoMasterKosinRireki;           //248.在庫マスタを更新の記録を残す
            copied.ShiresakiBetsuTankaMasterKosinRirekiEnum = be.ShiresakiBetsuTankaMasterKosinRireki;//249.仕入先別単価マスタを更新の記録を残す
            copied.KikanTankaMasterKosinRirekiEnum = be.KikanTankaMasterKosinRireki; //250.期間単価マスタを更新の記録を残す
            copied.MitsumoriDenpyoKosinRirekiEnum = be.MitsumoriDenpyoKosinRireki;   //251.見積伝票更新の記録を残す
            copied.JuchuDenpyoKosinRirekiEnum = be.JuchuDenpyoKosinRireki;           //252.受注伝票更新の記録を残す
            copied.UriageDenpyoKosinRirekiEnum = be.UriageDenpyoKosinRireki;         //253.売上伝票更新の記録を残す
            copied.NyukinDenpyoKosinRirekiEnum = be.NyukinDenpyoKosinRireki;         //254.入金伝票更新の記録を残す
            copied.KobetsuHachuDenpyoKosinRirekiEnum = be.KobetsuHachuDenpyoKosinRireki;//255.個別手配伝票更新の記録を残す
            copied.IkatsuHachuDenpyoKosinRirekiEnum = be.IkatsuHachuDenpyoKosinRireki;//256.一括手配伝票を更新の記録を残す
            copied.ShireDenpyoKosinRirekiEnum = be.ShireDenpyoKosinRireki;           //257.仕入伝票を更新の記録を残す
            copied.KanseiDenpyoKosinRirekiEnum = be.KanseiDenpyoKosinRireki;         //258.完成伝票を更新の記録を残す
            copied.ShiharaiDenpyoKosinRirekiEnum = be.ShiharaiDenpyoKosinRireki;     //259.支払伝票を更新の記録を残す
            copied.SyukaDenpyoKosinRirekiEnum = be.SyukaDenpyoKosinRireki;           //260.出荷伝票を更新の記録を残す
            copied.KariSyukaDenpyoKosinRirekiEnum = be.KariSyukaDenpyoKosinRireki;   //261.仮出荷伝票を更新の記録を残す
            copied.FurikaeDenpyoKosinRirekiEnum = be.FurikaeDenpyoKosinRireki;       //262.振替伝票を更新の記録を残す
            copied.AzukarihinDenpyoKosinRirekiEnum = be.AzukarihinDenpyoKosinRireki; //263.預り品伝票を更新の記録を残す

            // A null list is skipped, leaving TaxRate as the target already held it. An empty list
            // runs the loop zero times with the same outcome.
            if (be.Tax != null)
            {
                // One BETAX is built per source tax entry and appended in iteration order. Entries
                // already present in TaxRate are kept, not cleared.
                be.Tax.ForEach(beTax =>
                {
                    var apTax = new BETAX();
                    // The effective date is narrowed to int by an explicit cast, so the source
                    // value must fit in an int to carry across intact.
                    apTax.Jissibi = (int)beTax.tax_ymd;
                    // The nine rate slots are copied one to one, from tax_rate1 into Rate1 through
                    // tax_rate9 into Rate9. No rate is validated or derived.
                    apTax.Rate1 = beTax.tax_rate1;
                    apTax.Rate2 = beTax.tax_rate2;
                    apTax.Rate3 = beTax.tax_rate3;
                    apTax.Rate4 = beTax.tax_rate4;
                    apTax.Rate5 = beTax.tax_rate5;
                    apTax.Rate6 = beTax.tax_rate6;
                    apTax.Rate7 = beTax.tax_rate7;
                    apTax.Rate8 = beTax.tax_rate8;
                    apTax.Rate9 = beTax.tax_rate9;
                    // The entry's update date is copied without the int cast used for the
                    // effective date.
                    apTax.Kosinbi = beTax.tax_upddate;
                    // Adding to the target's own collection means every tax entry ends up inside
                    // the same object that Find serializes.
                    copied.TaxRate.Add(apTax);
                });
            }

            // Copying resumes after the tax list. Its position only affects readability, since
            // none of these fields depends on the tax entries.
            copied.DaihyoKozaNo = be.DaihyoKozaNo;                                   //264.代表振込口座
            copied.ZeiHasuKuraiEnum = be.ZeiHasuKurai;                               //265.税端数倉位取り
            // Dates and times from here on go into the IntDate and IntTime members by direct
            // assignment, with no conversion in this method.
            copied.ZandakaShimekiribiIntDate = be.ZandakaShimekiribi;                //266.残高締日
            copied.ZaikoKikanFromIntDate = be.ZaiYMDFrom;                            //267.現在在庫対象期間
            copied.ZaikoKikanToIntDate = be.ZaiYMDTo;                                //268.現在在庫対象期間
            copied.RyoikiSakuseibiIntDate = be.DataYMD;                              //269.領域作成日
            copied.ZaikoShimekiriSyoribiIntDate = be.ZaiSmbSyori;                    //270.在庫締日処理日
            copied.ZaikoKikanSyoribiIntDate = be.ZaikoYMDDate;                       //271.在庫対象期間処理日
            copied.ZaikoKikanSyoriJikanIntTime = be.ZaikoYMDTime;                    //272.在庫対象期間処理時間
            copied.DataSakujobiIntDate = be.DelYMD;                                  //273.データ削除日
            // Payment-slip printing details are copied as stored, including the two password
            // presence flags further down.
            copied.KanyusyaMei = be.KanyusyaMei;                                     //274.加入者名
            copied.ToiawasesakiTelNo = be.ToiawasesakiTelNo;                         //275.問い合わせ先ＴＥＬ
            copied.ConveniInjiEnum = be.ConveniInji;                                 //276.コンビニ印字
            copied.MakerCode = be.MakerCode;                                         //277.メーカコード
            copied.KanriCode = be.KanriCode;                                         //278.管理追番
            copied.KigyoCode = be.KigyoCode;                                         //279.企業コード
            copied.KigyoJoho1Enum = be.KigyoJoho1;                                   //280.企業情報１
            copied.KigyoJoho1NiniSetei = be.KigyoJoho1NiniSetei;                     //281.企業情報１任意設定項目
            copied.KigyoJoho2Enum = be.KigyoJoho2;                                   //282.企業情報２
            copied.KigyoJoho2NiniSetei = be.KigyoJoho2NiniSetei;                     //283.企業情報２任意設定項目
            copied.ShiharaiKigenEnum = be.ShiharaiKigen;                             //284.支払期限
            copied.ShiharaiKijitsu = be.ShiharaiKijitsu;                             //285.支払期日
            copied.HonInsatsuPassword = be.HonInsatsuPassword;                       //286.本人印刷パスワード
            copied.YubinInjiEnum = be.YubinInji;                                     //287.郵便印字
            copied.ChokinJimuSenterJusho = be.ChokinJimuSenterJusho;                 //288.貯金事務センター住所
            copied.YubinKozaBango1 = be.YubinKozaBango1;                             //289.郵便振替口座番号１
            copied.YubinKozaBango2 = be.YubinKozaBango2;                             //290.郵便振替口座番号２
            copied.YubinKozaBango3 = be.YubinKozaBango3;                             //291.郵便振替口座番号３
            copied.ShiseiSyoninBango1 = be.ShiseiSyoninBango1;                       //292.指定承認番号１
            copied.ShiseiSyoninBango2 = be.ShiseiSyoninBango2;                       //293.指定承認番号２
            copied.ConveniPasswordFlg = be.ConveniPasswordFlg;                       //294.コンビニパスワードの有無
            copied.YubinPasswordFlg = be.YubinPasswordFlg;                           //295.郵便局パスワードの有無
            copied.CompanyYubinBango = be.CompanyYubinBango;                         //296.郵便番号（
            copied.CompanyJyusyo1 = be.CompanyJyusyo1;                               //297.住所１（
            copied.CompanyJyusyo2 = be.CompanyJyusyo2;                               //298.住所２（
            copied.CompanyJyusyo1Kana = be.CompanyJyusyo1Kana;                       //299.住所１カナ
            copied.CompanyJyusyo2Kana = be.CompanyJyusyo2Kana;                       //300.住所２カナ
            copied.CompanyTel = be.CompanyTel;                                       //301.ＴＥＬ（
            copied.CompanyFax = be.CompanyFax;                                       //302.ＦＡＸ（
            //'画面名：その他設定
            copied.CantUpdGenkawareEnum = this.ToCantOnOffType(be.GenkawareCheckSyk);    //303.原価割れチェック（売上）
            // The sales profit-rate check goes through the same conversion. CheckWarn maps to Off,
            // so a warning-only setting leaves this flag Off.
            copied.CantUpdRiekiritsuEnum = this.ToCantOnOffType(be.RiekiritsuCheckSyk);  //304.利益率チェック（売上）
            copied.SaiteiRiekiritsu = be.SaiteiRiekiritsu;                           //305.最低利益率
            // The sales credit-limit check is converted the same way. An unknown enum value throws
            // out of the whole copy, so nothing is serialized for that request.
            copied.CantUpdYoshingendoEnum = this.ToCantOnOffType(be.YoshingendoCheckSyk);//306.与信限度チェック（売上）
            copied.YoshingendoLine = be.YoshingendoLine;                             //307.与信限度ライン
            // Stock shortage checks are kept per slip kind and copied as raw enum values, with no
            // On/Off conversion.
            copied.ZaikowareCheckMitsumoriEnum = be.ZaikowareCheckMit;               //308.在庫割れチェック（見積）
            copied.ZaikowareCheckJuchuEnum = be.ZaikowareCheckJuc;                   //309.在庫割れチェック（受注）
            copied.ZaikowareCheckUriageEnum = be.ZaikowareCheckSyk;                  //310.在庫割れチェック（売上）
            copied.ZaikowareCheckSyukaEnum = be.ZaikowareCheckUri;                   //311.在庫割れチェック（出荷）
            copied.ZaikowareCheckFurikaeEnum = be.ZaikowareCheckFri;                 //312.在庫割れチェック（振替）
            copied.ZaikowareCheckKarisyukaEnum = be.ZaikowareCheckKari;              //313.在庫割れチェック（仮出荷）
            copied.ZaikowareLine = be.ZaikowareLine;                                 //314.在庫割れライン
            //'請求書設定
            copied.SeikyuHasuChoseiHohoEnum = be.SeikyuHasuChoseiHoho;               //315.請求端数調整方法
            //'会社情報連携
            copied.RendoZeiritsuJuchuEnum = be.RendoZeiritsuJuc;                     //316.連動税率（受注連動）
            // The source suffixes Juc, Syk and Nyk map to the target's Juchu, Uriage and Shire
            // names. The same pattern repeats in the Rendo groups below.
            copied.RendoZeiritsuUriageEnum = be.RendoZeiritsuSyk;                    //317.連動税率（売上連動）
            copied.RendoZeiritsuShireEnum = be.RendoZeiritsuNyk;                     //318.連動税率（仕入連動）
            copied.KisyubiIntDate = be.Kisyubi;                                      //319.会社情報起首日
            //'更新時の伝票番号重複
            copied.UriageDenpyoNoDuplicationEnum = be.UriageDenpyoNoDuplication;     //320.売上伝票更新時の伝票番号重複
            copied.NyukinDenpyoNoDuplicationEnum = be.NyukinDenpyoNoDuplication;     //321.入金伝票更新時の伝票番号重複
            copied.ShireDenpyoNoDuplicationEnum = be.ShireDenpyoNoDuplication;       //322.仕入伝票更新時の伝票番号重複
            copied.ShiharaiDenpyoNoDuplicationEnum = be.ShiharaiDenpyoNoDuplication; //323.支払伝票更新時の伝票番号重複
            copied.UriageDenpyoNoFubanHohoEnum = be.UriageDenpyoNoFubanHoho;         //324.売上伝票番号付番方法
            copied.NyukinDenpyoNoFubanHohoEnum = be.NyukinDenpyoNoFubanHoho;         //325.入金伝票番号付番方法
            copied.ShireDenpyoNoFubanHohoEnum = be.ShireDenpyoNoFubanHoho;           //326.仕入伝票番号付番方法
            copied.ShiharaiDenpyoNoFubanHohoEnum = be.ShiharaiDenpyoNoFubanHoho;     //327.支払伝票番号付番方法
            copied.UriageDenpyoNoFubanKijunEnum = be.UriageDenpyoNoFubanKijun;       //328.売上伝票番号付番基準
            copied.NyukinDenpyoNoFubanKijunEnum = be.NyukinDenpyoNoFubanKijun;       //329.入金伝票番号付番基準
            copied.ShireDenpyoNoFubanKijunEnum = be.ShireDenpyoNoFubanKijun;         //330.仕入伝票番号付番基準
            copied.ShiharaiDenpyoNoFubanKijunEnum = be.ShiharaiDenpyoNoFubanKijun;   //331.支払伝票番号付番基準
            copied.TokuisakiBetsuKikanTankaMasterKosinRirekiEnum = be.TokuisakiBetsuKikanTankaMasterKosinRireki;    //332.得意先別期間単価マスタ更新履歴がある
            copied.GenkaHasuEnum = be.GenkaHasu;                                     //333.原価端数処理
            copied.RendoNo2JuchuEnum = be.RendoNo2Juc;                               //334.連動管理番号（受注連動）
            copied.RendoNo2UriageEnum = be.RendoNo2Syk;                              //335.連動管理番号（売上連動）
            copied.RendoNo2ShireEnum = be.RendoNo2Nyk;                               //336.連動管理番号（仕入連動）
            copied.RendoTekiyoJuchuEnum = be.RendoTekiyoJuc;                         //337.連動摘要（受注連動）
            copied.RendoTekiyoUriageEnum = be.RendoTekiyoSyk;                        //338.連動摘要（売上連動）
            copied.RendoTekiyoShireEnum = be.RendoTekiyoNyk;                         //339.連動摘要（仕入連動）
            copied.RendoProjectJuchuEnum = be.RendoProjectJuc;                       //340.連動プロジェクト（受注連動）
            copied.RendoProjectUriageEnum = be.RendoProjectSyk;                      //341.連動プロジェクト（売上連動）
            copied.RendoProjectShireEnum = be.RendoProjectNyk;                       //342.連動プロジェクト（仕入連動）
            copied.RendoFusenJuchuEnum = be.RendoFusenJuc;                           //343.連動付箋（受注連動）
            copied.RendoFusenUriageEnum = be.RendoFusenSyk;                          //344.連動付箋（売上連動）
            copied.RendoFusenShireEnum = be.RendoFusenNyk;                           //345.連動付箋（仕入連動）
            // The same source members read for the three derived Cant* fields are copied here
            // again as raw check levels. The target therefore carries both the full level and its
            // On/Off summary, and one source field affects both.
            copied.GenkawareCheckMitsumoriEnum = be.GenkawareCheckMit;               //346.原価割れチェック（見積）
            copied.GenkawareCheckJuchuEnum = be.GenkawareCheckJuc;                   //347.原価割れチェック（受注）
            copied.GenkawareCheckUriageEnum = be.GenkawareCheckSyk;                  //348.原価割れチェック（売上）
            copied.RiekiritsuCheckMitsumoriEnum = be.RiekiritsuCheckMit;             //349.利益率チェック（見積）
            copied.RiekiritsuCheckJuchuEnum = be.RiekiritsuCheckJuc;                 //350.利益率チェック（受注）
            copied.RiekiritsuCheckUriageEnum = be.RiekiritsuCheckSyk;                //351.利益率チェック（売上）
            copied.YoshingendoCheckMitsumoriEnum = be.YoshingendoCheckMit;           //352.与信限度チェック（見積）
            copied.YoshingendoCheckJuchuEnum = be.YoshingendoCheckJuc;               //353.与信限度チェック（受注）
            copied.YoshingendoCheckUriageEnum = be.YoshingendoCheckSyk;              //354.与信限度チェック（売上）
            copied.DensaiNetUserNo = be.DensaiNetUserNo;                             //355.電子納品利用者番号
            copied.SuryoBetsuTankaMasterKosinRirekiEnum = be.SuryoBetsuTankaMasterKosinRireki;                    //356.数量別単価マスタ更新履歴がある
            copied.TokuisakiBetsuSuryoBetsuTankaMasterKosinRirekiEnum = be.TokuisakiBetsuSuryoBetsuTankaMasterKosinRireki;//357.得意先別数量別単価マスタ更新履歴がある
            copied.SuryoBetsuKikanTankaMasterKosinRirekiEnum = be.SuryoBetsuKikanTankaMasterKosinRireki;          //358.数量別期間単価マスタ更新履歴がある
            copied.TokuisakiBetsuSuryoBetsuKikanTankaMasterKosinRirekiEnum = be.TokuisakiBetsuSuryoBetsuKikanTankaMasterKosinRireki;//359.得意先別数量別期間単価マスタ更新履歴がある
            // The corporate number is copied as stored, with no format check.
            copied.HojinBango = be.HojinBango;                                       //360.法人番号
            copied.SyohinMei2Mei = be.SyohinMei2Mei;                                 //361.商品名２項目名
            // Five unit category names, in the same five-slot pattern used for the goods, customer
            // and supplier categories.
            copied.TaniKubun1Mei = be.TaniKubun1Mei;                                 //362.単位区分1(項目名)
            copied.TaniKubun2Mei = be.TaniKubun2Mei;                                 //363.単位区分2(項目名)
            copied.TaniKubun3Mei = be.TaniKubun3Mei;                                 //364.単位区分3(項目名)
            copied.TaniKubun4Mei = be.TaniKubun4Mei;                                 //365.単位区分4(項目名)
            copied.TaniKubun5Mei = be.TaniKubun5Mei;                                 //366.単位区分5(項目名)
            copied.TaniBetsuTankaMasterKosinRirekiEnum = be.TaniBetsuTankaMasterKosinRireki;                      //367.単位別単価マスタ更新履歴がある
            copied.TaniBetsuKikanTankaMasterKosinRirekiEnum = be.TaniBetsuKikanTankaMasterKosinRireki;            //368.単位別期間単価マスタ更新履歴がある
            copied.TaniBetsuSuryoBetsuTankaMasterKosinRirekiEnum = be.TaniBetsuSuryoBetsuTankaMasterKosinRireki;  //369.単位別数量別単価マスタ更新履歴がある
            copied.TaniBetsuSuryoBetsuKikanTankaMasterKosinRirekiEnum = be.TaniBetsuSuryoBetsuKikanTankaMasterKosinRireki;//370.単位別数量別期間単価マスタ更新履歴がある
            // The source's LotOption feeds LotKanriOptionEnum. The lot FIFO unit-price settings
            // that follow keep one value per case: orders, sales, sales returns and sales
            // discounts.
            copied.LotKanriOptionEnum = be.LotOption;                                //371.ロット管理オプション
            copied.LotNoKeta = be.LotNoKeta;                                         //372.ロットNo桁数
            copied.LotFirstInFirstOutJucEnum = be.LotFirstInFirstOutJuc;             //373.ロット先入れ先出し単価計算方法（受注）
            copied.LotFirstInFirstOutSykEnum = be.LotFirstInFirstOutSyk;             //374.ロット先入れ先出し単価計算方法（売上）
            copied.LotFirstInFirstOutUriEnum = be.LotFirstInFirstOutUri;             //375.ロット先入れ先出し単価計算方法（売上返品）
            copied.LotFirstInFirstOutParEnum = be.LotFirstInFirstOutPar;             //376.ロット先入れ先出し単価計算方法（売上値引）
            // Unit-price priority settings are copied unchanged, one per price source. This method
            // does not check that the priorities are distinct or ordered.
            copied.TankaShiyoTokuisakiBetsuSuryoBetsuKikanTankaEnum = be.TankaShiyoTokuisakiBetsuSuryoBetsuKikanTanka;//377.単価使用優先順位（得意先別数量別期間単価）
            copied.TankaShiyoSuryoBetsuKikanTankaEnum = be.TankaShiyoSuryoBetsuKikanTanka;                        //378.単価使用優先順位（数量別期間単価）
            copied.TankaShiyoTokuisakiBetsuSuryoBetsuTankaEnum = be.TankaShiyoTokuisakiBetsuSuryoBetsuTanka;      //379.単価使用優先順位（得意先別数量別単価）
            copied.TankaShiyoSuryoBetsuTankaEnum = be.TankaShiyoSuryoBetsuTanka;                                  //380.単価使用優先順位（数量別単価）
            copied.TankaShiyoTokuisakiBetsuKikanTankaEnum = be.TankaShiyoTokuisakiBetsuKikanTanka;                //381.単価使用優先順位（得意先別期間単価）
            copied.TankaShiyoKikanTankaEnum = be.TankaShiyoKikanTanka;                                            //382.単価使用優先順位（期間単価）
            copied.TankaShiyoTokuisakiBetsuTankaEnum = be.TankaShiyoTokuisakiBetsuTanka;                          //383.単価使用優先順位（得意先別単価）
            copied.TankaShiyoShiresakiBetsuTankaEnum = be.TankaShiyoShiresakiBetsuTanka;                          //384.単価使用優先順位（仕入先別単価）
            // Flags for whether each item may be changed on a red slip are copied as enum values,
            // with the Akaden prefix kept on both sides.
            copied.AkadenKuEnum = be.AkadenKu;                                                                    //385.赤伝区分変更可／不可
            copied.AkadenTekiyoEnum = be.AkadenTekiyo;                                                            //386.赤伝摘要変更可／不可
            copied.AkadenSyohinKomoku1Enum = be.AkadenSyohinKomoku1;                                              //387.商品項目１変更可／不可
            copied.AkadenSyohinKomoku2Enum = be.AkadenSyohinKomoku2;                                              //388.商品項目２変更可／不可
            copied.AkadenSyohinKomoku3Enum = be.AkadenSyohinKomoku3;                                              //389.商品項目３変更可／不可
            copied.AkadenUriageKomoku1Enum = be.AkadenUriageKomoku1;                                              //390.売上項目１変更可／不可
            copied.AkadenUriageKomoku2Enum = be.AkadenUriageKomoku2;                                              //391.売上項目２変更可／不可
            copied.AkadenUriageKomoku3Enum = be.AkadenUriageKomoku3;                                              //392.売上項目３変更可／不可
            copied.AkadenShireKomoku1Enum = be.AkadenShireKomoku1;                                                //393.仕入項目１変更可／不可
            copied.AkadenShireKomoku2Enum = be.AkadenShireKomoku2;                                                //394.仕入項目２変更可／不可
            copied.AkadenShireKomoku3Enum = be.AkadenShireKomoku3;                                                //395.仕入項目３変更可／不可
            // Returns the same instance it received, now filled. Find uses this return value
            // directly as the object to serialize.
            return copied;
        }

        /// <summary>
        /// 限度チェック種別をオンオフ種別へ変換する
        /// </summary>
        /// <param name="limitCheck">限度チェック種別</param>
        /// <returns>オンオフ種別</returns>
        private OnOffType ToCantOnOffType(LimitCheckType limitCheck)
        {
            // Reduces a three-level check setting to a two-state flag: not checking and warning
            // both give Off, and error gives On.
            switch (limitCheck)
            {
                // CheckNot and CheckWarn fall through to the same return, so both produce Off.
                case LimitCheckType.CheckNot:
                case LimitCheckType.CheckWarn:
                    return OnOffType.Off;
                // Only CheckErr yields On.
                case LimitCheckType.CheckErr:
                    return OnOffType.On;
                // Any other value, such as an integer cast to LimitCheckType outside its declared
                // members, throws TormetoArgumentException. Neither CopyToAPEntity nor Find
                // catches it, so the fetch ends in an exception.
                default:
                    throw new TormetoArgumentException("想定外のパラメータが指定されました。");
            }
        }
        #endregion  // Findメソッドの実装

        #region その他のメソッドの実装

        /// <summary>
        /// 条件を指定して検索する機能は未サポート。
        /// </summary>
        /// <param name="condition">実装クラス専用検索条件文</param>
        /// <returns>実行結果</returns>
        public override IntegratedResult FindByCondition(string condition)
        {
            // No search logic here: the result comes from the base ThrowException helper, which
            // all four of these operations share.
            return ThrowException();
        }

        /// <summary>
        /// 新しいエンティティを登録する機能は未サポート。
        /// </summary>
        /// <param name="entity">エンティティを表す XML 文字列</param>
        /// <param name="query">実装クラス用照会機能変数項目名</param>
        /// <returns>登録結果</returns>
        public override IntegratedResult Create(string entity, NameValueCollection query)
        {
            // Registration also defers to ThrowException; neither the XML string nor the query is
            // read.
            return ThrowException();
        }

        /// <summary>
        /// 指定したエンティティを更新する機能は未サポート。
        /// </summary>
        /// <param name="entity">エンティティを表す XML 文字列</param>
        /// <param name="query">実装クラス用照会機能変数項目名</param>
        /// <returns>更新結果</returns>
        public override IntegratedResult Modify(string entity, NameValueCollection query)
        {
            // Updates behave the same way: the entity string is never parsed.
            return ThrowException();
        }

        /// <summary>
        /// 指定したエンティティを削除する機能は未サポート。
        /// </summary>
        /// <param name="entity">エンティティを表す XML 文字列</param>
        /// <param name="query">実装クラス用照会機能変数項目名</param>
        /// <returns>削除結果</returns>
        public override IntegratedResult Erase(string entity, NameValueCollection query)
        {
            // Erase also ends in ThrowException, so any change to that helper's behaviour applies
            // here as well as to the other three operations.
            return ThrowException();
        }

        #endregion
    }
}
