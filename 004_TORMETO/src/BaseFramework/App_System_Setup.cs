using System;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// 接続情報エンティティです。
	/// </summary>
	[Serializable]
	public class BECommonDbConnection : BusinessEntityBase, IBusinessEntityBase
	{
		#region パブリックプロパティ

        /// <summary>
        /// SQL Serverのサーバー名を取得／設定します。
        /// </summary>
        public string ServerName{ get; set; }

        /// <summary>
        /// データベースへの認証方法を取得／設定します。
        /// </summary>
        public SetupCertificationMode CertificationMode { get; set; }

        /// <summary>
        /// ユーザーIDを取得／設定（ログオン名）します。
        /// </summary>
        public string LoginName{ get; set; }

        /// <summary>
        /// パスワードを取得／設定します。
        /// </summary>
        public string Password{ get; set; }

        /// <summary>
        /// システム管理ログオンの種別を取得／設定します。
        /// </summary>
        public DatabaseCertifyType DbCertify{ get; set; }

        /// <summary>
        /// システム管理ログオンのパスワードを変更ポリシーチェックを無効にするかどうかを、取得／設定します。
        /// </summary>
        public bool IgnorePasswordPolicy { get; set; }
		#endregion

		#region コンストラクタ

        /// <summary>
        /// BECommonDbConnection のデフォルトパラメータを初期化します。
        /// </summary>
        public BECommonDbConnection()
        {
            // These defaults assume OS integrated authentication with empty credentials.
            this.CertificationMode = SetupCertificationMode.Windows;
            this.LoginName = string.Empty;
            this.Password = string.Empty;
            this.DbCertify = DatabaseCertifyType.OS;
        }
		#endregion

        #region IBusinessEntityBase の実装

        /// <summary>
        /// エンティティの評価結果に関するメッセージを取得する
        /// </summary>
        /// <returns>メッセージ</returns>
        public virtual string GetInvalidMessage()
        {
            return string.Empty;
        }

        /// <summary>
        /// エンティティの妥当性を評価する
        /// </summary>
        /// <returns>妥当性を満たした場合は true を返す</returns>
        public virtual bool Validate()
        {
            return true;
        }
        #endregion
    }

    /// <summary>
    /// セットアップ情報エンティティです。
    /// </summary>
    [Serializable]
    public class BECommonSystemSetup : BECommonDbConnection, IBusinessEntityBase
    {
        /// <summary>
        /// デフォルトのテーブル作成スクリプトカタログファイル名
        /// </summary>
        private const string DefaultTableCatalogFile = "TORMETO.Common.System.Table.scripts.xml";
        /// <summary>
        /// デフォルトの初期データ生成スクリプトカタログファイル名
        /// </summary>
        private const string DefaultInitialDataCatalogFile = "TORMETO.Common.System.InitialData.scripts.xml";

        /// <summary>
		/// セットアップ情報エンティティのコンストラクタです。
		/// </summary>
        public BECommonSystemSetup()
        {
            // The database entity is created up front so that callers can set members on Database
            // without a null check.
            this.Database = new BEDatabase();
            this.TableCatalogFile = DefaultTableCatalogFile;
            this.InitialDataCatalogFile = DefaultInitialDataCatalogFile;
        }

        #region パブリックプロパティ

        /// <summary>
        /// データベース情報を取得／設定します。
        /// </summary>
        public BEDatabase Database { get; set; }

        /// <summary>
        /// Schemaファイルを取得／設定します。
        /// </summary>
        public string TableCatalogFile { get; set; }

        /// <summary>
        /// InitialDataファイルを取得／設定します。
        /// </summary>
        public string InitialDataCatalogFile { get; set; }

        /// <summary>
        /// ユニットIDを取得／設定します。
        /// </summary>
        public string UnitId{ get; set; }

        /// <summary>
        /// プログラムIDを取得／設定します。
        /// </summary>
        public string ProgramId{ get; set; }

        /// <summary>
        /// プログラム名を取得／設定します。
        /// </summary>
        public string ProgramName{ get; set; }

        /// <summary>
        /// クライアントパソコン名を取得／設定します。
        /// </summary>
        public string ComputerName{ get; set; }
		#endregion

        #region IBusinessEntityBase の実装

        /// <summary>
        /// エンティティの評価結果に関するメッセージを取得する
        /// </summary>
        /// <returns>メッセージ</returns>
        public override string GetInvalidMessage()
        {
            return string.Empty;
        }

        /// <summary>
        /// エンティティの妥当性を評価する
        /// </summary>
        /// <returns>妥当性を満たした場合は true を返す</returns>
        public override bool Validate()
        {
            return true;
        }
        #endregion
    }
}
