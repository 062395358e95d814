/*
 * Supplies database, logging and program settings to the ApplicationConfigReader base by reading
 * the application's appSettings. Each property reads named entries through GetAppSettingsValue and
 * falls back to a fixed default, null or an empty string when the entry is missing or empty. The
 * two password properties pass the stored text through Tool.DecodeByTripleDES. Values are read
 * again on each property access rather than kept.
 */
using System;
using System.Configuration;

namespace TORMETO.BaseFramework
{
    /// <summary>
    ///	PSユーティリティ等の共通フレームワーク用 - アプリケーション構成読み取り実装クラス
    /// </summary>
    /// <remarks>
    ///	<see cref="ApplicationContext"/>内で使用する"<see cref="ApplicationConfigReader"/> Implementation"を実現するクラスです。
    /// <note type="important">
    ///	サーバーアクセスが有効の場合にのみ使用されます。
    /// </note>
    /// </remarks>
    /// <seealso cref="ApplicationConfigReader"/>
    public class WebServiceConfigReader : ApplicationConfigReader
    {
        #region Internal Constructor
        /// <summary>
        ///	PCAREP内部のみで使用するインスタンス初期化コンストラクタ
        /// </summary>
        internal WebServiceConfigReader()
        {
            // Sets the base's ServerAccess flag to true; the constructor is internal, so instances
            // are created only inside this assembly.
            ServerAccess = true;
        }

        #endregion

        #region Private Methods

        #region GetAppSettingsValue

        private string GetAppSettingsValue(string section, string entry)
        {
            // The appSettings key is the entry name alone, so entry names must differ across all
            // the groups passed as section; an absent key yields null.
            return ConfigurationManager.AppSettings[entry];
        }

        #endregion

        #endregion

        #region Application Configuration

        #region [public]Server Access

        /// <summary>
        ///	データベースサーバー種別を取得します。
        /// </summary>
        /// <returns>サーバー種別</returns>
        public override DatabaseServerType DatabaseServerType
        {
            get
            {
                // SQLServer is used when the entry is missing or empty; otherwise Enum.Parse must
                // match a member name exactly (case-sensitive) or a number, and any other text
                // throws.
                DatabaseServerType result = DatabaseServerType.SQLServer;

                var strValue = this.GetAppSettingsValue("ServerAccess", "DatabaseServerType");

                if (!string.IsNullOrEmpty(strValue))
                {
                    result
                        = (DatabaseServerType)Enum.Parse(result.GetType(), strValue);
                }

                return result;
            }
        }

        /// <summary>
        ///	データベース インスタンス名を取得します。
        /// </summary>
        /// <returns>インスタンス名</returns>
        public override string DatabaseInstance
        {
            get
            {
                var result = ".";
                var strValue = this.GetAppSettingsValue("ServerAccess", "DatabaseInstance");

                if (!string.IsNullOrEmpty(strValue))
                {
                    result = strValue;
                }

                return result;
            }
        }

        /// <summary>
        ///	データベースの認証モードを取得します。
        /// </summary>
        /// <returns>認証モード</returns>
        public override DatabaseCertifyType DatabaseCertification
        {
            get
            {
                // OS is the default when DatabaseCertification is missing or empty; parsing
                // follows the same case-sensitive, throw-on-unknown rule as DatabaseServerType.
                DatabaseCertifyType result = DatabaseCertifyType.OS;

                var strValue = this.GetAppSettingsValue("ServerAccess", "DatabaseCertification");
                if (!string.IsNullOrEmpty(strValue))
                {
                    result
                        = (DatabaseCertifyType)System.Enum.Parse(result.GetType(), strValue);
                }

                return result;
            }
        }

        /// <summary>
        ///	データベースにアクセスするためのアカウントIDを取得します。
        /// </summary>
        /// <returns>アカウントID</returns>
        public override string DatabaseLogin
        {
            get
            {
                // An empty entry returns null rather than an empty string, so callers only need to
                // test for null.
                string result = null;
                var strValue = this.GetAppSettingsValue("ServerAccess", "DatabaseLogin");
                if (!string.IsNullOrEmpty(strValue))
                {
                    result = strValue;
                }

                return result;
            }
        }

        /// <summary>
        ///	データベースにアクセスするためのパスワードを取得します。
        /// </summary>
        /// <returns>パスワード</returns>
        public override string DatabasePassword
        {
            get
            {
                string result = null;
                var strValue = this.GetAppSettingsValue("ServerAccess", "DatabasePassword");
                if (!string.IsNullOrEmpty(strValue))
                {
                    result = strValue;
                }

                // Decoding runs only on a non-empty value, so a missing password stays null
                // instead of reaching Tool.DecodeByTripleDES; the configured text is therefore
                // expected in its encoded form.
                if (!string.IsNullOrEmpty(result))
                {
                    result = Tool.DecodeByTripleDES(result);
                }

                return result;
            }
        }
        /// <summary>
        ///	ビルトインDBアカウントID
        /// </summary>
        public override string BuiltInDatabaseLogin
        {
            get
            {
                string result = null;
                var strValue = GetAppSettingsValue("BuiltinDbLogin", "BuiltinLogin");
                // When "BuiltinLogin" is missing or empty, the alternate entry "BuildInLogin" is
                // tried; the first non-empty value is used.
                if (string.IsNullOrEmpty(strValue))
                {
                    strValue = this.GetAppSettingsValue("BuildInDbLogin", "BuildInLogin");
                }
                if (!string.IsNullOrEmpty(strValue))
                {
                    result = strValue;
                }
                return result;
            }
        }
        /// <summary>
        ///	ビルトインDBパスワード
        /// </summary>
        public override string BuiltInDatabasePassword
        {
            get
            {
                string result = null;
                var strValue = this.GetAppSettingsValue("BuiltinDbLogin", "BuiltinPassword");
                // Same two-name fallback as BuiltInDatabaseLogin, after which the chosen value is
                // decoded in the same way as DatabasePassword.
                if (string.IsNullOrEmpty(strValue))
                {
                    strValue = this.GetAppSettingsValue("BuildInDbLogin", "BuildInPassword");
                }
                if (!string.IsNullOrEmpty(strValue))
                {
                    result = strValue;
                }

                if (!string.IsNullOrEmpty(result))
                {
                    result = Tool.DecodeByTripleDES(result);
                }

                return result;
            }
        }

