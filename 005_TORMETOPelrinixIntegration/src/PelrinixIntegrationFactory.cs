/*
 * Four sealed report-integration classes adapt a generic report accessor base to four different
 * reports, and a COM-visible factory class adds nothing beyond its base. Each report class accepts
 * only the "Calculate" behavior before delegating to the base with the raw JSON condition string.
 * Each also overrides three protected hooks, whose signatures show the data path:
 * CopyToPelrinixCondition turns the incoming condition entity into a report condition,
 * CalculateOutputCore forces fixed display options and calls the report's client proxy factory,
 * and CopyToAPEntity maps each result row onto an output entity stamped with BEVersion 2. The
 * classes share no state except the CallerId they pass to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.BaseFramework;
using TORMETO;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// PelrinixIntegrationFactory の概要の説明です。
    /// </summary>
    [ComVisible(true)]
    [ProgId("TORMETO.Pelrinix20.IntegrationFactory")]
    [Guid("A6A2BC1E-0A3C-45F0-A55E-DA2BA8111DC7")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PelrinixIntegrationFactory : IntegrationFactory
    {
        /// <summary>
        /// COM activation through the ProgId needs a public parameterless constructor, so this one
        /// must stay even though it only forwards to the base.
        /// </summary>
        public PelrinixIntegrationFactory()
            : base()
        {
        }
    }

    /// <summary>
    /// 売掛残高表 の情報連携クラスです。
    /// </summary>
    sealed class IntegrateUrikakeZandakaHyo : PelrinixReportAccessor<BEH7400, BEUrikakeZandakaHyo, BEH7400Condition, BEUrikakeZandakaHyoCondition>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">帳票条件ワークディレクトリパス</param>
        /// <param name="callerId">呼び出し元ID</param>
        public IntegrateUrikakeZandakaHyo(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// InvokeMethodを実行する前に行う処理
        /// </summary>
        /// <param name="behavior">ビヘイビア名</param>
        /// <param name="condition">JSON形式の条件文字列</param>
        /// <returns>Jsonに変換したIntegratedResult</returns>
        public override IntegratedResult CalculateOutput(string behavior, string condition)
        {
            // object.Equals on two strings compares them ordinally and case-sensitively, so
            // "calculate" or a null behavior is rejected by the else branch rather than reaching
            // the base.
            if (object.Equals(behavior, "Calculate"))
            {
                // The JSON condition string goes to the base unchanged; this override adds only
                // the behavior-name check.
                return base.CalculateOutput(behavior, condition);
            }
            else
            {
                // ビヘイビア名が存在しない場合、Exceptionをスローする。
                throw new TormetoIntegratedException(string.Format("BEHAVIOR '{0}' が正しくありません。", behavior));
            }
        }

        /// <summary>
        /// 実処理
        /// </summary>
        /// <param name="behavior">ビヘイビア名</param>
        /// <param name="beCondition">官公庁サービスで使用される検索条件ビジネスエンティティ</param>
        /// <returns>官公庁サービスで使用されるビジネスエンティティリスト</returns>
        protected override BusinessEntityResult<List<BEH7400>> CalculateOutputCore(string behavior, BEH7400Condition beCondition)
        {
            // ---------------------
            // 固定値を設定
            // ---------------------
            if (beCondition != null)
            {
                // 金額表示形式
                beCondition.AmountDisplayType = default(AmountDisplayType);
                // 入金を表示する
                beCondition.IsNyukin = true;
                // 売上を表示する
                beCondition.IsUriage = true;
                // 未収を表示する
                beCondition.IsMisyu = true;
            }

            // 売掛残高表（excel）
            return CPH7400Factory.Create().CalculateOutputIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// BEから官公庁サービスBEのプロパティに値をコピーする処理
        /// </summary>
        /// <param name="be">検索条件ビジネスエンティティ</param>
        /// <param name="ap">官公庁サービスで使用される検索条件ビジネスエンティティ</param>
        /// <returns>官公庁サービスで使用される検索条件ビジネスエンティティ</returns>
        protected override BEUrikakeZandakaHyo CopyToAPEntity(BEH7400 be, BEUrikakeZandakaHyo ap)
        {
            // The base copy runs first, so every assignment below overwrites whatever the base set
            // for the same property.
            BEUrikakeZandakaHyo apResult = base.CopyToAPEntity(be, ap);
            // BEVersion is set after the base copy, so any value the base assigned is replaced
            // with 2 for every row.
            apResult.BEVersion = 2;

            apResult.Key1Code = be.Key1Code;
            apResult.Key1Mei1 = be.Key1Mei1;
            apResult.Key2Code = be.Key2Code;
            apResult.Key2Mei1 = be.Key2Mei1;

            apResult.TokuisakiCode = be.TokuisakiCode;
            apResult.TokuisakiMei1 = be.TokuisakiMei1;
            apResult.TokuisakiMei2 = be.TokuisakiMei2;

            apResult.KurikoshiZandaka = be.KurikoshiZandaka;
            // Several source and target properties are named differently here (DataKubun to
            // DataKubunEnum, Uriagedaka to ZeinukiUriagedaka, ZeikomiUriage to ZeikomiUriagedaka),
            // so renaming one side means editing these pairs by hand.
            apResult.DataKubunEnum = be.DataKubun;
            apResult.Genkin = be.Genkin;
            apResult.Kogitte = be.Kogitte;
            apResult.Furikomi = be.Furikomi;
            apResult.Tegata = be.Tegata;
            apResult.Sosai = be.Sosai;
            apResult.Nebiki = be.Nebiki;
            apResult.Sonota = be.Sonota;
            apResult.Densai = be.Densai;
            apResult.TegataZandaka = be.TegataZandaka;
            apResult.NyukinGokei = be.NyukinGokei;
            apResult.MikaisyuZandaka = be.MikaisyuZandaka;
            apResult.ZeinukiUriagedaka = be.Uriagedaka;
            apResult.SyohizeiTo = be.SyohizeiTo;
            apResult.ZeikomiUriagedaka = be.ZeikomiUriage;
            apResult.SashihikiZandaka = be.SashihikiZandaka;
            apResult.UriageSaiken = be.UriageSaiken;

            return apResult;
        }

        /// <summary>
        /// 官公庁サービスBEからBEのプロパティに値をコピーする処理
        /// </summary>
        /// <param name="be">検索条件ビジネスエンティティ</param>
        /// <param name="ap">官公庁サービスで使用される検索条件ビジネスエンティティ</param>
        /// <returns>検索条件ビジネスエンティティ</returns>
        protected override BEH7400Condition CopyToPelrinixCondition(BEH7400Condition be, BEUrikakeZandakaHyoCondition ap)
        {
            // The base fills the result first; the statements below only override selected
            // properties, and anything they skip keeps the base's value.
            BEH7400Condition beResult = base.CopyToPelrinixCondition(be, ap);

            // 集計期間
            if (ap.SyukeiKikanCondition.Operator != WhereQueryOperator.None)
            {
                // From and To are copied only when the period operator is not None; with None,
                // CalcDateFrom and CalcDateTo keep whatever the base left in beResult.
                beResult.CalcDateFrom = ap.SyukeiKikanCondition.From;
                beResult.CalcDateTo = ap.SyukeiKikanCondition.To;
            }

            // その他
            beResult.Key1 = ap.Key1Enum;
            beResult.Key2 = ap.Key2Enum;
            beResult.OutputOrder = ap.OrderEnum;
            // The on/off enum becomes a bool, and any value other than OnOffType.On, including
            // None, yields false.
            beResult.IsZandakaTokuisaki = ap.IsZandakaTokuisakiEnum == OnOffType.On;
            beResult.IsTegata = ap.IsTegataEnum == OnOffType.On;

            beResult.Hani1 = ap.Hani1Enum;
            // The range bounds are read only when an item is chosen; with Hani1Enum equal to
            // KomokuID.None, Hani1From and Hani1To are left as the base copied them, and
            // Hani1Condition is never touched.
            if (beResult.Hani1 != KomokuID.None)
            {
                beResult.Hani1From = ap.Hani1Condition.From;
                beResult.Hani1To = ap.Hani1Condition.To;
            }
            // Second range slot, with the same rule: its bounds are copied only when Hani2 is not
            // None.
            beResult.Hani2 = ap.Hani2Enum;
            if (beResult.Hani2 != KomokuID.None)
            {
                beResult.Hani2From = ap.Hani2Condition.From;
                beResult.Hani2To = ap.Hani2Condition.To;
            }
            // Third range slot, again with bounds copied only when Hani3 is not None.
            beResult.Hani3 = ap.Hani3Enum;
            if (beResult.Hani3 != KomokuID.None)
            {
                beResult.Hani3From = ap.Hani3Condition.From;
                beResult.Hani3To = ap.Hani3Condition.To;
            }

            // The returned object is the one the base produced, now carrying the overrides.
            return beResult;
        }
    }

    /// <summary>
    /// 在庫一覧表 の情報連携クラスです。
    /// </summary>
    sealed class IntegrateZaikoIchiranHyo : PelrinixReportAccessor<BESA400, BEZaikoIchiranHyo, BESA400Condition, BEZaikoIchiranHyoCondition>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">帳票条件ワークディレクトリパス</param>
        /// <param name="callerId">呼び出し元ID</param>
        public IntegrateZaikoIchiranHyo(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// InvokeMethodを実行する前に行う処理
        /// </summary>
        /// <param name="behavior">ビヘイビア名</param>
        /// <param name="condition">JSON形式の条件文字列</param>
        /// <returns>Jsonに変換したIntegratedResult</returns>
        public override IntegratedResult CalculateOutput(string behavior, string condition)
        {
            // The check is ordinal and case-sensitive, as in the other classes; any other behavior
            // throws before the base is called.
            if (object.Equals(behavior, "Calculate"))
            {
                return base.CalculateOutput(behavior, condition);
            }
            else
            {
                // ビヘイビア名が存在しない場合、Exceptionをスローする。
                throw new TormetoIntegratedException(string.Format("BEHAVIOR '{0}' が正しくありません。", behavior));
            }
        }

        /// <summary>
        /// 実処理
        /// </summary>
        /// <param name="behavior">ビヘイビア名</param>
        /// <param name="beCondition">官公庁サービスで使用される検索条件ビジネスエンティティ</param>
        /// <returns>官公庁サービスで使用されるビジネスエンティティリスト</returns>
        protected override BusinessEntityResult<List<BESA400>> CalculateOutputCore(string behavior, BESA400Condition beCondition)
        {
            // ---------------------
            // 固定値を設定
            // ---------------------
            if (beCondition != null)
            {
                // These fixed values overwrite whatever the incoming condition held, so the caller
                // cannot switch off any of these columns or change the margin; a null condition
                // skips the block and null is passed on to the proxy.
                beCondition.RowMargin = 1;              // マージンタイプ
                beCondition.IsKariSyukaZansu = true;    // 仮出荷可能数の表示
                beCondition.IsHyokaTanka = true;        // 評価単価の表示
                beCondition.IsHachuZansu = true;        // 発注残数の表示
                beCondition.IsJuchuZansu = true;        // 受注残数の表示
                beCondition.IsZaikoTsukisu = true;      // 在庫月数の表示
                beCondition.IsLocationNo = true;        // ロケーションNo.の表示
                beCondition.IsKikaku = true;            // 規格・型番の表示
                beCondition.IsColor = true;             // 色の表示
                beCondition.IsSize = true;              // サイズの表示
            }

            // 在庫一覧表（excel）
            return CPSA400Factory.Create().CalculateOutputIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// BEから官公庁サービスBEのプロパティに値をコピーする処理
        /// </summary>
        /// <param name="be">検索条件ビジネスエンティティ</param>
        /// <param name="ap">官公庁サービスで使用される検索条件ビジネスエンティティ</param>
        /// <returns>官公庁サービスで使用される検索条件ビジネスエンティティ</returns>
        protected override BEZaikoIchiranHyo CopyToAPEntity(BESA400 be, BEZaikoIchiranHyo ap)
        {
            // The base copy runs first; the explicit assignments below override it, and BEVersion
            // is forced to 2.
            BEZaikoIchiranHyo apResult = base.CopyToAPEntity(be, ap);
            apResult.BEVersion = 2;

            apResult.Key1Code = be.Key1Code;
            // The single-name source properties Key1Mei and Key3Mei feed the Mei1 targets, while
            // Key2 has both Mei1 and Mei2.
            apResult.Key1Mei1 = be.Key1Mei;
            apResult.Key2Code = be.Key2Code;
            apResult.Key2Mei1 = be.Key2Mei1;
            apResult.Key2Mei2 = be.Key2Mei2;
            apResult.Key3Code = be.Key3Code;
            apResult.Key3Mei1 = be.Key3Mei;

            apResult.DataKubunEnum = be.DataKubun;
            apResult.KurikoshiZaiko = be.KurikoshiZaiko;
            apResult.Nyukasu = be.Nyukasu;
            apResult.Syukasu = be.Syukasu;
            apResult.Genpinsu = be.Genpinsu;
            apResult.KariSyukasu = be.KariSyukasu;
            apResult.Zaikosu = be.Zaikosu;
            apResult.ZaikoKingaku = be.ZaikoKingaku;
            apResult.HachuZansu = be.HachuZansu;
            apResult.JuchuZansu = be.JuchuZansu;

            // The digit-count enums are copied with the values so the output can format quantities
            // consistently with the row.
            apResult.SuryoKetaEnum = be.SuryoKeta;
            apResult.MaxSuryoKetaEnum = be.MaxSuryoKeta;

            apResult.HyokaTanka = be.HyokaTanka;
            // Unit-price digits travel alongside HyokaTanka for the same formatting reason.
            apResult.TankaKetaEnum = be.TankaKeta;

            apResult.ZaikoTsukisu = be.ZaikoTsukisu;
            apResult.LocationNo = be.LocationNo;

            apResult.SyohinMei2 = be.SyohinMei2;
            apResult.KikakuKataban = be.KikakuKataban;
            apResult.Color = be.Color;
            apResult.Size = be.Size;

            return apResult;
        }

        /// <summary>
        /// 官公庁サービスBEからBEのプロパティに値をコピーする処理
        /// </summary>
        /// <param name="be">検索条件ビジネスエンティティ</param>
        /// <param name="ap">官公庁サービスで使用される検索条件ビジネスエンティティ</param>
        /// <returns>検索条件ビジネスエンティティ</returns>
        protected override BESA400Condition CopyToPelrinixCondition(BESA400Condition be, BEZaikoIchiranHyoCondition ap)
        {
            // Unlike the first class, no period condition is mapped here; only keys, order,
            // calculation type, product output and ranges are overridden on top of the base copy.
            BESA400Condition beResult = base.CopyToPelrinixCondition(be, ap);

            // その他
            beResult.Key1 = ap.Key1Enum;
            beResult.Key2 = ap.Key2Enum;
            beResult.Key3 = ap.Key3Enum;
            // Order, CalcType and SyohinOutput are assigned unconditionally, so a default enum
            // value in the incoming condition replaces the base's value.
            beResult.Order = ap.OrderEnum;
            beResult.CalcType = ap.CalcTypeEnum;
            beResult.SyohinOutput = ap.SyohinOutputEnum;

            beResult.Hani1 = ap.Hani1Enum;
            // Range bounds are copied only when Hani1 is not KomokuID.None; otherwise they keep
            // the base values.
            if (beResult.Hani1 != KomokuID.None)
            {
                beResult.Hani1From = ap.Hani1Condition.From;
                beResult.Hani1To = ap.Hani1Condition.To;
            }
            beResult.Hani2 = ap.Hani2Enum;
            // Same rule for the second range slot.
            if (beResult.Hani2 != KomokuID.None)
            {
                beResult.Hani2From = ap.Hani2Condition.From;
                beResult.Hani2To = ap.Hani2Condition.To;
            }
            beResult.Hani3 = ap.Hani3Enum;
            // Same rule for the third range slot.
            if (beResult.Hani3 != KomokuID.None)
            {
                beResult.Hani3From = ap.Hani3Condition.From;
                beResult.Hani3To = ap.Hani3Condition.To;
            }

            // Returns the base-created instance with the overrides applied.
            return beResult;
        }
    }

    /// <summary>
    /// 在庫数の照会 の情報連携クラスです。
    /// </summary>
    sealed class IntegrateZaikosuNoSyokai : PelrinixReportAccessor<BESA100, BEZaikosuNoSyokai, BESA100Condition, BEZaikosuNoSyokaiCondition>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">帳票条件ワークディレクトリパス</param>
        /// <param name="callerId">呼び出し元ID</param>
        public IntegrateZaikosuNoSyokai(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// InvokeMethodを実行する前に行う処理
        /// </summary>
        /// <param name="behavior">ビヘイビア名</param>
        /// <param name="condition">JSON形式の条件文字列</param>
        /// <returns>Jsonに変換したIntegratedResult</returns>
        public override IntegratedResult CalculateOutput(string behavior, string condition)
        {
            // Only the exact string "Calculate" reaches the base; anything else, including null,
            // raises the integration exception.
            if (object.Equals(behavior, "Calculate"))
            {
                return base.CalculateOutput(behavior, condition);
            }
            else
            {
                // ビヘイビア名が存在しない場合、Exceptionをスローする。
                throw new TormetoIntegratedException(string.Format("BEHAVIOR '{0}' が正しくありません。", behavior));
            }
        }

        /// <summary>
        /// 実処理
        /// </summary>
        /// <param name="behavior">ビヘイビア名</param>
        /// <param name="beCondition">官公庁サービスで使用される検索条件ビジネスエンティティ</param>
        /// <returns>官公庁サービスで使用されるビジネスエンティティリスト</returns>
        protected override BusinessEntityResult<List<BESA100>> CalculateOutputCore(string behavior, BESA100Condition beCondition)
        {
            // ---------------------
            // 固定値を設定
            // ---------------------
            if (beCondition != null)
            {
                // These four flags are always forced to true when a condition exists, overriding
                // the caller's choice.
                beCondition.IsKariSyukaZansu = true;     // 仮出荷可能数の表示
                beCondition.IsHachuZansu = true;         // 発注残数の表示
                beCondition.IsJuchuZansu = true;         // 受注残数の表示
                beCondition.IsKikakuKataban = true;      // 規格の表示
            }

            // 在庫数の照会（excel）
            return CPSA100Factory.Create().CalculateOutputIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// BEから官公庁サービスBEのプロパティに値をコピーする処理
        /// </summary>
        /// <param name="be">検索条件ビジネスエンティティ</param>
        /// <param name="ap">官公庁サービスで使用される検索条件ビジネスエンティティ</param>
        /// <returns>官公庁サービスで使用される検索条件ビジネスエンティティ</returns>
        protected override BEZaikosuNoSyokai CopyToAPEntity(BESA100 be, BEZaikosuNoSyokai ap)
        {
            // Base copy first, then BEVersion 2 and the field-by-field copy below overwrite it.
            BEZaikosuNoSyokai apResult = base.CopyToAPEntity(be, ap);
            apResult.BEVersion = 2;

            // Warehouse, product and lot identifiers are copied straight through, with no null
            // checks.
            apResult.SokoCode = be.SokoCode;
            apResult.SokoMei = be.SokoMei;
            apResult.SyohinCode = be.SyohinCode;
            apResult.SyohinMei = be.SyohinMei;
            apResult.SyohinMei2 = be.SyohinMei2;
            apResult.LotId = be.LotId;
            apResult.LotNo = be.LotNo;

            // Quantity and unit-price digit-count enums are copied with the row.
            apResult.SuryoKetaEnum = be.SuryoKeta;
            apResult.TankaKetaEnum = be.TankaKeta;

            apResult.Irisu = be.Irisu;
            apResult.Tani = be.Tani;

            apResult.ZeiKubun = be.ZeiKubun;
            apResult.ZeikomiKubunEnum = be.ZeikomiKubun;

            apResult.HyojunKakaku = be.HyojunKakaku;
            apResult.Genka = be.Genka;
            apResult.ZaikoTanka = be.ZaikoTanka;

            apResult.KikakuKataban = be.KikakuKataban;
            apResult.Color = be.Color;
            apResult.Size = be.Size;

            apResult.HachuKubun = be.HachuKubun;
            apResult.SyuShiresaki = be.SyuShiresaki;
            apResult.HachuTanisu = be.HachuTanisu;
            apResult.Saikoten = be.Saikoten;
            apResult.Chumonten = be.Chumonten;
            apResult.LocationNo = be.LocationNo;

            apResult.KurikoshiZaikosu = be.KurikoshiZaikosu;
            apResult.GenZaikosu = be.GenZaikosu;
            // Source and target names diverge here (GenZaikoUchiHikiatesu to HikiateZaikosu,
            // HachuZanUchiHikiatesu to HikiateHachusu, SyukaYoteisu to ZaikoYoteisu), so match by
            // the assignments rather than by name.
            apResult.HikiateZaikosu = be.GenZaikoUchiHikiatesu;
            apResult.JuchuZansu = be.JuchuZansu;
            apResult.SyukaKanousu = be.SyukaKanousu;
            apResult.HachuZansu = be.HachuZansu;
            apResult.HikiateHachusu = be.HachuZanUchiHikiatesu;
            apResult.ZaikoYoteisu = be.SyukaYoteisu;
            apResult.YukoZaikosu = be.YukoZaikosu;
            apResult.KariSyukaZansu = be.KariSyukaZansu;
            // MaxSuryoKeta is copied per row together with the other quantity fields.
            apResult.MaxSuryoKetaEnum = be.MaxSuryoKeta;
            apResult.Gokei = be.Gokei;

            return apResult;
        }

        /// <summary>
        /// 官公庁サービスBEからBEのプロパティに値をコピーする処理
        /// </summary>
        /// <param name="be">検索条件ビジネスエンティティ</param>
        /// <param name="ap">官公庁サービスで使用される検索条件ビジネスエンティティ</param>
        /// <returns>検索条件ビジネスエンティティ</returns>
        protected override BESA100Condition CopyToPelrinixCondition(BESA100Condition be, BEZaikosuNoSyokaiCondition ap)
        {
            // Each filter below overrides the base value only when the incoming condition actually
            // supplies one.
            BESA100Condition beResult = base.CopyToPelrinixCondition(be, ap);

            // 商品区分
            if (ap.SelectedSyohinKubunOperator != WhereQueryOperator.None)
            {
                // The selected product category is copied only when its operator is not None; with
                // None, the base's value stays.
                beResult.SelectedSyohinKubun = ap.SelectedSyohinKubunEnum;
            }

            // 商品コード
            if (!string.IsNullOrEmpty(ap.SyohinCode))
            {
                // A null or empty product code leaves the base value in place, so "" and null both
                // mean no override.
                beResult.SyohinCode = ap.SyohinCode;
            }

            // 商品区分
            if (!string.IsNullOrEmpty(ap.SyohinKubun))
            {
                // Same null-or-empty rule for the product category string.
                beResult.SyohinKubun = ap.SyohinKubun;
            }

            // 倉庫コード
            if (!string.IsNullOrEmpty(ap.SokoCode))
            {
                // Same null-or-empty rule for the warehouse code.
                beResult.SokoCode = ap.SokoCode;
            }

            // ロット番号別集計
            beResult.IsLotBetsuSyukei = ap.IsLotBetsuSyukei;

            // IsLotBetsuSyukei, set just above, is the one filter copied unconditionally in this
            // method.
            return beResult;
        }
    }

    /// <summary>
    /// 在庫集計表 の情報連携クラスです。
    /// </summary>
    sealed class IntegrateZaikoSyukeiHyo : PelrinixReportAccessor<BESA200, BEZaikoSyukeiHyo, BESA200Condition, BEZaikoSyukeiHyoCondition>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entityPath">帳票条件ワークディレクトリパス</param>
        /// <param name="callerId">呼び出し元ID</param>
        public IntegrateZaikoSyukeiHyo(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// InvokeMethodを実行する前に行う処理
        /// </summary>
        /// <param name="behavior">ビヘイビア名</param>
        /// <param name="condition">JSON形式の条件文字列</param>
        /// <returns>Jsonに変換したIntegratedResult</returns>
        public override IntegratedResult CalculateOutput(string behavior, string condition)
        {
            // Same ordinal, case-sensitive behavior gate as in the other classes.
            if (object.Equals(behavior, "Calculate"))
            {
                return base.CalculateOutput(behavior, condition);
            }
            else
            {
                // ビヘイビア名が存在しない場合、Exceptionをスローする。
                throw new TormetoIntegratedException(string.Format("BEHAVIOR '{0}' が正しくありません。", behavior));
            }
        }

        /// <summary>
        /// 実処理
        /// </summary>
        /// <param name="behavior">ビヘイビア名</param>
        /// <param name="beCondition">官公庁サービスで使用される検索条件ビジネスエンティティ</param>
        /// <returns>官公庁サービスで使用されるビジネスエンティティリスト</returns>
        protected override BusinessEntityResult<List<BESA200>> CalculateOutputCore(string behavior, BESA200Condition beCondition)
        {
            // ---------------------
            // 固定値を設定
            // ---------------------
            if (beCondition != null)
            {
                // Eleven settings are forced here, which is more than the other reports force; all
                // overwrite the caller's values when the condition is not null.
                beCondition.RowMargin = 1;              // マージンタイプ
                beCondition.IsKariSyukaZansu = true;    // 仮出荷可能数の表示
                beCondition.IsZaikoTanka = true;        // 在庫単価の表示
                beCondition.IsZaikoKingaku = true;      // 在庫金額の表示
                beCondition.IsHachuZansu = true;        // 発注残数の表示
                beCondition.IsJuchuZansu = true;        // 受注残数の表示
                beCondition.IsZaikoTsukisu = true;      // 在庫月数の表示
                beCondition.IsLocationNo = true;        // ロケーションNo.の表示
                beCondition.IsKikaku = true;            // 規格・型番の表示
                beCondition.IsColor = true;             // 色の表示
                beCondition.IsSize = true;              // サイズの表示
            }

            // 在庫集計表（excel）
            return CPSA200Factory.Create().CalculateOutputIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// BEから官公庁サービスBEのプロパティに値をコピーする処理
        /// </summary>
        /// <param name="be">検索条件ビジネスエンティティ</param>
        /// <param name="ap">官公庁サービスで使用される検索条件ビジネスエンティティ</param>
        /// <returns>官公庁サービスで使用される検索条件ビジネスエンティティ</returns>
        protected override BEZaikoSyukeiHyo CopyToAPEntity(BESA200 be, BEZaikoSyukeiHyo ap)
        {
            // Base copy first, then the overrides below; BEVersion is always 2.
            BEZaikoSyukeiHyo apResult = base.CopyToAPEntity(be, ap);
            apResult.BEVersion = 2;

            apResult.Key1Code = be.Key1Code;
            // As in the inventory list class, Key1Mei and Key3Mei feed the Mei1 targets.
            apResult.Key1Mei1 = be.Key1Mei;
            apResult.Key2Code = be.Key2Code;
            apResult.Key2Mei1 = be.Key2Mei1;
            apResult.Key2Mei2 = be.Key2Mei2;
            apResult.Key3Code = be.Key3Code;
            apResult.Key3Mei1 = be.Key3Mei;

            apResult.DataKubunEnum = be.DataKubun;
            apResult.KurikoshiZaiko = be.KurikoshiZaiko;
            apResult.Nyukasu = be.Nyukasu;
            apResult.Syukasu = be.Syukasu;
            apResult.Genpinsu = be.Genpinsu;
            apResult.KariSyukasu = be.KariSyukasu;
            apResult.Zaikosu = be.Zaikosu;
            // ZaikoKingaku is copied per row.
            apResult.ZaikoKingaku = be.ZaikoKingaku;
            apResult.HachuZansu = be.HachuZansu;
            apResult.JuchuZansu = be.JuchuZansu;

            apResult.SuryoKetaEnum = be.SuryoKeta;
            apResult.MaxSuryoKetaEnum = be.MaxSuryoKeta;

            // ZaikoTanka and its digit-count enum are copied together, in the position where the
            // list class copies HyokaTanka.
            apResult.ZaikoTanka = be.ZaikoTanka;
            apResult.TankaKetaEnum = be.TankaKeta;

            // Months-of-stock and location number are copied per row.
            apResult.ZaikoTsukisu = be.ZaikoTsukisu;
            apResult.LocationNo = be.LocationNo;

            apResult.SyohinMei2 = be.SyohinMei2;
            apResult.KikakuKataban = be.KikakuKataban;
            apResult.Color = be.Color;
            apResult.Size = be.Size;

            return apResult;
        }

        /// <summary>
        /// 官公庁サービスBEからBEのプロパティに値をコピーする処理
        /// </summary>
        /// <param name="be">検索条件ビジネスエンティティ</param>
        /// <param name="ap">官公庁サービスで使用される検索条件ビジネスエンティティ</param>
        /// <returns>検索条件ビジネスエンティティ</returns>
        protected override BESA200Condition CopyToPelrinixCondition(BESA200Condition be, BEZaikoSyukeiHyoCondition ap)
        {
            // The base runs first; the three keys that follow are assigned unconditionally.
            BESA200Condition beResult = base.CopyToPelrinixCondition(be, ap);

            // Keys are copied before the date filter; their order relative to it does not matter,
            // because they touch different properties.
            beResult.Key1 = ap.Key1Enum;
            beResult.Key2 = ap.Key2Enum;
            beResult.Key3 = ap.Key3Enum;

            // 入出荷日
            if (ap.NyusyukabiCondition.Operator != WhereQueryOperator.None)
            {
                // The in/out date range is copied only when its operator is not None; otherwise
                // CalcDateFrom and CalcDateTo keep the base values.
                beResult.CalcDateFrom = ap.NyusyukabiCondition.From;
                beResult.CalcDateTo = ap.NyusyukabiCondition.To;
            }

            // その他
            beResult.Order = ap.OrderEnum;
            // CalcType, SyohinOutput and LotOutput are copied unconditionally; LotOutput is mapped
            // only in this class.
            beResult.CalcType = ap.CalcTypeEnum;
            beResult.SyohinOutput = ap.SyohinOutputEnum;
            // A default LotOutputEnum in the incoming condition therefore replaces whatever the
            // base set.
            beResult.LotOutput = ap.LotOutputEnum;

            beResult.Hani1 = ap.Hani1Enum;
            // Range bounds are copied only when Hani1 is not None; with None, they keep the base
            // values.
            if (beResult.Hani1 != KomokuID.None)
            {
                beResult.Hani1From = ap.Hani1Condition.From;
                beResult.Hani1To = ap.Hani1Condition.To;
            }
            beResult.Hani2 = ap.Hani2Enum;
            // Same rule for the second range slot.
            if (beResult.Hani2 != KomokuID.None)
            {
                beResult.Hani2From = ap.Hani2Condition.From;
                beResult.Hani2To = ap.Hani2Condition.To;
            }
            beResult.Hani3 = ap.Hani3Enum;
            // Same rule for the third range slot.
            if (beResult.Hani3 != KomokuID.None)
            {
                beResult.Hani3From = ap.Hani3Condition.From;
                beResult.Hani3To = ap.Hani3Condition.To;
            }

            // Returns the base-created condition with all of the overrides above applied.
            return beResult;
        }
    }
}
