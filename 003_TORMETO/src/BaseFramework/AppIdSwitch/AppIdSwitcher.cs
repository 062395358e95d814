/*
 * Holds one process-wide choice of whether application data paths are redirected to a switch
 * profile, and computes those paths. Setup or SetupFromConfigFile fills the static instance once.
 * SetupFromConfigFile reads the two IDs from the application config, picks the profile GUID stored
 * in the per-user switch file (rewriting it when it is not usable) and builds the instance from
 * them. GetAppIdPath and GetUserAppDataPath then turn an application ID into a path segment,
 * substituting the switch ID plus GUID for the configured ID only. Switch just rewrites the stored
 * GUID for a later setup; the running instance keeps its values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace TORMETO.BaseFramework.AppIdSwitch
{
    /// <summary>
    /// アプリケーション識別IDの切替に関する情報を管理します。
    /// </summary>
    public class AppIdSwitcher
    {
        #region Class-Owned Constants, Fields, Properties, and Constructors

        /// <summary>
        ///  アプリケーション識別IDの切替を実装するファイルの名前を取得します。
        /// </summary>
        private const string SwitchConfigFileName = "TORMETO.Switch.config";

        /// <summary>
        ///  <see cref="AppIdSwitcher" />クラスの既定のインスタンスを格納します。
        /// </summary>
        private static AppIdSwitcher s_Instance;

        /// <summary>
        /// <see cref="AppIdSwitcher" />クラスの既定のインスタンスを取得します。
        /// </summary>
        /// <returns>
        /// <see cref="AppIdSwitcher" />クラスの既定のインスタンス
        /// </returns>
        public static AppIdSwitcher Instance
        {
            // Reading Instance before any setup creates a non-switching instance and stores it, so
            // a later Setup or SetupFromConfigFile throws InvalidOperationException; setup has to
            // run first.
            get { return s_Instance ?? (s_Instance = new AppIdSwitcher()); }
        }

        /// <summary>
        /// アプリケーション識別IDの切替に関する情報が初期化済みかどうかを表す値を取得します。
        /// </summary>
        /// <returns>
        /// 初期化済みであればtrue、初期化前であればfalse
        /// </returns>
        public static bool IsInitialized
        {
            // True as soon as any instance is stored, including the default one created by reading
            // Instance, so it does not tell whether switching is on.
            get { return (s_Instance != null); }
        }

        /// <summary>
        /// アプリケーション識別IDを取得します。
        /// </summary>
        /// <returns>
        /// アプリケーション識別ID
        /// </returns>
        public string AppId { get; }

        /// <summary>
        /// 切替用のアプリケーション識別IDを取得します。
        /// </summary>
        /// <returns>
        /// 切替用のアプリケーション識別ID
        /// </returns>
        public string SwitchAppId { get; }

        /// <summary>
        /// 現在選択している切替先のプロファイルのGUIDを取得します。
        /// </summary>
        /// <returns>
        /// 現在選択している切替先のプロファイルのGUID
        /// </returns>
        public Guid Guid { get; }

        /// <summary>
        /// 切替用のアプリケーション識別IDが設定されているかどうかを取得します。
        /// </summary>
        /// <returns>
        /// 切替用のアプリケーション識別IDが設定されていればtrue、設定されていなければfalse
        /// </returns>
        public bool SwitchEnabled
        {
            // Depends on SwitchAppId alone; the only constructor that sets it also rejects an
            // empty AppId and an empty Guid.
            get { return (!string.IsNullOrEmpty(this.SwitchAppId)); }
        }

        /// <summary>
        /// Non-switching state: with SwitchAppId null, SwitchEnabled is false and GetAppIdPath
        /// returns its argument unchanged.
        /// </summary>
        internal AppIdSwitcher()
        {
            this.AppId = null;
            this.SwitchAppId = null;
            this.Guid = Guid.Empty;
        }

        /// <summary>
        /// Every value is required: a null or empty ID or Guid.Empty throws ArgumentException
        /// before any property is assigned.
        /// </summary>
        internal AppIdSwitcher(string appId, string switchAppId, Guid guid)
        {
            if (string.IsNullOrEmpty(appId))
            {
                throw new ArgumentException("空のアプリケーション識別IDは無効です。");
            }

            if (string.IsNullOrEmpty(switchAppId))
            {
                throw new ArgumentException("空の切替用アプリケーション識別IDは無効です。");
            }

            if (guid == Guid.Empty)
            {
                throw new ArgumentException("空のGUIDは無効です。");
            }

            this.AppId = appId;
            this.SwitchAppId = switchAppId;
            this.Guid = guid;
        }

        /// <summary>
        /// アプリケーション識別IDの切替に関する情報を初期化します。
        /// 初期化済みの場合は例外をスローします。
        /// </summary>
        /// <param name="appId">アプリケーション識別ID</param>
        /// <param name="switchAppId">切替用のアプリケーション識別ID</param>
        /// <param name="guid">切替先のプロファイルのGUID</param>
        public static void Setup(string appId, string switchAppId, Guid guid)
        {
            // Only one setup per process: once an instance is stored, by either setup method or by
            // reading Instance, this throws.
            if (s_Instance != null)
            {
                throw new InvalidOperationException("初期化済みの接続先を切り替えることはできません。");
            }

            s_Instance = new AppIdSwitcher(appId, switchAppId, guid);
        }

        /// <summary>
        /// アプリケーション環境設定ファイルに記録した情報をもとに、アプリケーション識別IDの切替に関する情報を初期化し、初期化時の接続先を選択します。
        /// 初期化済みの場合は例外をスローします。
        /// </summary>
        /// <remarks>
        /// <para>
        /// アプリケーション環境設定ファイルにアプリケーション識別IDの切替に関する情報が記録されていない場合、<paramref name="switchRequired" />が<see langword="false" />であればアプリケーション識別IDの切替を行わない状態で初期化され、<see langword="true" />であれば例外をスローします。
        /// </para>
        /// <para>切替先の候補となるプロファイルが存在しない場合は、新しいGUIDを切替先として記録します。</para>
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// <paramref name="switchRequired" />が<see langword="true" />の場合に、アプリケーション環境設定ファイルに切替に必要な情報が設定されていないとき
        /// </exception>
        /// <param name="switchRequired">アプリケーション識別IDの切替を強制するかどうかを表す値</param>
        public static void SetupFromConfigFile(bool switchRequired)
        {
            // Same one-time guard as Setup; when it throws, the config file is not read.
            if (s_Instance != null)
            {
                throw new InvalidOperationException("初期化済みの接続先を切り替えることはできません。");
            }

            string appId;
            string switchAppId;

            // The reader is disposed right after the two IDs are copied out; the rest of the
            // method uses only the copies.
            using (ApplicationConfigReader appConfigReader = ApplicationConfigReader.FromClient())
            {
                appId = appConfigReader.AppId;
                switchAppId = appConfigReader.SwitchAppId;
            }

            // Both IDs must be non-empty to switch; if either is null or empty, the outcome
            // depends only on switchRequired.
            if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(switchAppId))
            {
                if (switchRequired)
                {
                    throw new InvalidOperationException("アプリケーション環境設定ファイルに、接続先の切替に必要な情報が設定されていません。");
                }

                // Falls back to the non-switching instance without loading profiles or touching
                // the switch file.
                s_Instance = new AppIdSwitcher();
                return;
            }

            // Profiles are looked up under switchAppId, while the switch file below lives under
            // appId.
            AppIdSwitchProfileIO appIdSwitchProfileIO = new AppIdSwitchProfileIO(switchAppId);
            List<AppIdSwitchProfile> prfilelist = appIdSwitchProfileIO.Load();

            Guid guid;
            // The per-user switch file keeps the selection in section AppIdSwitch, entry GUID.
            using (ProfileSettings switchSettings = new ProfileSettings(GetSwitchConfigFilePath(appId)))
            {
                ProfileSection switchConfigSection = switchSettings.Sections["AppIdSwitch"];

                // The stored GUID is kept only if it parses, is not empty and names a profile in
                // the loaded list; otherwise the first profile's GUID, or a new one when the list
                // is empty, is written back in D format (hyphenated, no braces) and saved. With an
                // empty list no stored GUID can pass the check, so each call writes a new one.
                if (!(Guid.TryParse(switchConfigSection.Entries["GUID"].GetString(), out guid)
                    && (guid != Guid.Empty)
                    && prfilelist.Exists(target => (target.Guid == guid))))
                {
                    // 指定したGUIDが存在しない場合は先頭のデータを切替先としてセット
                    guid = prfilelist.FirstOrDefault()?.Guid ?? Guid.NewGuid();
                    switchConfigSection.Entries["GUID"].SetString(guid.ToString("D"));
                    switchSettings.Save();
                }
            }

            // The instance is stored only after the switch file has been saved, so an exception
            // while reading or saving leaves the class uninitialized and setup can be tried again.
            s_Instance = new AppIdSwitcher(appId, switchAppId, guid);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// アプリケーション識別IDの切替に関する情報を変更します。
        /// </summary>
        /// <remarks>
        /// <para>
        /// 変更したアプリケーション識別IDの切替に関する情報は、<see cref="SetupFromConfigFile" />メソッドがメンバの初期化に使用します。
        /// そのため、アプリケーション環境設定ファイルに変更内容が記録された後でないと、変更した内容は参照されません。
        /// </para>
        /// </remarks>
        /// <param name="appId">アプリケーション識別ID</param>
        /// <param name="switchProfile">切替先のプロファイル</param>
        public static void Switch(string appId, AppIdSwitchProfile switchProfile)
        {
            // Writes the GUID for appId without checking it against the profile list; an unknown
            // GUID is replaced at the next SetupFromConfigFile. Since the instance cannot be set
            // twice, the change only shows in a later process.
            using (ProfileSettings switchSettings = new ProfileSettings(GetSwitchConfigFilePath(appId)))
            {
                switchSettings.Sections["AppIdSwitch"].Entries["GUID"].SetString(switchProfile.Guid.ToString("D"));
                switchSettings.Save();
            }
        }
        #endregion

        #region Non-Public Methods

        /// <summary>
        /// 指定したアプリケーション識別IDの切替設定情報ファイルのパスを取得します。
        /// </summary>
        /// <returns>
        /// 指定したアプリケーション識別IDの切替設定情報ファイルのパス
        /// </returns>
        /// <param name="appId">アプリケーション識別ID</param>
        public static string GetSwitchConfigFilePath(string appId)
        {
            // Uses the raw appId, never the switched segment, so the switch file itself is not
            // redirected. Example: appId "A" gives
            // <ApplicationData>\TORMETO\A\TORMETO.Switch.config.
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "TORMETO",
                appId,
                SwitchConfigFileName);
        }

        /// <summary>
        /// 現在選択している実行環境プロファイルの各ユーザー固有のアプリケーションデータディレクトリのパスを取得します。
        /// </summary>
        /// <returns>
        /// 現在選択している実行環境プロファイルの各ユーザー固有のアプリケーションデータディレクトリのパス
        /// </returns>
        /// <param name="appId">アプリケーション識別ID</param>
        /// <param name="spFolder">アプリケーションデータディレクトリのパスを取得する際に使用するユーザーアカウント</param>
        public string GetUserAppDataPath(string appId, Environment.SpecialFolder spFolder)
        {
            // The base folder comes from spFolder, so the same rule serves roaming, local or
            // common data; only the last segment depends on switching.
            return Path.Combine(Environment.GetFolderPath(spFolder), "TORMETO", GetAppIdPath(appId));
        }

        /// <summary>
        /// 現在選択している実行環境プロファイルのアプリケーション識別IDのパス文字列を取得します。
        /// </summary>
        /// <returns>
        /// 現在選択している実行環境プロファイルのアプリケーション識別IDのパス文字列
        /// </returns>
        /// <remarks>
        /// このメソッドの呼出し結果は正規化パス文字列のセグメントとして使用します。
        /// </remarks>
        /// <param name="appId">アプリケーション識別ID</param>
        public string GetAppIdPath(string appId)
        {
            // Redirects only the ID the instance was set up with, compared ordinally and
            // case-sensitively. Example: AppId "A", SwitchAppId "S", GUID g: "A" gives "S\g" with
            // g in D format, "B" gives "B"; with switching off every input comes back unchanged.
            return ((SwitchEnabled
                && (appId == this.AppId))
                ? Path.Combine(this.SwitchAppId, this.Guid.ToString("D"))
                : appId);
        }
        #endregion
    }
}
