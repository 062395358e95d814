/*
 * Reads optional custom settings from a fixed-name file in the AppDomain base directory. Exists
 * checks once per process whether the file is present and caches the answer in a static field.
 * Each new instance reads the AppEnvironment and ServiceCertDialog sections into its properties,
 * and when the file is absent every property stays null.
 */
namespace TORMETO.BaseFramework
{
    using System;
    using System.IO;

    public class AppCustomSettings
    {
        /// <summary>
        /// 設定ファイル
        /// </summary>
        public const string ConfigFile = "TORMETO.Application.Custom.config";

        /// <summary>
        /// 設定ファイルの存在有無
        /// </summary>
        private static bool? s_SettingFound;

        /// <summary>
        /// 設定ファイルの存在確認を実施し、キャッシュした情報を返却します
        /// </summary>
        /// <returns>カスタム設定ファイルが存在すれば true を返却します。</returns>
        public static bool Exists()
        {
            // Only the first call touches the disk; a file created or deleted later is not seen by
            // Exists for the rest of the process.
            if (!s_SettingFound.HasValue)
            {
                s_SettingFound = File.Exists(ConfigFilePath);
            }
            return s_SettingFound.Value;
        }

        /// <summary>
        /// 設定ファイルのパスを取得します。
        /// </summary>
        /// <value>The config file path.</value>
        public static string ConfigFilePath
        {
            get
            {
                // Resolved against the AppDomain base directory, not the current working
                // directory.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigFile);
            }
        }

        /// <summary>
        /// ユーザファイル トップディレクトリ設定。
        /// </summary>
        public string BaseDataDirectory { get; private set; }

        /// <summary>
        /// ユーザ 登録キー
        /// </summary>
        public string BaseRegistryKey { get; private set; }

        /// <summary>
        /// サービス証明書管理ダイアログのアイコンファイル名を取得します。
        /// </summary>
        public string ServiceCertDialogIcon { get; private set; }

        /// <summary>
        /// サービス証明書管理ダイアログのダイアログタイトルを取得します。
        /// </summary>
        public string ServiceCertDialogTitle { get; private set; } 

        /// <summary>
        /// サービス証明書管理ダイアログのヘッダーテキストを取得します。
        /// </summary>
        public string ServiceCertDialogHeaderText { get; private set; } 

        /// <summary>
        /// サービス証明書管理ダイアログのガイドメッセージを取得します。
        /// </summary>
        public string ServiceCertDialogGuideMessage { get; private set; }

        /// <summary>
        /// サービスアプリケーションの終了を促すメッセージキャプションを取得します。
        /// </summary>
        public string ServiceMessageCaption { get; private set; }

        /// <summary>
        /// <see cref="AppCustomSettings" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public AppCustomSettings()
        {
            var filename = ConfigFilePath;
            // Checks the disk directly rather than the cached Exists answer, so the two can
            // disagree if the file changed after Exists was first called.
            if (!File.Exists(filename))
            {
                return;
            }

            // ProfileSettings is disposed once all entries are read.
            using (var settings = new ProfileSettings(filename))
            {
                // アプリケーション実行環境セクション
                var section = settings.Sections["AppEnvironment"];
                BaseDataDirectory = section.Entries["BaseDataDirectory"].GetString();
                BaseRegistryKey = section.Entries["BaseRegistryKey"].GetString();

                // サービス証明書管理ダイアログセクション
                section = settings.Sections["ServiceCertDialog"];
                ServiceCertDialogIcon = section.Entries["Icon"].GetString();
                ServiceCertDialogTitle = section.Entries["Title"].GetString();
                ServiceCertDialogHeaderText = section.Entries["HeaderText"].GetString();
                ServiceCertDialogGuideMessage = section.Entries["GuideMessage"].GetString();
                // ServiceMessageCaption is read from the ServiceCertDialog section too, under the
                // key MessageCaption.
                ServiceMessageCaption = section.Entries["MessageCaption"].GetString();
            }
        }
    }
}
