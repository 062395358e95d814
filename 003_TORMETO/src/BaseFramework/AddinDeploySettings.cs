/*
 * Keeps an in-memory list of add-in deployment records that mirrors a profile-style settings file
 * under the shared application data folder for an app id. The constructor loads the file at once.
 * Load clears the list and rebuilds it from each section whose name starts with the add-in prefix,
 * and Save writes list items back as sections. Callers change records through Addins and then call
 * Save; GetItem reads the list as it stands, while Verify reloads it first.
 */
namespace TORMETO.BaseFramework
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// アドインパッケージの展開情報を取り扱います。
    /// </summary>
    public class AddinDeploySettings
    {
        /// <summary>
        /// アドイン展開情報ファイルが置かれるディレクトリ名。
        /// </summary>
        public const string DirectoryName = "@@Addins";

        /// <summary>
        /// アドイン展開情報ファイル名。
        /// </summary>
        public const string FileName = "AddinDeploy.config";

        /// <summary>
        /// Used to locate the settings file again on each Load and Save.
        /// </summary>
        private readonly string m_AppId;

        #region  Setting names

        static class SettingNames
        {
            /// <summary>
            /// Section names are this prefix plus the add-in id, so section "Addins:Foo" yields id
            /// "Foo", and Save builds the same name back from the id.
            /// </summary>
            public const string AddinPrefx = "Addins:";
            public const string DataVersion = "DataVersion";
            public const string PackageSize = "PackageSize";
            public const string PackageHash = "PackageHash";
            public const string DeployStatus = "DeployStatus";
        }
        
        #endregion

        /// <summary>
        /// アドイン展開情報トップのディレクトリパスを取得します。
        /// </summary>
        /// <param name="appId"></param>
        /// <returns></returns>
        public static string GetDeployRoot(string appId)
        {
            return Path.Combine(Tool.GetUserAppDataPath(appId, Environment.SpecialFolder.CommonApplicationData), DirectoryName);
        }

        /// <summary>
        /// アドイン展開情報が格納されているファイル名を取得します。
        /// </summary>
        /// <param name="appId"></param>
        /// <returns></returns>
        public static string GetSettingsFile(string appId)
        {
            return Path.Combine(GetDeployRoot(appId), FileName);
        }

        /// <summary>
        /// アドインのインストール状況の一覧を取得します。
        /// </summary>
        public List<AddinDeployItem> Addins
        {
            // Returns the live list, so edits made through it are what Save writes, and Load or
            // Verify replace its contents in place.
            get { return m_DeployItems; }
        }

        private readonly List<AddinDeployItem> m_DeployItems = new List<AddinDeployItem>();

        /// <summary>
        /// <see cref="AddinDeploySettings"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public AddinDeploySettings(string appId)
        {
            m_AppId = appId;
            Load();
        }

        /// <summary>
        /// アドイン展開情報に記録されているアドインごとのインストール情報を再取得します。
        /// </summary>
        public void Load()
        {
            // メモリ上のデータをクリアする
            m_DeployItems.Clear();

            var filename = GetSettingsFile(m_AppId);
            // No file means no add-ins; the list stays empty and no error is raised.
            if (!File.Exists(filename))
            {
                return;
            }

            using (var settings = new ProfileSettings(filename))
            {
                // アドイン情報構成用セクションを列挙し、アドインのインストール状況として取得する
                foreach (var secktionName in settings.Sections.Names.Where(x => x.StartsWith(SettingNames.AddinPrefx)))
                {
                    var addinId = secktionName.Substring(SettingNames.AddinPrefx.Length);
                    var dataVersion = settings.Sections[secktionName].Entries[SettingNames.DataVersion].GetString();
                    var packageSize = settings.Sections[secktionName].Entries[SettingNames.PackageSize].GetString();
                    var packageHash = settings.Sections[secktionName].Entries[SettingNames.PackageHash].GetString();
                    // Unknown is passed to GetEnum as the fallback status for this entry.
                    var deployStatus = (AddinDeployStatus)settings.Sections[secktionName].Entries[SettingNames.DeployStatus].GetEnum(AddinDeployStatus.Unknown);

                    var item = new AddinDeployItem
                    {
                        AddinId = addinId,
                        DataVersion = dataVersion,
                        PackageSize = StringToInt64(packageSize),
                        PackageHash = packageHash,
                        DeployStatus = deployStatus
                        
                    };
                    m_DeployItems.Add(item);
                }
            }
        }

        /// <summary>
        /// アドインごとのインストール状況を保存します。
        /// </summary>
        /// <param name="addinId">対象となるアドインのID、指定しない場合は、すべてのアドインが保存対象となります。</param>
        public void Save(string addinId = null)
        {
            using (var settings = new ProfileSettings(GetSettingsFile(m_AppId)))
            {
                foreach (var item in m_DeployItems)
                {
                    // A null or empty id saves every item; otherwise only items whose id matches
                    // exactly, case-sensitively, are written.
                    if (! string.IsNullOrEmpty(addinId) && addinId != item.AddinId)
                    {
                        continue;
                    }

                    // Same name format that Load parses, so a saved item is found again on reload.
                    var sectionName = string.Format("{0}{1}", SettingNames.AddinPrefx, item.AddinId);
                    settings.Sections[sectionName].Entries[SettingNames.DataVersion].SetString(item.DataVersion);
                    // Written as decimal text and read back through StringToInt64.
                    settings.Sections[sectionName].Entries[SettingNames.PackageSize].SetString(item.PackageSize.ToString());
                    settings.Sections[sectionName].Entries[SettingNames.PackageHash].SetString(item.PackageHash);
                    settings.Sections[sectionName].Entries[SettingNames.DeployStatus].SetEnum(item.DeployStatus);
                }
                settings.Save();
            }
        }

        /// <summary>
        /// 指定したアドインIDのインストール状況を取得します。
        /// </summary>
        /// <param name="addinId">アドインID。</param>
        /// <param name="status">状態フィルタ、指定しない場合はフィルタを行わない。既定は、正常なアドインのみ。</param>
        /// <returns>アドインのインストール状況。指定したアドインIDが見つからない場合は、Null が返却されます。</returns>
        public AddinDeployItem GetItem(string addinId, AddinDeployStatus? status = AddinDeployStatus.Valid)
        {
            // With the default Valid filter, an item in any other state counts as absent: an item
            // "A" with status Unknown gives null for GetItem("A") but is returned by GetItem("A",
            // null).
            var ret = Addins.Where(x => x.AddinId == addinId);
            if (status.HasValue)
            {
                ret = ret.Where(x => x.DeployStatus == status.Value);
            }

            // If several items share an id, the first in list order wins.
            return ret.FirstOrDefault();
        }

        /// <summary>
        /// Reloads from the file first, discarding unsaved changes, then returns true when no item
        /// has a status other than Valid; an empty list, as with a missing file, gives true.
        /// </summary>
        public bool Verify()
        {
            Load();
            return !Addins.Any(x => x.DeployStatus != AddinDeployStatus.Valid);
        }

        /// <summary>
        /// 文字列から<see cref="System.Int64"/>形式に変換します。変換ができない場合は 0 を返却します。
        /// </summary>
        /// <param name="s">変換対象の文字列</param>
        /// <returns>変換後の値。変換ができない場合は 0 を返却。</returns>
        private static long StringToInt64(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return 0;
            }

            long val;
            // Rejects non-numeric or out-of-range text: "4096" gives 4096, "12a" gives 0.
            if (!Int64.TryParse(s, out val))
            {
                return 0;
            }

            return val;
        }
    }
}