        #endregion

        #region [public]Access Log

        /// <summary>
        ///	SimpleLogのパスを取得します。
        /// </summary>
        /// <returns>例外ログ(Simple)のパスを返します。</returns>
        /// <remarks>
        ///	ログ非出力設定の場合は、String.Emptyを返します。
        /// </remarks>
        public override string LogSimplePath
        {
            get
            {
                var result = String.Empty;
                var strValue = this.GetAppSettingsValue("AccessLog", "SimpleLogEnabled");
                bool bValue;

                // A path is returned only when SimpleLogEnabled parses as true (Boolean.TryParse
                // accepts "true" in any letter case but not "1") and SimpleLogPath is non-empty;
                // any other case gives String.Empty, which means no log.
                if (!string.IsNullOrEmpty(strValue)
                    && Boolean.TryParse(strValue, out bValue))
                {
                    if (bValue)
                    {
                        strValue = this.GetAppSettingsValue("AccessLog", "SimpleLogPath");

                        if (!string.IsNullOrEmpty(strValue))
                        {
                            result = strValue;
                        }
                    }
                }
                return result;
            }
        }


        /// <summary>
        ///	詳細ログ用 - 設定ファイルから情報取得する
        /// </summary>
        /// <returns>詳細ログのパス情報を返す</returns>
        public override string LogDetailPath
        { 
            get
            {
                var result = String.Empty;
                var strValue = this.GetAppSettingsValue("AccessLog", "DetailLogEnabled");
                bool bValue;

                // Same enabled-flag check as LogSimplePath, using DetailLogEnabled and
                // DetailLogPath.
                if (!string.IsNullOrEmpty(strValue)
                    && Boolean.TryParse(strValue, out bValue))
                {
                    if (bValue)
                    {
                        strValue = this.GetAppSettingsValue("AccessLog", "DetailLogPath");

                        if (!string.IsNullOrEmpty(strValue))
                        {
                            result = strValue;
                        }
                    }
                }
                return result;

            }
        
        }

        /// <summary>
        ///	例外時のみログ出力のみを行うかを取得します。
        /// </summary>
        /// <returns>有効/無効を返します。</returns>
        public override bool ExceptionLogOnly
        {
            get
            {
                bool result = false;
                var strValue = this.GetAppSettingsValue("AccessLog", "ExceptionLogOnly");

                if (!string.IsNullOrEmpty(strValue))
                {
                    // TryParse writes false when it fails, so an unparsable value such as "yes"
                    // leaves the result false.
                    Boolean.TryParse(strValue, out result);
                }

                return result;
            }
        }

        /// <summary>
        ///	コールモニターを使用するかを取得します。
        /// </summary>
        /// <returns>有効/無効を返します。</returns>
		/// <remarks>
        ///	サーバー上では使用しません。
        /// </remarks>
        public override bool ServerCallMonitor
        {
            // Fixed false, whatever the configuration holds.
            get { return false; }
        }

        /// <summary>
        /// イベントログソース名を取得します。
        /// </summary>
        /// <returns>イベントログソース名。</returns>
        public override string EventLogSource
        {
            get
            {
                string result = null;
                var strValue = this.GetAppSettingsValue("AccessLog", "EventLogSource");

                if (!string.IsNullOrEmpty(strValue))
                {
                    result = strValue;
                }

                return result;
            }
        }
        #endregion

        #region [public]Program Environment
        /// <summary>
        /// BPコンテキストが格納されているアセンブリのファイル名を指定します。
        /// </summary>
        /// <returns>BPコンテキストのアセンブリのファイル名。</returns>
        public override string BPContextAssembly
        {
            get
            {
                string result = null;
                var strValue = this.GetAppSettingsValue("ProgramEnvironment", "BPContextAssembly");

                if (!string.IsNullOrEmpty(strValue))
                {
                    result = strValue;
                }

                return result;
            }
        }

        /// <summary>
        ///	現在動作しているアプリケーション本体のIDを取得します。
        /// </summary>
        /// <returns>アプリケーションのID</returns>
        public override string AppId
        {
            get
            {
                string result = null;
                // As with EventLogSource and BPContextAssembly, an absent or empty entry returns
                // null; this AppId is separate from the static BackupSettings.AppId.
                var strValue = this.GetAppSettingsValue("ProgramEnvironment", "AppId");

                if (!string.IsNullOrEmpty(strValue))
                {
                    result = strValue;
                }
                return result;
            }
        }

        #endregion

        #endregion
    }
}
