/*
 * Stores and reads switchable connection profiles on disk, one directory per profile under a
 * machine-wide folder named by the application id, each directory named by the profile's Guid.
 * Save writes CommonProfile.config with the name and server type. For SQL Server it then writes
 * @SQL\TORMETO.Application.config; for SaaS it deletes or replaces the profile's SaaSwitch.ini
 * through the nested SaaSwitchFile helper. LoadProfile reverses this and decides shared or
 * separated SaaS by whether that ini holds a GUID. Load and Any enumerate the Guid-shaped
 * directories and create the root folder on first use, while Delete and Clear remove one profile
 * or the whole root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Security.AccessControl;
using TORMETO.BaseFramework.PInvoke;

namespace TORMETO.BaseFramework.AppIdSwitch
{
    /// <summary>
    /// <see cref="AppIdSwitchProfile"/>の入出力を提供するクラスです。
    /// </summary>
    public class AppIdSwitchProfileIO
    {
        #region 内部クラス SaaSwitchFile

        /// <summary>
        /// SaaSwitch.iniの情報を操作するユーティリティクラスです。
        /// </summary>
        private class SaaSwitchFile
        {
            /// <summary>
            /// Each instance addresses one SaaSwitch.ini by full path, and its GUID and Name values
            /// are read from the [Common] section.
            /// </summary>
            private const string ConfigName = "SaaSwitch.ini";
            private const string SectionCommon = "Common";
            private readonly string m_Path;

            /// <summary>
            /// SaaSwitch.iniを操作するための新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="path">SaaSwitch.iniのパスです。</param>
            /// <exception cref="ArgumentException">指定されたパスが<c>null</c>または空です。</exception>
            private SaaSwitchFile(string path)
            {
                if (string.IsNullOrEmpty(path))
                    throw new ArgumentException("SaaSwitch.iniの操作対象パスが指定されていません。", "path");

                this.m_Path = path;
            }

            /// <summary>
            /// 指定されたディレクトリを操作する<see cref="SaaSwitchFile"/>を返します。
            /// </summary>
            /// <param name="directory">SaaSwitch.iniが格納されたディレクトリです。</param>
            /// <returns>
            /// <see cref="SaaSwitchFile"/>のインスタンスです。
            /// </returns>
            public static SaaSwitchFile FromDirectory(string directory)
            {
                if (string.IsNullOrEmpty(directory))
                    throw new ArgumentException("SaaSwitch.iniの操作対象ディレクトリが指定されていません。", "directory");

                // The file need not exist: the getters return empty strings when it is missing,
                // and Reset then does nothing.
                return new SaaSwitchFile(Path.Combine(directory, ConfigName));
            }

            /// <summary>
            /// 指定されたGUID文字列で参照できるディレクトリを操作する<see cref="SaaSwitchFile"/>を返します。
            /// </summary>
            /// <param name="guidString">SaaSwitch.iniが格納されているディレクトリ名称です。</param>
            /// <returns>
            /// <see cref="SaaSwitchFile"/>のインスタンスです。
            /// </returns>
            public static SaaSwitchFile FromGuidString(string guidString)
            {
                if (string.IsNullOrEmpty(guidString))
                    throw new ArgumentException("SaaSwitch.iniの操作対象GUIDが指定されていません。", "guidString");

                // Targets the ini inside the subdirectory named by the GUID string under the
                // shared SaaSwitch data folder, the same location IndicateTo copies from.
                return new SaaSwitchFile(Path.Combine(GetSaaSwitchDirectory(), guidString, ConfigName));
            }

            private static string GetSaaSwitchDirectory()
            {
                return Tool.GetCustomAppDataPath("SaaSwitch", Environment.SpecialFolder.CommonApplicationData);
            }

            /// <summary>
            /// GUIDを取得します。
            /// </summary>
            /// <returns>
            /// SaaSwitch.iniの<c>[Common]</c>セクションから取得したGUIDです。
            /// </returns>
            public string GetGuidString()
            {
                return GetString(this.m_Path, SectionCommon, "GUID", string.Empty);
            }

            /// <summary>
            /// モードドメインの表記名を取得します。
            /// </summary>
            /// <returns>
            /// SaaSwitch.iniの<c>[Common]</c>セクションから取得したモードドメインの表記名です。
            /// </returns>
            public string GetName()
            {
                return GetString(this.m_Path, SectionCommon, "Name", string.Empty);
            }

            private static string GetString(string path, string section, string key, string defaultValue)
            {
                // A missing file returns the default without calling the API, so both getters
                // yield an empty string.
                if (!File.Exists(path))
                    return defaultValue;

                // GetPrivateProfileString writes at most Capacity characters including the
                // terminator, so longer values are cut to 2047 characters; when the key is absent
                // it copies defaultValue.
                var buffer = new StringBuilder(2048);
                Win32Native.GetPrivateProfileString(section, key, defaultValue, buffer, (uint)buffer.Capacity, path);
                return buffer.ToString();
            }

            /// <summary>
            /// SaaSwitch.iniを初期化します。
            /// </summary>
            public void Reset()
            {
                Tool.ActionWithAggregatedException(() =>
                {
                    FileInfo configInfo = new FileInfo(this.m_Path);
                    // プログラムやSaaSwitch.exe配布ツールがElevateされて動いているとは限らないので、
                    // このコードが走る時点で権限不足で削除できない可能性がある。
                    // マスターのメンテナンス時にマスター直下のSaaSwitch.iniを削除しようとしてここで権限エラーになることを確認済み。
                    // この場合、1台目のユーザーメンテだと1台目が256に取り残されるし、
                    // それに気づかないとDBが256→254→253となるバグが発生する。2台目がまだスキーマが変わってないのにSaaSへつなぐので。
                    // 見つけられたのは幸いだったが。
                    if (configInfo.Exists)
                    {
                        // Clearing the read-only flag first lets Delete remove a file marked
                        // read-only.
                        configInfo.Attributes &= ~FileAttributes.ReadOnly;
                        configInfo.Delete();
                    }
                });
            }

            /// <summary>
            /// GUIDで示されたディレクトリのSaaSwitch.iniに置き換えます。
            /// </summary>
            /// <param name="guidString">切り替え先SaaSwitch.iniのディレクトリ名称です。</param>
            public void IndicateTo(string guidString)
            {
                if (string.IsNullOrEmpty(guidString))
                    throw new ArgumentException("SaaSwitch.iniの切り替え先GUIDが指定されていません。");

                // The source is the ini in the GUID-named folder of the shared SaaSwitch
                // directory. File.Copy with overwrite replaces any ini already at this instance's
                // path and throws if the source does not exist.
                string sourcePath = Path.Combine(GetSaaSwitchDirectory(), guidString, ConfigName);
                Tool.ActionWithAggregatedException(() => File.Copy(sourcePath, this.m_Path, true));
            }

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 切替用ディレクトリへの相対パスを取得します。
        /// </summary>
        /// <value>切替用アプリケーション識別ID</value>
        public string SwitchAppId
        {
            // Checked as non-empty in the constructor and fixed for the life of the instance.
            get;
            private set;
        }
        /// <summary>
        /// 切替用接続設定の格納先フルパスを取得します。
        /// </summary>
        public string SwitchDirectoryPath
        {
            get
            {
                // Every profile lives under CommonApplicationData\TORMETO\<SwitchAppId>, shared
                // by all users on the machine.
                return Path.Combine(
                       Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                       "TORMETO",
                       this.SwitchAppId);
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 切替用アプリケーション識別<see cref="AppIdSwitchProfileIO"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <exception cref="ArgumentException">
        /// 渡された切替用アプリケーション識別IDが空、またはnullです。
        /// </exception>
        public AppIdSwitchProfileIO() : this(AppIdSwitcher.Instance.SwitchAppId)
        {
        }

        /// <summary>
        /// 切替用アプリケーション識別ID<see cref="AppIdSwitchProfileIO"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="switchAppId">切替用アプリケーション識別ID</param>
        /// <exception cref="ArgumentException">
        /// 渡された切替用アプリケーション識別IDが空、またはnullです。
        /// </exception>
        public AppIdSwitchProfileIO(string switchAppId)
        {
            // An empty id would make SwitchDirectoryPath the TORMETO folder itself, so Clear
            // would remove every application's data.
            if (string.IsNullOrEmpty(switchAppId))
                throw new ArgumentException("切替用アプリケーション識別IDを空にすることはできません。");

            this.SwitchAppId = switchAppId;
        }

        #endregion

        #region ノンパブリック メソッド


        /// <summary>
        /// Returns the root profile folder, creating it when absent. The new folder is passed to
        /// Tool.AllowToDirectorySecurity with the Users group and FullControl. Because of the
        /// Exists check, that setup runs only for a newly created folder, and an existing folder's
        /// security is left as it is.
        /// </summary>
        private string CreateSwitchDirectoryIfNeed()
        {
            var path = this.SwitchDirectoryPath;
            if (!Directory.Exists(path))
                Tool.ActionWithAggregatedException(() =>
                   {
                       Directory.CreateDirectory(path);
                       Tool.AllowToDirectorySecurity(path, "Users", FileSystemRights.FullControl);
                   });

            return path;
        }

        private string[] GetSwitchProfileDirectories()
        {
            string[] directories = null;
            // The pattern "*-*-*-*-*" keeps directory names with at least four hyphens, the shape
            // of a Guid formatted with "D" as Save names them, and ignores other folders. Listing
            // through CreateSwitchDirectoryIfNeed means Any and Load create the root folder rather
            // than fail when it is absent.
            Tool.ActionWithAggregatedException(() => directories = Directory.GetDirectories(this.CreateSwitchDirectoryIfNeed(), "*-*-*-*-*"));
            return directories;
        }

        #endregion


        #region パブリックメソッド

        /// <summary>
        /// 切替用ディレクトリを削除します。
        /// </summary>
        public void Clear()
        {
            // Returns when the folder was never created; otherwise the whole folder for this
            // application id, holding every profile, is passed to Tool.DeleteDirectory with true.
            if (!Directory.Exists(this.SwitchDirectoryPath))
                return;

            Tool.DeleteDirectory(this.SwitchDirectoryPath, true);
        }

        /// <summary>
        /// 切替用ディレクトリに切り替え用の設定値が含まれているかを取得します。
        /// </summary>
        /// <returns>切替用ディレクトリの保持情報有無</returns>
        public bool Any()
        {
            // True when at least one Guid-shaped profile directory exists. Contents are not read,
            // so a directory that Load would skip still counts.
            return this.GetSwitchProfileDirectories().Any();
        }

        /// <summary>
        /// 切替用の接続設定一覧を読み込みます
        /// </summary>
        /// <returns>切替用接続設定一覧</returns>
        public List<AppIdSwitchProfile> Load()
        {
            // A directory whose name is not a valid Guid, or whose files fail to read, throws
            // inside LoadProfile, becomes null here and is filtered out, so one broken profile
            // does not stop the others from loading. The order follows Directory.GetDirectories,
            // which does not guarantee sorting.
            return this.GetSwitchProfileDirectories()
                .Select(directory =>
                {
                    try
                    {
                        return this.LoadProfile(directory);
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                })
                .Where(entity => entity != null)
                .ToList();
        }

        /// <summary>
        /// 現在の切替用アプリケーション識別IDに紐付けられた切替用接続設定を取得します。
        /// </summary>
        /// <returns>切替用接続設定</returns>
        public AppIdSwitchProfile LoadCurrentProfile()
        {
            // Reads the directory named by AppIdSwitcher.Instance.Guid in "D" format. Unlike Load,
            // parse or read errors propagate to the caller.
            return this.LoadProfile(Path.Combine(this.CreateSwitchDirectoryIfNeed(), AppIdSwitcher.Instance.Guid.ToString("D")));
        }

        /// <summary>
        /// 切替用接続設定の値を読み込みます
        /// </summary>
        /// <param name="directory">読み込む切替用接続設定が格納されたディレクトリ</param>
        /// <returns>読み込んだ切替用接続設定</returns>
        private AppIdSwitchProfile LoadProfile(string directory)
        {
            // A fresh profile supplies the defaults: each Get call below is passed the profile's
            // current value as its fallback.
            AppIdSwitchProfile profile = new AppIdSwitchProfile();

            // The folder name is the profile identity, and Guid.Parse throws FormatException for a
            // name like "a-b-c-d-e" that matched the listing pattern but is not a Guid.
            profile.Guid = Guid.Parse(Path.GetFileName(directory));

            // CommonProfileの読み込み
            using (var commonSettings = new ProfileSettings(Path.Combine(directory, "CommonProfile.config")))
            {
                var entry = commonSettings.Sections["AppIdSwitch"];
                profile.Name = entry.Entries["ProfileName"].GetString(profile.Name);

                entry = commonSettings.Sections["ServerAccess"];
                profile.DatabaseServerType = (DatabaseServerType)entry.Entries["DatabaseServerType"].GetEnum(profile.DatabaseServerType);
            }

            // @SQL/TORMETO.Application.configの読み込み
            if (profile.DatabaseServerType == DatabaseServerType.SQLServer)
                using (var sqlServerSettings = new ProfileSettings(Path.Combine(directory, "@SQL", "TORMETO.Application.config")))
                {
                    // Only SQL Server profiles read this file, and the setter splits a stored
                    // "SRV\PCADB" back into server and instance.
                    var entry = sqlServerSettings.Sections["ServerAccess"];
                    profile.DatabaseInstanceName = entry.Entries["DatabaseInstance"].GetString(profile.DatabaseInstanceName);
                }

            // SaaSモードなのにユーザーメンテで作為を切っていない場合は親の状態を適用
            if (profile.DatabaseServerType == DatabaseServerType.SaaS)
            {
                // サーバー上に配備されてるのは共有⇔個別切替用ツールなので、↓この取得方法でいい。
                SaaSwitchFile saaSwitch = SaaSwitchFile.FromDirectory(directory);
                // The profile directory's own SaaSwitch.ini decides the mode: an empty or missing
                // GUID means shared, and any other value means separated.
                profile.SaaSwitchGuidString = saaSwitch.GetGuidString();
                // switchGuidが空は共有、それ以外は個別、と泣く泣く定義されている
                if (string.IsNullOrEmpty(profile.SaaSwitchGuidString))
                {
                    profile.SaaSwitchType = AppIdSwitchProfileSaaSwitchType.Shared;
                    // 空の時はSaaSwitch.exeは何もしないが、空が共有となるのは現状ここだけ。
                    // なので「ルートのSaaSwitch.iniが存在する」かどうかで「今は共有」という判定になる。
                    string rootDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TORMETO", "SaaS");
                    // For a shared profile, the GUID is then taken from
                    // CommonApplicationData\TORMETO\SaaS\SaaSwitch.ini when that file exists.
                    // Either way the type stays Shared and SaaSwitchName stays null.
                    if (File.Exists(Path.Combine(rootDir, "SaaSwitch.ini")))
                    {
                        // 実際には共有だったの。
                        profile.SaaSwitchGuidString = SaaSwitchFile.FromDirectory(rootDir).GetGuidString();
                    }
                }
                else
                {
                    // A separated profile takes its display name from the ini in the shared
                    // SaaSwitch folder named by that GUID, and the name is empty if that file is
                    // absent.
                    var saasInfo = SaaSwitchFile.FromGuidString(profile.SaaSwitchGuidString);
                    profile.SaaSwitchType = AppIdSwitchProfileSaaSwitchType.Separated;
                    // サーバーモード上はただのstringである
                    profile.SaaSwitchName = saasInfo.GetName();
                }
            }

            return profile;
        }

        /// <summary>
        /// 切替用接続設定を保存します。
        /// </summary>
        /// <param name="entity">保存する切替用接続設定</param>
        public void Save(AppIdSwitchProfile entity)
        {
            if (entity == null)
                // エラーメッセージなしのArgumentNullException
                throw new ArgumentNullException("entity");

            // Building this path creates the root folder first, so the folder exists even if the
            // Name check below throws. The profile directory is named by the Guid in "D" format,
            // which LoadProfile parses back and the listing pattern matches.
            var directory = Path.Combine(this.CreateSwitchDirectoryIfNeed(), entity.Guid.ToString("D"));

            if (string.IsNullOrEmpty(entity.Name))
                throw new InvalidOperationException("指定された切替用接続設定にNameが指定されていません。");

            // CommonProfile.config is written before the SQL and SaaS checks, so an entity that
            // then fails one of them leaves this file saved with its name and type.
            using (var commonSettings = new ProfileSettings(Path.Combine(directory, "CommonProfile.config")))
            {
                commonSettings.Sections["AppIdSwitch"].Entries["ProfileName"].SetString(entity.Name);
                commonSettings.Sections["ServerAccess"].Entries["DatabaseServerType"].SetEnum(entity.DatabaseServerType);
                commonSettings.Save();
            }

            if (entity.DatabaseServerType == DatabaseServerType.SQLServer)
            {
                // DatabaseInstanceName is empty only when SQLServerName is empty and no instance
                // is set.
                if (string.IsNullOrEmpty(entity.DatabaseInstanceName))
                    throw new InvalidOperationException("指定された切替用接続設定にDatabaseInstanceNameが指定されていません。");

                using (var sqlServerSettings = new ProfileSettings(Path.Combine(directory, "@SQL", "TORMETO.Application.config")))
                {
                    sqlServerSettings.Sections["ServerAccess"].Entries["DatabaseInstance"].SetString(entity.DatabaseInstanceName);
                    sqlServerSettings.Save();
                }
            }

            // Shared deletes the profile's SaaSwitch.ini, so LoadProfile reads the profile back as
            // shared.
            if (entity.DatabaseServerType == DatabaseServerType.SaaS)
            {
                // SQLServer側から切り替えているときは、今SaaSならある。古い情報を解除
                if (entity.SaaSwitchType == AppIdSwitchProfileSaaSwitchType.Shared)
                    (SaaSwitchFile.FromDirectory(directory)).Reset();

                // Separated overwrites the profile's ini with the one from the chosen GUID folder.
                // An empty SaaSwitchGuidString throws ArgumentException only after the config
                // files are written, and any other SaaSwitchType writes no ini.
                if (entity.SaaSwitchType == AppIdSwitchProfileSaaSwitchType.Separated)
                    (SaaSwitchFile.FromDirectory(directory)).IndicateTo(entity.SaaSwitchGuidString);
            }
        }

        /// <summary>
        /// 切替用接続設定を削除します。
        /// </summary>
        /// <param name="entity">削除する切替用接続設定</param>
        public void Delete(AppIdSwitchProfile entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            // Uses SwitchDirectoryPath without creating it, and returns silently when the profile
            // was never saved or is already gone.
            var directory = Path.Combine(this.SwitchDirectoryPath, entity.Guid.ToString("D"));
            if (!Directory.Exists(directory))
                return;

            Tool.DeleteDirectory(directory, true);
        }

        #endregion

    }
}
