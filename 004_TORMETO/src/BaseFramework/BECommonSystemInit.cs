/*
 * Holds the parameters for registering system-management server information: default configuration
 * file names, a system info entity and a first application administrator. SetFromSystemInfo copies
 * settings from another system info entity into the held SystemInfo, field by field. Validate runs
 * ValidateAppCertify and ValidateAccountUse, and both pass automatically unless AdminDeclared
 * finds a first admin user with a non-empty user ID. Callers normally construct the entity, apply
 * system info and set the admin user, then call Validate, because the certification check compares
 * SystemInfo against FirstAdminUser.
 */
using System;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// システム管理サーバー情報の登録パラメータを表現するビジネスエンティティクラスです。
	/// </summary>
	[Serializable]
	public class BECommonSystemInit : IBusinessEntityBase
	{
		/// <summary>
		/// デフォルトのメニュー構成ファイル名です。
		/// </summary>
		public const string DefaultMenuConfigFile = "TORMETO.Menu.config";
		/// <summary>
		/// デフォルトのプログラムロック設定ファイル名です。
		/// </summary>
		public const string DefaultProgramLockConfigFile = "TORMETO.ProgramLock.config";
		/// <summary>
		/// デフォルトのプログラム権限設定ファイル名です。
		/// </summary>
		public const string DefaultProgramPermConfigFile = "TORMETO.ProgramPerm.config";
		/// <summary>
		/// デフォルトの出力デザイン設定ファイル名です。
		/// </summary>
        public const string DefaultOutputDesignCatalogFile = "TORMETO.OutputDesign.catalog.xml";
        /// <summary>
        /// デフォルトのビジネスルールのプラグイン設定ファイル名です。
        /// </summary>
        public const string DefaultBCPluginConfigFile = "TORMETO.BCPlugin.config";
        /// <summary>
        /// デフォルトの初期データ生成スクリプトカタログファイル名です。
        /// </summary>
        private const string DefaultAppInitialDataCatalogFile = "TORMETO.App.System.InitialData.scripts.xml";


        /// <summary>
        /// デフォルトのコンストラクタです。
        /// </summary>
        public BECommonSystemInit()
            : this( string.Empty )
        {
        }

        /// <summary>
        /// サーバー処理引数のパラメータを初期化します。
        /// </summary>
        /// <param name="appId">アプリケーションID</param>
		public BECommonSystemInit( string appId )
		{
            // デフォルト値を設定
            SystemInfo = new BECommonSystemInfo();
            // The parameterless constructor passes an empty string here, so the admin user is then
            // built for an empty application ID.
            FirstAdminUser = new BECommonSystemUser( appId );
            // ValidateAppCertify later compares this value with SystemInfo.AppCertify, so a
            // declared admin user fails validation unless the system info uses the same
            // certification type.
            FirstAdminUser.AppCertify = ApplicationCertifyType.Original;
            // Each file name starts from its default constant, and callers may overwrite any of
            // them after construction.
            MenuConfigFile = DefaultMenuConfigFile;
            ProgramLockConfigFile = DefaultProgramLockConfigFile;
            ProgramPermConfigFile = DefaultProgramPermConfigFile;
            OutputDesignCatalogFile = DefaultOutputDesignCatalogFile;
            BCPluginConfigFile = DefaultBCPluginConfigFile;
            AppInitialDataCatalogFile = DefaultAppInitialDataCatalogFile;
		}

		#region パブリックプロパティ

		/// <summary>
		/// 呼んでいるアプリケーション番号を取得／設定する
		/// </summary>
		public string CallerId{ get; set; }

		/// <summary>
		/// システム情報
		/// </summary>
		public BECommonSystemInfo SystemInfo{ get; set; }

		/// <summary>
		/// 最初のアプリケーション管理者
		/// </summary>
		public BECommonSystemUser FirstAdminUser{ get; set; }

		/// <summary>
		/// メニュー構成ファイル名
		/// </summary>
		public string MenuConfigFile{ get; set; }

        /// <summary>
        /// プログラム実行ロック設定ファイル名
        /// </summary>
        public string ProgramLockConfigFile{ get; set; }

        /// <summary>
        /// プログラム実行権限設定ファイル名
        /// </summary>
        public string ProgramPermConfigFile{ get; set; }

        /// <summary>
        /// 出力デザイン設定ファイル名
        /// </summary>
        public string OutputDesignCatalogFile{ get; set; }

        /// <summary>
        /// ビジネスルールのプラグイン設定ファイル名
        /// </summary>
        public string BCPluginConfigFile{ get; set; }

        /// <summary>
        /// 初期データスクリプトのカタログファイル名
        /// </summary>
        public string AppInitialDataCatalogFile{ get; set; }
		#endregion

        #region パブリックメソッド

        /// <summary>
        /// システム情報を適用してセットする
        /// </summary>
        /// <param name="beSystemInfo">システム情報エンティティ</param>
        public void SetFromSystemInfo( BECommonSystemInfo beSystemInfo )
        {
            // A null source leaves every current SystemInfo value unchanged instead of throwing.
            if ( beSystemInfo == null )
            {
                return;
            }

            // 公開システム情報
            this.SystemInfo.PasswordMinimumLength = beSystemInfo.PasswordMinimumLength;
            // AppCertify is copied here, so ValidateAppCertify compares against
            // the applied value.
            this.SystemInfo.AppCertify = beSystemInfo.AppCertify;
            // Values are written into the existing SystemInfo object rather than replacing the
            // reference, so SystemInfo must still be non-null here; the constructor sets it, but
            // the public setter can replace it.
            this.SystemInfo.PasswordAvailableDays = beSystemInfo.PasswordAvailableDays;
            this.SystemInfo.LockoutCount = beSystemInfo.LockoutCount;
            this.SystemInfo.PasswordComplexTypes = beSystemInfo.PasswordComplexTypes;
            this.SystemInfo.MailServiceUseStatus = beSystemInfo.MailServiceUseStatus;
            this.SystemInfo.LogOnStyle = beSystemInfo.LogOnStyle;
            this.SystemInfo.AppProgramVersionUpdateAuthority = beSystemInfo.AppProgramVersionUpdateAuthority;
            this.SystemInfo.StorageUsageScope = beSystemInfo.StorageUsageScope;
            this.SystemInfo.MultiFactorAuth = beSystemInfo.MultiFactorAuth;

            // 非公開システム情報
            this.SystemInfo.DataFolderPath = beSystemInfo.DataFolderPath;
            // The non-public settings are copied in the same way, with no filtering, so empty or
            // zero source values overwrite the target.
            this.SystemInfo.AreaOpLogLimit = beSystemInfo.AreaOpLogLimit;
            this.SystemInfo.OpLogNotice = beSystemInfo.OpLogNotice;
            this.SystemInfo.SystemAdminAuthority = beSystemInfo.SystemAdminAuthority;
            this.SystemInfo.AreaUserCreateLimit = beSystemInfo.AreaUserCreateLimit;
            this.SystemInfo.ClientUpdateManageStatus = beSystemInfo.ClientUpdateManageStatus;
            this.SystemInfo.CertCookieExpiry = beSystemInfo.CertCookieExpiry;
            this.SystemInfo.WebLogOnExpiry = beSystemInfo.WebLogOnExpiry;

            // 記録可能上限が指定されていない場合は、デフォルトを保持するために設定しないでおく。
            if ( 0 < beSystemInfo.SystemOpLogLimit )
            {
                // Only a positive limit is copied. For example, a source value of 5000 replaces
                // the current limit, while 0 or -1 leaves whatever the target already holds.
                this.SystemInfo.SystemOpLogLimit = beSystemInfo.SystemOpLogLimit;
            }

            // These two settings are copied unconditionally, after the limit check.
            this.SystemInfo.DbCertify = beSystemInfo.DbCertify;
            this.SystemInfo.SystemOperation = beSystemInfo.SystemOperation;
        }

        /// <summary>
        /// エンティティクラスの評価結果に関するメッセージを取得する
        /// </summary>
        /// <returns>メッセージ</returns>
        public string GetInvalidMessage()
        {
            // This is always empty; Validate reports its outcome only through its boolean result,
            // so callers get no message text.
            return string.Empty;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 評価結果
        /// </summary>
        private bool m_Valid = true;

        /// <summary>
        /// FirstAdminUserの情報があるかどうか
        /// </summary>
        public bool AdminDeclared
        {
            // Both validation checks use this as their gate, so its result decides whether the
            // admin user is checked at all.
            get
            {
                // A null admin user counts as not declared, and no exception is thrown.
                if ( this.FirstAdminUser == null )
                {
                    return false;
                }

                // An admin user object without a user ID (null or empty) is also treated as not
                // declared.
                if ( string.IsNullOrEmpty( this.FirstAdminUser.UserId ) )
                {
                    return false;
                }

                return true;
            }
        }
        #endregion

        #region 評価メソッド

        /// <summary>
        /// アプリケーション認証方式妥当性を評価する
        /// </summary>
        /// <returns>BECommonSystemInfo.AppCertifyとFirstAdminUser.AppCertifyが一致する場合：TRUE<br/>
        /// 一致しない場合：FALSE</returns>
        public bool ValidateAppCertify()
        {
            // With no declared admin there is nothing to compare, so the check passes.
            if ( ! this.AdminDeclared )
            {
                return true;
            }

            // Passes only when both certification values are equal, for example Original on both
            // sides.
            return this.SystemInfo.AppCertify == this.FirstAdminUser.AppCertify;
        }

        /// <summary>
        /// ユーザー利用状態の妥当性を評価する
        /// </summary>
        /// <returns>FirstAdminUser.AccountUseがValidの場合：TRUE<br/>
        /// それ以外の場合：FALSE</returns>
        public bool ValidateAccountUse()
        {
            // Same gate as ValidateAppCertify: an undeclared admin user passes.
            if ( ! this.AdminDeclared )
            {
                return true;
            }

            // Only AccountUse.Valid passes; any other usage state fails.
            return this.FirstAdminUser.AccountUse == AccountUse.Valid;
        }
        #endregion

        #region IBusinessEntityBase実装

        /// <summary>
        /// 妥当性を評価する
        /// </summary>
        /// <returns>ValidateAppCertify()、ValidateAccountUse()がいずれもTRUEの場合：TRUE</returns>
        public bool Validate()
        {
            // The flag is reset on every call so an earlier failure does not carry over into this
            // result.
            this.m_Valid = true;
            // Both checks always run, even after the first one has failed, and either one alone
            // can make the result false.
            if ( ! this.ValidateAppCertify() )
            {
                this.m_Valid = false;
            }

            if ( ! this.ValidateAccountUse() )
            {
                this.m_Valid = false;
            }

            // True only when both checks passed in this call.
            return this.m_Valid;
        }
        #endregion
    }
}
