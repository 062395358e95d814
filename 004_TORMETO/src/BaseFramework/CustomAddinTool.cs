/*
 * Locates customization add-ins on disk and reads their installer settings. Every path is built
 * from one root, the application's common data folder plus Addins. An add-in's home is
 * root\<addinId>, a setting file is home\Config\<kind>.xml, and a script catalog is
 * home\Script[\<dataVersion>]\<kind>.scripts.xml. FindAddins walks the root's subfolders and turns
 * each readable Config\Installer.xml root element into an AddinProgramInfo.
 * FindAddinTargetAppIdsByRootPath reads the TargetApp children of one home's installer file. A
 * missing root, missing installer or unparsable XML is skipped or yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アドインの設定ファイルの種類
    /// </summary>
    public enum CustomConfigType
    {
        /// <summary>アドインインストーラ</summary>
        Installer,
        /// <summary>設定</summary>
        Setting,
        /// <summary>サービス</summary>
        Service,
        /// <summary>機能</summary>
        Function,
    }

    /// <summary>
    /// アドインのスクリプトカタログの種類
    /// </summary>
    public enum CustomScriptCatalogType
    {
        /// <summary>インストール用（テーブル定義・初期データ）</summary>
        Install,
    }

    /// <summary>
    /// インストールされたアドインプログラムの情報
    /// </summary>
    [Serializable]
    public class AddinProgramInfo
    {
        /// <summary>アドインID</summary>
        public string Id { get; set; }
        /// <summary>アドイン名</summary>
        public string Name { get; set; }
        /// <summary>プログラムバージョン</summary>
        public string Version { get; set; }
        /// <summary>データバージョン</summary>
        public string DataVersion { get; set; }
        /// <summary>インストール日</summary>
        public IntDate InstallDate { get; set; }
    }

    /// <summary>
    /// カスタマイズアドインの配置場所を扱います。
    /// </summary>
    /// <remarks>
    /// アドインのホームは &lt;アプリケーションの共通データ&gt;\Addins\&lt;アドインID&gt; です。
    /// ホームの Config フォルダに設定ファイル（&lt;種類&gt;.xml）、Script フォルダにスクリプトカタログを置きます。
    /// インストーラ設定（Config\Installer.xml）のルート要素の属性 Id, Name, Version, DataVersion,
    /// InstallDate（yyyyMMdd）がアドインプログラムの情報、子要素 TargetApp の AppId 属性が対象アプリケーションです。
    /// </remarks>
    public static class CustomAddinTool
    {
        /// <summary>アドインを置くフォルダ名</summary>
        public const string AddinsDirectoryName = "Addins";
        /// <summary>設定ファイルのフォルダ名</summary>
        public const string ConfigDirectoryName = "Config";
        /// <summary>スクリプトのフォルダ名</summary>
        public const string ScriptDirectoryName = "Script";

        /// <summary>
        /// アドインのホームディレクトリを返します。
        /// </summary>
        /// <param name="appId">アプリケーション識別ID</param>
        /// <param name="addinId">アドインID</param>
        public static string GetAddinHome(string appId, string addinId)
        {
            return Path.Combine(GetAddinRoot(appId), addinId);
        }

        /// <summary>
        /// アドインの設定ファイルのパスを返します。
        /// </summary>
        public static string GetAddinConfigPath(string appId, string addinId, CustomConfigType configType)
        {
            // Example: addinId Foo and CustomConfigType.Setting give
            // <root>\Foo\Config\Setting.xml.
            return GetConfigPath(GetAddinHome(appId, addinId), configType);
        }

        /// <summary>
        /// アドインのスクリプトカタログファイルのパスを返します。
        /// </summary>
        /// <param name="appId">アプリケーション識別ID</param>
        /// <param name="addinId">アドインID</param>
        /// <param name="catalogType">カタログの種類</param>
        /// <param name="dataVersion">データバージョン。null の場合は Script フォルダ直下のカタログ</param>
        public static string GetAddinScriptCatalogPath(string appId, string addinId, CustomScriptCatalogType catalogType, string dataVersion)
        {
            string scriptDir = Path.Combine(GetAddinHome(appId, addinId), ScriptDirectoryName);
            // A null or empty dataVersion keeps the catalog directly under Script; otherwise it
            // goes one folder deeper, e.g. Script\<dataVersion>\Install.scripts.xml for
            // CustomScriptCatalogType.Install.
            if (!string.IsNullOrEmpty(dataVersion))
            {
                scriptDir = Path.Combine(scriptDir, dataVersion);
            }
            return Path.Combine(scriptDir, catalogType + ".scripts.xml");
        }

        /// <summary>
        /// アプリケーションにインストールされたアドインの一覧を返します。
        /// </summary>
        /// <param name="appId">アプリケーション識別ID</param>
        /// <returns>インストーラ設定を読めたアドインの一覧（ID 順）</returns>
        public static List<AddinProgramInfo> FindAddins(string appId)
        {
            var addins = new List<AddinProgramInfo>();
            string root = GetAddinRoot(appId);
            // A root that does not exist yet means nothing is installed, so the empty list is
            // returned instead of letting Directory.GetDirectories throw
            // DirectoryNotFoundException.
            if (!Directory.Exists(root))
            {
                return addins;
            }

            // Folders are sorted by full path with an ordinal case-insensitive comparison. Since
            // all of them share the same root, this orders them by folder name, not by the Id
            // attribute read below.
            foreach (string home in Directory.GetDirectories(root).OrderBy(x => x, StringComparer.OrdinalIgnoreCase))
            {
                XElement installer = LoadInstaller(home);
                // A folder without a readable installer is not an add-in.
                if (installer == null)
                {
                    continue;
                }

                // The explicit string cast on an XAttribute gives null when the attribute is
                // missing, so each ?? supplies the fallback: the folder name for Id, and an empty
                // string for Name, Version and DataVersion.
                addins.Add(new AddinProgramInfo
                {
                    Id = (string)installer.Attribute("Id") ?? Path.GetFileName(home),
                    Name = (string)installer.Attribute("Name") ?? string.Empty,
                    Version = (string)installer.Attribute("Version") ?? string.Empty,
                    DataVersion = (string)installer.Attribute("DataVersion") ?? string.Empty,
                    InstallDate = ParseDate((string)installer.Attribute("InstallDate")),
                });
            }
            return addins;
        }

        /// <summary>
        /// アドインのホームディレクトリから、そのアドインの対象アプリケーション識別IDを返します。
        /// </summary>
        /// <param name="rootPath">アドインのホームディレクトリ</param>
        /// <returns>対象アプリケーション識別IDの一覧。アドインでない場合は空</returns>
        public static List<string> FindAddinTargetAppIdsByRootPath(string rootPath)
        {
            var appIds = new List<string>();
            if (string.IsNullOrEmpty(rootPath))
            {
                return appIds;
            }

            XElement installer = LoadInstaller(rootPath);
            if (installer != null)
            {
                // Missing or empty AppId attributes are dropped, and duplicates are removed
                // ignoring case while keeping the first spelling; e.g. TargetApp values A, a and
                // empty give just A.
                appIds.AddRange(installer.Elements("TargetApp")
                    .Select(x => (string)x.Attribute("AppId"))
                    .Where(x => !string.IsNullOrEmpty(x))
                    .Distinct(StringComparer.OrdinalIgnoreCase));
            }
            return appIds;
        }

        private static string GetAddinRoot(string appId)
        {
            return Path.Combine(Tool.GetUserAppDataPath(appId, Environment.SpecialFolder.CommonApplicationData), AddinsDirectoryName);
        }

        private static string GetConfigPath(string home, CustomConfigType configType)
        {
            // The enum is concatenated by its member name, so each CustomConfigType maps to a file
            // named after it, e.g. Installer.xml.
            return Path.Combine(Path.Combine(home, ConfigDirectoryName), configType + ".xml");
        }

        /// <summary>
        /// インストーラ設定のルート要素を読み込みます。ファイルが無いか XML として読めない場合は null。
        /// </summary>
        private static XElement LoadInstaller(string home)
        {
            string path = GetConfigPath(home, CustomConfigType.Installer);
            // Checking for the file first lets a folder without an installer return null instead
            // of raising a file-not-found exception from XDocument.Load.
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                // Only XML parse errors become null; other exceptions from loading, such as I/O or
                // access errors, still reach the caller.
                return XDocument.Load(path).Root;
            }
            catch (System.Xml.XmlException)
            {
                return null;
            }
        }

        private static IntDate ParseDate(string text)
        {
            DateTime date;
            // Only an exact eight-digit yyyyMMdd value parses, using the invariant culture. A
            // missing attribute arrives as null and fails the parse, and any other shape, e.g. one
            // with separators, gives IntDate.Empty.
            if (DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return new IntDate(date);
            }
            return IntDate.Empty;
        }
    }
}
