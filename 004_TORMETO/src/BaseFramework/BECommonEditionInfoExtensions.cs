/*
 * Fills a BECommonEditionInfo and its modules and option licenses from the subscription licenses
 * of an ActivationProduct, and sets the display names of the edition and its modules from a
 * per-application menu config file. SetSubscriptionLicenses resets the edition to an available
 * subscription edition and its modules to unavailable. It then either grants one seat per edition
 * or module for products outside the license manager, or reads Edition, Module, EditionOption and
 * ModuleOption licenses from the product in that order. Option licenses are matched to the static
 * templates on BECommonEditionInfo by Index and to subscriptions by OptionId, and
 * SetCurrentAppName only reads XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using TORMETO.Subscription;

namespace TORMETO.BaseFramework
{
    /// <summary>サブスク型への対応用。
    /// 現バージョンのライセンス管理では指定してはならない。
    ///   仕様書//@cit:バックエンド.BusinessEntityFramework,要求.サブスク型対応
    /// </summary>
    public static class BECommonEditionInfoExtensions
    {
        #region サブスク型ライセンス取得用

        /// <summary>サブスク型ライセンス情報を設定</summary>
        public static void SetSubscriptionLicenses(
            this BECommonEditionInfo beEditionInfo,
            ActivationProduct currentProduct)
        {
            // 要求.条件, 前提.事前条件
            if (beEditionInfo == null) { throw new ArgumentNullException(nameof(beEditionInfo)); }
            if (currentProduct == null) { throw new ArgumentNullException(nameof(currentProduct)); }
            if (string.IsNullOrEmpty(beEditionInfo.AppId)) { throw new ArgumentException(nameof(beEditionInfo.AppId)); }

            // AppAlias must be set and must not be the Multi or SaaS alias; all argument checks
            // run before any field of beEditionInfo is written, so a rejected call leaves it
            // unchanged.
            if (string.IsNullOrEmpty(currentProduct.AppAlias)) { throw new ArgumentException($"{nameof(ActivationProduct)}.AppAlias が未設定です。"); }
            //AppAliasはDB単位ではなくて、アプリケーション単位へ変更。
            //類似判定を外すことで
            //同一DB上に見積・契約のアプリがあってもGetEditionが可能
            if (currentProduct.AppAlias == "Multi" ||
                currentProduct.AppAlias == "SaaS") { throw new ArgumentException($"サブスク型のライセンス対象エディションとして '{currentProduct.AppAlias}' は対象外です。"); }

            // サブスク型ライセンス取得
            beEditionInfo.CalCount = 0;
            // The edition stays Available even when the product later turns out to have no usable
            // Edition license; only its CalCount then stays 0.
            beEditionInfo.IsSubscriptionLicense = true;
            beEditionInfo.Status = EditionStatus.Available;

            // モジュールである場合、モジュールの利用可否をチェック
            // （サブスク型―ライセンスキー無し―ならば、モジュール利用不可）
            if (beEditionInfo.ContainsOption("ModuleRequired"))
            {
                // Modules are reset before the license-manager branch so both branches start from
                // CalCount 0 and NotAvailable for every module; without the ModuleRequired option
                // the modules are not touched at all.
                foreach (BECommonModuleInfo beModuleInfo in beEditionInfo.Modules)
                {
                    // モジュールに対して、初期化（同時起動数、サブスク型フラグ、認証ステータス）
                    beModuleInfo.CalCount = 0;
                    beModuleInfo.IsSubscriptionLicense = true;
                    beModuleInfo.Status = EditionStatus.NotAvailable;
                }
            }

            // ライセンスマネージャ対象外の顧客には、（エディション単体の）アプリケーションのライセンス状態をすべて設定する。
            if (!currentProduct.IsLicenseManagerTarget)
            {
                // Outside the license manager no licenses are read: the edition gets one seat, or
                // one per module, so three modules give an edition CalCount of 3 after the sum
                // below.
                beEditionInfo.CalCount = 1;

                // モジュールに対して、同時起動数の上書き
                if (beEditionInfo.ContainsOption("ModuleRequired"))
                {
                    foreach (BECommonModuleInfo beModuleInfo in beEditionInfo.Modules)
                    {
                        beModuleInfo.CalCount = 1;
                        beModuleInfo.Status = EditionStatus.Available;
                    }
                    // アプリケーションの利用可能（数）を、モジュールの利用可能（数）の合計とする。
                    beEditionInfo.CalCount = beEditionInfo.Modules.Sum(x => x.CalCount);
                }

                // This early return also skips option licenses and the VisitorUse option, so
                // option licenses keep whatever state they had before.
                return;
            }

            // サブスク型の場合のアプリケーションの同時起動数を取得・設定
            SubscriptionLicense appSL = currentProduct.Licenses.FirstOrDefault(x => (x.ProductType == "Edition"));
            // Collects VisitorUse from the edition license and from any usable module license; it
            // is written to Options only at the end.
            bool visitorFlag = false;
            // サブスクの場合はモジュールだけでなく、エディションもVisitor判定とサブスク上限数の引っ張りが必要
            if (appSL?.CanUse == true)
            {
                // Assigned rather than added because the edition's own seats come first and module
                // seats are added on top of them below.
                beEditionInfo.CalCount = appSL.CalNumber;
                visitorFlag = (appSL.LicenseType == LMLicenseType.VisitorUse);
            }

            // サブスク型の場合のモジュールの同時起動数を取得・設定
            if (beEditionInfo.ContainsOption("ModuleRequired"))
            {
                foreach (BECommonModuleInfo beModuleInfo in beEditionInfo.Modules)
                {
                    SubscriptionLicense appModuleSL = currentProduct.Licenses
                        .FirstOrDefault(x => (x.ProductType == "Module") &&
                                             (x.AppModule == beModuleInfo.ModuleName));
                    if (appModuleSL?.CanUse == true)
                    {
                        beModuleInfo.Status = EditionStatus.Available;
                        // Worked example: an Edition license with CanUse and CalNumber 5, module A
                        // licensed with CalNumber 2 and module B without a usable license give an
                        // edition CalCount of 7, A Available with 2, and B NotAvailable with 0
                        // from the reset.
                        beModuleInfo.CalCount = appModuleSL.CalNumber;

                        // アプリケーションのトータル同時起動数を集計/更新
                        beEditionInfo.CalCount += appModuleSL.CalNumber;

                        if (appModuleSL?.LicenseType == LMLicenseType.VisitorUse)
                        {
                            visitorFlag = true;
                        }
                    }
                }
            }

            // アプリケーションのオプション 同時起動数を取得・設定
            SetSubscriptionOptionLicenses(beEditionInfo, currentProduct);

            // （モジュールがVisitorであれば）アプリケーションをVisitor化
            if (visitorFlag && !beEditionInfo.ContainsOption("VisitorUse"))
            {
                beEditionInfo.Options += ",VisitorUse";
            }
        }

        /// <summary>
        /// サブスク型のオプションライセンス情報を設定。
        /// </summary>
        private static void SetSubscriptionOptionLicenses(
            BECommonEditionInfo beEditionInfo, 
            ActivationProduct currentProduct)
        {
            // 要求.条件, 前提.事前条件
            if (beEditionInfo == null) { throw new ArgumentNullException(nameof(beEditionInfo)); }
            if (currentProduct == null) { throw new ArgumentNullException(nameof(currentProduct)); }    // against CA2208

            // アプリケーションＯＰの解析
            foreach (BECommonOptionLicenseTemplate template in BECommonEditionInfo.OptionLicenseTemplates)
            {
                // アプリケーションオプションを検索
                BECommonOptionLicense beOptionLicense = beEditionInfo.OptionLicenses
                    .FirstOrDefault(x => (x.Index == template.Index));
                // Templates with no option license of the same Index are skipped, and option
                // licenses with no template are never changed.
                if (beOptionLicense != null)
                {
                    // サブスクを取得する
                    SubscriptionLicense appSL = currentProduct.Licenses
                        .FirstOrDefault(x => (x.ProductType == "EditionOption") &&
                                             (x.OptionId == template.OptionId));
                    // Called for every template whose Index exists on the edition even when no
                    // subscription matches, so an unmatched option becomes NotAvailable.
                    SetSubscriptionOptionLicense(beOptionLicense, appSL);
                }
            }

            // モジュール内オプションの解析
            if (beEditionInfo.ContainsOption("ModuleRequired"))
            {
                foreach (BECommonModuleInfo beModuleInfo in beEditionInfo.Modules)
                {
                    // モジュールのオプションライセンスを設定
                    if (BECommonEditionInfo.ModuleOptionLicenseTemplates.TryGetValue(beModuleInfo.ModuleName, out List<BECommonOptionLicenseTemplate> templates))
                    {
                        // Module templates come from a dictionary keyed by module name; modules
                        // absent from it keep their option licenses unchanged.
                        foreach (BECommonOptionLicenseTemplate template in templates)
                        {
                            // OPキーを検索
                            BECommonOptionLicense beOptionLicense = beModuleInfo.OptionLicenses
                                .FirstOrDefault(x => (x.Index == template.Index));
                            if (beOptionLicense != null)
                            {
                                // The ModuleOption subscription is matched by OptionId alone,
                                // without the module name.
                                SubscriptionLicense moduleOptionSL = currentProduct.Licenses
                                    .FirstOrDefault(x => (x.ProductType == "ModuleOption") &&
                                                         (x.OptionId == template.OptionId));
                                SetSubscriptionOptionLicense(beOptionLicense, moduleOptionSL);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks one option license as a subscription license; it becomes Available with the
        /// subscription's CalNumber only when the subscription exists and CanUse is true, otherwise
        /// NotAvailable with its CalCount left as it was, so a null subscriptionLicense means
        /// unavailable.
        /// </summary>
        private static void SetSubscriptionOptionLicense(
            BECommonOptionLicense beOptionLicense,
            SubscriptionLicense subscriptionLicense)
        {
            // 要求.条件, 前提.事前条件
            if (beOptionLicense == null) { throw new ArgumentNullException(nameof(beOptionLicense)); }

            // サブスク型として初期化
            beOptionLicense.IsSubscriptionLicense = true;
            beOptionLicense.Status = EditionStatus.NotAvailable;

            // アプリケーションOPの解析（簡易チェック）
            if (subscriptionLicense?.CanUse == true)
            {
                beOptionLicense.Status = EditionStatus.Available;
                beOptionLicense.CalCount = subscriptionLicense.CalNumber;
            }
        }

        #endregion

        #region アプリ名称取得関連

        /// <summary>現在のアプリ名称を設定</summary>
        public static void SetCurrentAppName(
            this BECommonEditionInfo beEditionInfo,
            ActivationProduct currentProduct)
        {
            // 要求.条件, 前提.事前条件
            if (beEditionInfo == null) { throw new ArgumentNullException(nameof(beEditionInfo)); }
            // currentProduct is not checked; when it is null the plain caption is chosen below.
            if (string.IsNullOrEmpty(beEditionInfo.AppId)) { throw new ArgumentException(nameof(beEditionInfo.AppId)); }

            // NOTE Web対応版ライセンスマネージャ
            // 2022年3月時点では、利用が確定している  請求（世界線）のサブスク対象アプリが「Web対応版の新規顧客」だけであり
            // 既発売の既存顧客（キーベース＆アプリ側で同梱の標準プラクティスライセンスを保有する顧客）がサブスク対象となる時には、
            // 以下対応も変更を検討する（つまり当面、Web対応版は「ライセンスマネージャのパターン２」用対応のみで応急処置する）。
            // 標準プラクティスライセンス保有顧客にライセンスマネージャへ参加してもらう場合は、
            // 「標準プラクティスライセンスの変更可否の判定」「アプリ名称の仕組み」「アップグレード不可ボタンの制御」等、
            // 追加で対応・調整することが多くある想定。

            string basePath = Tool.FindScriptDirectory();
            // A missing script directory or config file leaves AppName untouched without raising
            // an error.
            if (string.IsNullOrEmpty(basePath)) { return; }

            string appMenuPath = Path.Combine(basePath, beEditionInfo.AppId, "TORMETO.Menu.config");
            if (!File.Exists(appMenuPath)) { return; }
            // Selects the AppAlias element whose name attribute equals the edition's AppAlias;
            // with no match appElem is null and no name changes.
            var appElem = XDocument.Load(appMenuPath).XPathSelectElement($"/TormetoApp/AppAliasList/AppAlias[@name='{beEditionInfo.AppAlias}']");

            if (appElem != null)
            {
                string appName = appElem.Attribute("caption")?.Value;
                string appNameSub = appElem.Attribute("caption_subscription")?.Value;
                // The caption_subscription text is used only for license-manager products and only
                // when it is non-empty; otherwise caption is used, which is null if that attribute
                // is missing.
                beEditionInfo.AppName = currentProduct?.IsLicenseManagerTarget == true && !string.IsNullOrEmpty(appNameSub)
                    ? appNameSub : appName;
            }

            if (appElem != null && beEditionInfo.ContainsOption("ModuleRequired") && beEditionInfo.Modules?.Any() == true)
            {
                // Only AppAliasModule children carrying a module attribute are read; entries
                // naming no existing module are ignored, and modules without an entry keep their
                // AppName.
                foreach (var moduleElem in appElem.XPathSelectElements("AppAliasModule[@module]"))
                {
                    string moduleName = moduleElem.Attribute("module")?.Value;
                    var beModuleInfo = beEditionInfo.Modules.Find(x => x.ModuleName == moduleName);
                    if (beModuleInfo != null)
                    {
                        string modAppName = moduleElem.Attribute("caption")?.Value;
                        string modAppNameSub = moduleElem.Attribute("caption_subscription")?.Value;
                        beModuleInfo.AppName = currentProduct?.IsLicenseManagerTarget == true && !string.IsNullOrEmpty(modAppNameSub)
                            ? modAppNameSub : modAppName;
                    }
                }
            }
        }

        #endregion
    }
}
