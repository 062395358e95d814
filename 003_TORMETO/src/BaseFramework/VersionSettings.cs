/*
 * Loads product version and install information into a VersionSettings instance and offers
 * stateless helpers to compare and format version strings. FromFile reads the version XML in the
 * application base directory, then the optional common and update-patch files. When install info
 * is requested, it also merges application config, the menu config, license data and registry keys
 * into the top-level fields and the per-module Modules map. Required version fields are checked
 * only after everything is read, so a gap surfaces as a TormetoException at the end. Exists and
 * FromFile consult the static s_VersionSettings first and skip all file access when it is
 * non-null.
 */
using Microsoft.Win32;
using TORMETO.BaseFramework;
using TORMETO.BaseFramework.Menu;
using TORMETO.Subscription;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace TORMETO.BaseFramework
{
    [Serializable]
    public class VersionSettings
    {
        /// <summary>
        /// バージョン設定ファイル名
        /// </summary>
        public static string VersionFile = "TORMETO.Version.config";
        /// <summary>
        /// アップデート用バージョン設定ファイル名
        /// </summary>
        public static string UpdateVersionFile = "TORMETO.UpdateVersion.config";
        /// <summary>
        /// 共通バージョン設定ファイル名
        /// </summary>
        public static string CommonVersionFile = "TORMETO.CommonVersion.config";

        /// <summary>
        /// バージョン設定のキャッシュ
        /// </summary>
        protected static VersionSettings s_VersionSettings = null;

        /// <summary>
        /// プログラムバージョン
        /// </summary>
        public string ProgramVersion { get; protected set; }

        /// <summary>
        /// データ領域に対するデータバージョン
        /// </summary>
        public string AreaDataVersion { get; protected set; }

        /// <summary>
        /// システム領域に対するデータバージョン
        /// </summary>
        public string SystemDataVersion { get; protected set; }

        /// <summary>
        /// 共通プログラムバージョン
        /// </summary>
        public string CommonProgramVersion { get; protected set; }

        /// <summary>
        /// 共通データバージョン
        /// </summary>
        public string CommonDataVersion { get; protected set; }

        /// <summary>
        /// パブリックバージョン
        /// </summary>
        public string PublicVersion { get; protected set; }

        /// <summary>
        /// パブリックリビジョン
        /// </summary>
        public string PublicRevision { get; protected set; }

        /// <summary>
        /// パブリックリビジョン(0005形式)
        /// </summary>
        public string PublicRevisionForMulti
        {
            // Example: revision "3.6" with patch "5" gives "3.6.005", and a null patch gives
            // "3.6.000".
            get { return FormatPublicRevisionForMulti(this.PublicRevision, this.UpdatePatch); }
        }

        /// <summary>
        /// パブリックビルド
        /// </summary>
        public string PublicBuild { get; protected set; }

        /// <summary>
        /// アップデートパッチ
        /// </summary>
        public string UpdatePatch { get; protected set; }
        public string FormattedUpdatePatch
        {
            // Pads to three digits, so "5" becomes "005" and a null patch "000"; longer values are
            // kept whole.
            get { return FormatUpdatePatch(this.UpdatePatch); }
        }

        /// <summary>
        /// プロダクト名
        /// </summary>
        public string ProductName { get; protected set; }

        /// <summary>
        /// プロダクト番号
        /// </summary>
        public string ProductNumber { get; protected set; }

        /// <summary>
        /// セットアップ種別
        /// </summary>
        public string SetupType { get; protected set; }

        /// <summary>
        /// 会社名
        /// </summary>
        public string CompanyName { get; protected set; }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string UserName { get; protected set; } 

        /// <summary>
        /// インストール日
        /// </summary>
        public DateTime? InstallDate { get; protected set; }

        /// <summary>
        /// インストールモード
        /// </summary>
        public string InstallMode { get; set; }

        /// <summary>
        /// カスタム可否
        /// </summary>
        public string Custom { get; set; }
        
        /// <summary>
        /// 著作権表示
        /// </summary>
        public string CopyRight { get; private set; }

        /// <summary>
        /// 認証ライセンス表示
        /// </summary>
        public string[] Licenses { get; private set; }

        /// <summary>
        /// カスタム製品かどうかを取得します。
        /// </summary>
        public bool IsCustomized
        {
            get
            {
                bool result = false;
                // The product's own Custom value is checked first, where null, empty or "0" means
                // not customized; otherwise one customized module is enough, and FromFile adds
                // module entries only when it reads install info.
                if (!string.IsNullOrEmpty(this.Custom) && this.Custom != "0")
                {
                    result = true;
                }
                else if (this.Modules != null && this.Modules.Any(pair => pair.Value.IsCustomized))
                {
                    result = true;
                }
                return result;
            }
        }

        /// <summary>
        /// アップデートパッチのソースコード管理用バージョン番号
        /// </summary>
        public string UpdatePatchNumberForMulti
        {
            get
            {
                // Replaces the last character with 0 and left-pads to three characters: "125"
                // gives "120", "12" gives "010" and "5" gives "000"; null or blank gives an empty
                // string.
                string updatePatch = this.UpdatePatch?.Trim();
                if (string.IsNullOrEmpty(updatePatch))
                {
                    return string.Empty;
                }
                string temp = updatePatch.Substring(0, updatePatch.Length - 1) + "0";
                return temp.PadLeft(3, '0');
            }
        }
        /// <summary>
        /// 中間バージョンであるかどうかを取得します。
        /// </summary>
        public bool IsInterimPatchForMulti
        {
            get
            {
                string updatePatch = this.UpdatePatch?.Trim();
                if (string.IsNullOrEmpty(updatePatch))
                {
                    return false;
                }
                // True only when the trimmed patch ends in a digit from 1 to 9, so "125" counts as
                // interim while "120" and "12a" do not.
                char lastChar = updatePatch.ToCharArray().Last();
                return ('1' <= lastChar && lastChar <= '9');
            }
        }

        /// <summary>
        /// プログラム構成情報
        /// </summary>
        public Dictionary<string, ModuleVersionSettings> Modules { get; }

        /// <summary>
        /// 指定した製品のバージョンを配列に分割して取得します。
        /// </summary>
        /// <param name="moduleName">製品名称</param>
        /// <returns>3セグメント分のバージョン番号を持つ配列</returns>
        public string[] SplitModuleVersion(string moduleName)
        {
            // Stays empty when the module is unknown, is null, has no version or has fewer than
            // three segments.
            string[] versions = new string[0];
            if (this.Modules != null && this.Modules.ContainsKey(moduleName))
            {
                ModuleVersionSettings module = this.Modules[moduleName];
                if (module != null && !string.IsNullOrEmpty(module.Version))
                {
                    string[] splittedVersion = module.Version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                    if (3 <= splittedVersion.Length)
                    {
                        string revision = string.Join(".", splittedVersion, 0, splittedVersion.Length - 2);
                        string build = splittedVersion[splittedVersion.Length - 2];
                        string updatePatch = splittedVersion[splittedVersion.Length - 1];
                        versions = new string[] { revision, build, updatePatch };
                    }
                }
            }
            return versions;
        }

        /// <summary>
        /// 指定したモジュールのバージョン情報を取得します。
        /// </summary>
        /// <param name="moduleName">モジュール名</param>
        /// <returns>バージョン情報</returns>
        public string GetModuleUpdateStatus(string moduleName)
        {
            // An unknown module returns an empty string before any caption is read.
            if (this.Modules == null || !this.Modules.ContainsKey(moduleName))
            {
                return string.Empty;
            }
            ModuleVersionSettings module = this.Modules[moduleName];
            string status = null;

            if (module != null && !string.IsNullOrEmpty(module.Version))
            {
                // A version with fewer than three segments is shown unchanged, for example "3.6".
                status = module.Version;
                string[] splittedVersion = module.Version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                if (3 <= splittedVersion.Length)
                {
                    string revision = string.Join(".", splittedVersion, 0, splittedVersion.Length - 2);
                    string build = splittedVersion[splittedVersion.Length - 2];
                    string updatePatch = splittedVersion[splittedVersion.Length - 1];
                    // The patch segment is ignored here: with public revision "3.6" and build "0",
                    // "3.6.0.0012" yields "最新" and "3.5.1.0003" yields "3.5.1".
                    if (this.PublicRevision == revision && this.PublicBuild == build)
                    {
                        status = "最新";
                    }
                    else
                    {
                        status = $"{ revision }.{ build }";
                    }
                }
            }
            // A null module or empty version leaves status null, so this return also keeps
            // module.Caption from being read on a null module.
            if (string.IsNullOrEmpty(status))
            {
                return string.Empty;
            }
            // Produces text such as "最新(Sales)" or "3.5.1(Sales)"; a null caption leaves empty
            // parentheses.
            return string.Format("{0}({1})", status, module.Caption);
        }

        protected VersionSettings()
        {
            // Modules is assigned only here, so every instance has a non-null map, empty until
            // install info is read.
            this.Modules = new Dictionary<string, ModuleVersionSettings>();
        }

        /// <summary>
        /// バージョン設定ファイルの存在チェックを行います。
        /// </summary>
        /// <returns>バージョン設定ファイルの存在結果</returns>
        public static bool Exists()
        {
            // A non-null cache counts as existing without checking the disk.
            if (s_VersionSettings != null)
            {
                return true;
            }
            // Only the main version file is checked, because FromFile treats the common and update
            // files as optional.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            return System.IO.File.Exists(System.IO.Path.Combine(folder, VersionFile));
        }

        /// <summary>
        /// バージョン設定ファイルからバージョン設定情報を読み込みと取得を行います。
        /// </summary>
        /// <returns>指定したバージョン設定ファイルから読み込んだバージョン設定情報</returns>
        public static VersionSettings FromFile()
        {
            // Without a cached instance, only the version files are read, so install details and
            // Modules stay empty.
            return FromFile(false);
        }

        /// <summary>
        /// バージョン設定ファイルからバージョン設定情報を読み込みと取得を行います。
        /// </summary>
        /// <param name="installInfoRequired">インストール情報も読み込むかどうか</param>
        /// <returns>指定したバージョン設定ファイルから読み込んだバージョン設定情報</returns>
        /// <exception cref="T:TORMETO.BaseFramework.TormetoException">バージョン設定ファイルが存在しない場合</exception>
        public static VersionSettings FromFile(bool installInfoRequired)
        {
            // A non-null cache is returned as is, regardless of installInfoRequired.
            if (s_VersionSettings != null)
            {
                return s_VersionSettings;
            }

            VersionSettings version = new VersionSettings();
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string filePath = System.IO.Path.Combine(folder, VersionFile);
            XmlDocument document = new XmlDocument();
            // Unlike the common and update files, the main file is loaded without an existence
            // check; how a load failure is reported depends on Tool.ActionWithAggregatedException.
            Tool.ActionWithAggregatedException(() =>
            {
                document.Load(filePath);
            });

            // Missing nodes read as empty strings via SelectSingleNodeHelper, so absence is only
            // caught by the checks at the end.
            version.ProgramVersion = SelectSingleNodeHelper(document, "/configuration/ProgramVersion");
            version.AreaDataVersion = SelectSingleNodeHelper(document, "/configuration/AreaDataVersion");
            version.SystemDataVersion = SelectSingleNodeHelper(document, "/configuration/SystemDataVersion");

            // 古いバージョンの配布物に対する互換性のため
            if (string.IsNullOrEmpty(version.AreaDataVersion) || string.IsNullOrEmpty(version.SystemDataVersion))
            {
                // If either area-specific value is empty, both are overwritten by the single
                // DataVersion node, or by "0.0" when that node is also missing or empty, even if
                // one of them was present.
                string commonDataVersion = SelectSingleNodeHelper(document, "/configuration/DataVersion");
                if (string.IsNullOrEmpty(commonDataVersion))
                {
                    commonDataVersion = "0.0";
                }
                version.AreaDataVersion = commonDataVersion;
                version.SystemDataVersion = commonDataVersion;
            }

            version.PublicVersion = SelectSingleNodeHelper(document, "/configuration/PublicVersion/Version");
            version.PublicRevision = SelectSingleNodeHelper(document, "/configuration/PublicVersion/Revision");
            version.PublicBuild = SelectSingleNodeHelper(document, "/configuration/PublicVersion/Build");
            // 古いバージョンの配布物に対する互換性のため
            if (string.IsNullOrEmpty(version.PublicRevision))
            {
                // Retries under the element name Revison, as spelled here, only when Revision is
                // empty.
                version.PublicRevision = SelectSingleNodeHelper(document, "/configuration/PublicVersion/Revison");
            }
            version.CopyRight = SelectSingleNodeHelper(document, "/configuration/CopyRight");
            // Empty License elements are skipped, and no License nodes at all gives an empty array
            // rather than null.
            XmlNodeList licenses = document.SelectNodes("/configuration/Licenses/License");
            List<string> licenseList = new List<string>();
            foreach (XmlNode license in licenses)
            {
                if (!string.IsNullOrEmpty(license.InnerText))
                {
                    licenseList.Add(license.InnerText);
                }
            }
            version.Licenses = licenseList.ToArray();

            // The same XmlDocument is reused and Load replaces its content, which is fine because
            // the licenses were already copied into the list. When this file is absent, the else
            // branch sets fixed defaults "0.0.0000" and "0.0", which pass the non-empty checks at
            // the end.
            filePath = System.IO.Path.Combine(folder, CommonVersionFile);
            if (System.IO.File.Exists(filePath))
            {
                Tool.ActionWithAggregatedException(() =>
                {
                    document.Load(filePath);
                });

                version.CommonProgramVersion = SelectSingleNodeHelper(document, "/configuration/ProgramVersion");
                // The common data version comes from the common file's SystemDataVersion node.
                version.CommonDataVersion = SelectSingleNodeHelper(document, "/configuration/SystemDataVersion");
            }
            else
            {
                // 古いバージョンの配布物に対する互換性のため
                version.CommonProgramVersion = "0.0.0000";
                version.CommonDataVersion = "0.0";
            }

            // アップデートパッチ情報を読み込む (3.7.0対応)
            filePath = System.IO.Path.Combine(folder, UpdateVersionFile);
            // The update file is read as plain text, not XML; its whole content minus trailing CR
            // and LF becomes UpdatePatch, and an absent or empty file leaves UpdatePatch null.
            if (System.IO.File.Exists(filePath))
            {
                string updatePatch = null;
                Tool.ActionWithAggregatedException(() =>
                {
                    updatePatch = System.IO.File.ReadAllText(filePath);
                });
                if (!string.IsNullOrEmpty(updatePatch))
                {
                    version.UpdatePatch = updatePatch.TrimEnd('\r', '\n');
                }
            }

            if (installInfoRequired)
            {
                // インストール情報を保持するキー名はアプリケーションIDとアプリケーション別名で決まります。
                string appId = null;
                string appName = null;
                string originalAppAlias = null;
                // Only the three identifiers are kept; the reader is disposed before the menu
                // config, licenses or registry are touched.
                using (ApplicationConfigReader appConfigReader = ApplicationConfigReader.FromServer(false))
                {
                    appId = appConfigReader.AppId;
                    appName = appConfigReader.AppAlias;
                    originalAppAlias = appConfigReader.OriginalAppAlias;
                }

                string scriptRootDirectory = Tool.FindScriptDirectory(null);
                MenuConfig menuConfig = null;
                // The menu config lives in a subfolder named after appId under the script root;
                // without a script root, an appId or the file, menuConfig stays null and no module
                // entries are built later.
                if (!string.IsNullOrEmpty(scriptRootDirectory) && !string.IsNullOrEmpty(appId))
                {
                    scriptRootDirectory = System.IO.Path.Combine(scriptRootDirectory, appId);
                    string menuConfigPath = System.IO.Path.Combine(scriptRootDirectory, "TORMETO.Menu.config");
                    if (System.IO.File.Exists(menuConfigPath))
                    {
                        MenuConfigReader menuConfigReader = new MenuConfigReader(menuConfigPath);
                        menuConfig = menuConfigReader.LoadApplicationInfo();
                        // The alias from application config replaces whatever the menu file
                        // loaded.
                        menuConfig.ApplicationAliasName = appName;
                    }
                }
                string installMode = null;
                string setupType = null;
                string productNumber = null;
                Dictionary<string, string> moduleProductNumbers = null;
                // Only when the original alias is "Multi" and the current alias differs do license
                // values exist; the handler applies them through ?? so that they override registry
                // values, while null leaves the registry value in place.
                if (originalAppAlias == "Multi" && appName != "Multi")
                {
                    // Multi版plus+以外のマスターメンテナンスのプロダクト番号は、
                    // activation.licenseからプロダクト番号を取得して、overrideする
                    TormetoLicenseConfig config = new TormetoLicenseConfig(appId, originalAppAlias);
                    ActivationProduct product = config.Load(appName);
                    setupType = product.SetupType;
                    installMode = product.SetupMode;
                    if (menuConfig != null)
                    {
                        menuConfig.IsMulti = true;
                        menuConfig.SetupMode = product.SetupMode;
                    }
                    if (product.IsLicenseManagerTarget)
                    {
                        // Licenses are narrowed to this appId. With menu modules, per-module
                        // serials come from "Module" licenses; otherwise the product number is the
                        // first "Edition" license's serial, or null if there is none.
                        var licensePerProducts = product.Licenses.Where(x => x.AppId == appId);
                        if (menuConfig != null && 0 < menuConfig.AppModules.Count)
                        {
                            // ToDictionary throws ArgumentException if two "Module" licenses share
                            // the same AppModule.
                            moduleProductNumbers = licensePerProducts
                                .Where(x => x.ProductType == "Module")
                                .ToDictionary(k => k.AppModule, v => v.SerialNumber);
                        }
                        else
                        {
                            productNumber = licensePerProducts.FirstOrDefault(x => x.ProductType == "Edition")?.SerialNumber;
                        }
                    }
                    else
                    {
                        // Outside the license-manager path, serials come straight from the
                        // activation product.
                        productNumber = product.SerialNumber;
                        moduleProductNumbers = product.ModuleSerialNumbers;
                    }
                }
                // Registry data is read only when both appId and originalAppAlias are known;
                // otherwise install fields stay unset without error.
                if (!string.IsNullOrEmpty(appId) && !string.IsNullOrEmpty(originalAppAlias))
                {
                    // アプリケーションIDに対する別名で一致しなかった時は、ライセンス認証の影響で
                    // データベースを作成の際にインストール情報の書き込みが失敗したと判断して、
                    // かわりにアプリケーションIDのみのキーで読み込みます。
                    string scope = @"SOFTWARE\PCAOFC";
                    // Returns false only when the key is missing, so an existing key with empty
                    // values still stops the fallback. The lambda writes into version and reads
                    // the captured license values.
                    Func<string, bool> handler = tormetoAppPath =>
                    {
                        bool result = false;
                        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(tormetoAppPath))
                        {
                            if (key != null)
                            {
                                version.ProductName = (string)key.GetValue("PRODUCTNAME", string.Empty);
                                // A non-null license value wins over the registry; otherwise the
                                // registry value is used, or an empty string when the value is
                                // absent.
                                version.ProductNumber = productNumber ?? (string)key.GetValue("SERIAL", string.Empty);
                                version.SetupType = setupType ?? (string)key.GetValue("SETUPTYPE", string.Empty);
                                version.CompanyName = (string)key.GetValue("COMPANYNAME", string.Empty);
                                version.UserName = (string)key.GetValue("USERNAME", string.Empty);
                                version.InstallMode = installMode ?? (string)key.GetValue("MODE", string.Empty);
                                version.Custom = (string)key.GetValue("CUSTOM", string.Empty);
                                var strInstallDate = (string)key.GetValue("INSTALLDATE", string.Empty);
                                // Parsing uses the invariant culture; a missing or unparsable date
                                // leaves InstallDate null.
                                if (DateTime.TryParse(strInstallDate, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out DateTime installDate))
                                {
                                    version.InstallDate = installDate;
                                }
                                if (menuConfig != null && 0 < menuConfig.AppModules.Count)
                                {
                                    foreach (var appModule in menuConfig.AppModules)
                                    {
                                        string moduleName = appModule.Name;
                                        // Only modules whose license file, named from appId, the
                                        // original alias and the module name, exists in the base
                                        // directory get an entry.
                                        string filename = $"TORMETO.{appId}.{originalAppAlias}.{moduleName}.license";
                                        if (System.IO.File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filename)))
                                        {
                                            string productNumberPerModule = null;
                                            // The ?? false treats a null map as no match, leaving
                                            // the module product number null.
                                            if (moduleProductNumbers?.ContainsKey(moduleName) ?? false)
                                            {
                                                productNumberPerModule = moduleProductNumbers[moduleName];
                                            }
                                            // Defaults come from the product: revision "3.6",
                                            // build "0" and patch "12" give version "3.6.0.0012",
                                            // which fits the three-segment split used by
                                            // SplitModuleVersion and GetModuleUpdateStatus.
                                            ModuleVersionSettings setting = new ModuleVersionSettings
                                            {
                                                Caption = appModule.Caption,
                                                ProductNumber = productNumberPerModule,
                                                SetupType = setupType,
                                                InstallMode = installMode,
                                                Version = $"{version.PublicRevision}.{version.PublicBuild}.{ (version.UpdatePatch ?? string.Empty).PadLeft(4, '0')}"
                                            };
                                            // The indexer overwrites rather than throws if a
                                            // module name repeats.
                                            version.Modules[moduleName] = setting;
                                            // A module subkey under the product key replaces the
                                            // defaults; without it, the module keeps the
                                            // product-derived values and no ProductName or Custom.
                                            using (RegistryKey moduleKey = key.OpenSubKey(moduleName))
                                            {
                                                if (moduleKey != null)
                                                {
                                                    setting.ProductName = (string)moduleKey.GetValue("PRODUCTNAME", string.Empty);
                                                    setting.ProductNumber = productNumberPerModule ?? (string)moduleKey.GetValue("SERIAL", string.Empty);
                                                    setting.SetupType = setupType ?? (string)moduleKey.GetValue("SETUPTYPE", string.Empty);
                                                    setting.InstallMode = installMode ?? (string)moduleKey.GetValue("MODE", string.Empty);
                                                    setting.Custom = (string)moduleKey.GetValue("CUSTOM", string.Empty);
                                                    strInstallDate = ((string)moduleKey.GetValue("INSTALLDATE", string.Empty));
                                                    if (DateTime.TryParse(strInstallDate, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out installDate))
                                                    {
                                                        setting.InstallDate = installDate;
                                                    }
                                                    // MODULEVERSION replaces the default version even
                                                    // when absent, leaving an empty string.
                                                    setting.Version = (string)moduleKey.GetValue("MODULEVERSION", string.Empty);
                                                }
                                            }
                                        }
                                    }
                                }
                                result = true;
                            }
                        }
                        return result;
                    };
                    // The alias-specific key is tried first, and the appId-only key is read only
                    // when the first key does not exist.
                    if (!handler($@"{scope}\{appId}{originalAppAlias}"))
                    {
                        handler($@"{scope}\{appId}");
                    }
                }
            }

            // These checks run after all loading, so an empty ProgramVersion throws here even when
            // install info was read successfully.
            if (string.IsNullOrEmpty(version.ProgramVersion))
            {
                throw new TormetoException("バージョン設定にプログラムバージョンが見つかりません。");
            }
            if (string.IsNullOrEmpty(version.AreaDataVersion))
            {
                throw new TormetoException("バージョン設定にデータ領域に対するデータバージョンが見つかりません。");
            }
            if (string.IsNullOrEmpty(version.SystemDataVersion))
            {
                throw new TormetoException("バージョン設定にシステム領域に対するデータバージョンが見つかりません。");
            }
            // CommonProgramVersion is empty only when the common file exists but has no
            // ProgramVersion node or an empty one.
            if (string.IsNullOrEmpty(version.CommonProgramVersion))
            {
                throw new TormetoException("バージョン設定に共通プログラムバージョンが見つかりません。");
            }
            if (string.IsNullOrEmpty(version.CommonDataVersion))
            {
                throw new TormetoException("バージョン設定に共通データバージョンが見つかりません。");
            }
            return version;
        }

        private static string SelectSingleNodeHelper(XmlDocument document, string xpath)
        {
            // Returns an empty string for a missing node and InnerText otherwise, so callers
            // cannot tell a missing node from an empty one.
            XmlNode node = document.SelectSingleNode(xpath);
            if (node == null)
            {
                return string.Empty;
            }
            return node.InnerText;
        }

        /// <summary>
        /// バージョンを比較する
        /// </summary>
        /// <param name="version1">比較するバージョン(3.6.0.0形式)</param>
        /// <param name="version2">比較するバージョン(3.6.0.0形式)</param>
        /// <returns>バージョンが一致しているかどうか</returns>
        public static bool Match(string version1, string version2)
        {
            return Compare(version1, version2) == 0;
        }

        /// <summary>
        /// バージョンを大小比較する
        /// </summary>
        public static int Compare(string version1, string version2)
        {
            string[] v1 = SplitVersion(version1);
            string[] v2 = SplitVersion(version2);
            int compare = 0;

            //  配列長さによって、小さいバージョンの配列長さを延長し、
            //  バージョンを数値と見做して比較を行います。
            int v1Length = v1.Length;
            int v2Length = v2.Length;
            // Missing segments count as "0": "3.6" against "3.6.1" compares 0 with 1 in the third
            // segment and returns a negative value.
            for (int i = 0; i < Math.Max(v1Length, v2Length); i++)
            {
                string temp1 = i < v1Length ? v1[i] : "0";
                string temp2 = i < v2Length ? v2[i] : "0";

                // When both segments parse as int they compare numerically, so "10" is greater
                // than "9" even though string order would put it first. If either side does not
                // parse, both sides are compared as culture-sensitive strings, for example "3a"
                // against "3b".
                int n1;
                int n2;
                // 製品バージョン番号の桁数が固定でないので、数値に変換して比較を行います。 
                if (int.TryParse(temp1, out n1) && int.TryParse(temp2, out n2))
                {
                    compare = n1.CompareTo(n2);
                }
                else
                {
                    // 文字列のみのバージョンの用意があるので、int型に変換できない場合はそのまま比較
                    compare = temp1.CompareTo(temp2);
                }
                // The first differing segment decides the result, and later segments are not
                // examined.
                if (compare != 0)
                {
                    break;
                }
            }
            // The result carries only a sign, negative, zero or positive, and is not a distance
            // between versions.
            return compare;
        }

        /// <summary>
        /// バージョンを"."で分割します。
        /// </summary>
        /// <exception cref="TormetoException">バージョンが空、または書式が不正な場合</exception>
        private static string[] SplitVersion(string version)
        {
            if (string.IsNullOrEmpty(version))
            {
                throw new TormetoException("指定されたバージョンが空文字列です。");
            }
            // Split keeps empty pieces, so "3..6", a leading or trailing dot, or a whitespace-only
            // segment all throw.
            string[] splittedVersions = version.Split('.');
            string[] versions = new string[splittedVersions.Length];
            // 1.2.3.4の形状前提のため、補正などはいったん行わない
            for (int i = 0; i < splittedVersions.Length; i++)
            {
                versions[i] = splittedVersions[i]?.Trim();
                if (string.IsNullOrEmpty(versions[i]))
                {
                    throw new TormetoException("バージョン '" + version + "' の書式が不正です。");
                }
            }
            return versions;
        }

        /// <summary>
        /// プログラムバージョン値を取得します。
        /// </summary>
        /// <param name="folderPath">プログラムバージョン設定ファイルのあるフォルダのパス</param>
        /// <exception cref="T:System.ArgumentNullException">パスが空の場合</exception>
        public static string LoadProgramVersion(string folderPath)
        {
            // Reads from the given folder rather than the base directory and bypasses the cache;
            // it returns null when the file is absent.
            return ReadNodeValue(folderPath, "/configuration/ProgramVersion");
        }

        /// <summary>
        /// パブリックバージョン値を取得します。
        /// </summary>
        /// <param name="folderPath">配布されたパブリックバージョンを記録するファイルのあるフォルダのパス</param>
        /// <exception cref="T:System.ArgumentNullException">パスが空の場合</exception> 
        public static string LoadPublicVersion(string folderPath)
        {
            return ReadNodeValue(folderPath, "/configuration/PublicVersion/Version");
        }

        /// <summary>
        /// パブリック・リビジョン値を取得します。
        /// </summary>
        /// <param name="folderPath">配布されたパブリックバージョンを記録するファイルのあるフォルダのパス</param>
        /// <exception cref="T:System.ArgumentNullException">パスが空の場合</exception>
        public static string LoadPublicRevision(string folderPath)
        {
            return ReadNodeValue(folderPath, "/configuration/PublicVersion/Revision");
        }

        /// <summary>
        /// バージョン設定ファイルから指定のノード値を取得します。
        /// </summary>
        /// <param name="xPath">ノードのパス</param>
        /// <returns>ノード値</returns>
        /// <exception cref="T:System.ArgumentNullException">パスが空</exception>
        private static string ReadNodeValue(string folderPath, string xPath)
        {
            // An empty string is rejected with ArgumentNullException as well as null.
            if (string.IsNullOrEmpty(folderPath))
            {
                throw new ArgumentNullException(nameof(folderPath));
            }

            string versionFile = System.IO.Path.Combine(folderPath, VersionSettings.VersionFile);
            if (!System.IO.File.Exists(versionFile))
            {
                // Null here means no file, while an empty string from SelectSingleNodeHelper means
                // the file lacks the node.
                return null;
            }

            XmlDocument document = new XmlDocument();
            Tool.ActionWithAggregatedException(() =>
            {
                document.Load(versionFile);
            });

            return SelectSingleNodeHelper(document, xPath);
        }

        /// <summary>
        /// パブリックリビジョン(0005形式)を形成します。
        /// </summary>
        public static string FormatPublicRevisionForMulti(string publicRevision, string updatePatch)
        {
            // Example: "3.6" with patch "12" gives "3.6.012".
            return $"{publicRevision}.{FormatUpdatePatch(updatePatch)}";
        }
        /// <summary>
        /// アップデートパッチを整形します。
        /// </summary>
        public static string FormatUpdatePatch(string updatePatch)
        {
            // Padding never truncates or trims: "1234" stays "1234", and a null patch becomes
            // "000".
            return (updatePatch ?? string.Empty).PadLeft(3, '0');
        }
    }
}
