using System;
using System.Collections.Generic;
using System.Linq;

namespace TORMETO.BaseFramework
{
	#region アプリケーションユーザー接続情報の取得

	/// <summary>
	/// アプリケーションユーザー接続情報を取得するビジネスインターフェイスクラス
	/// </summary>
	[Serializable]
	public class BIAppConfigurationResult : BusinessResult
	{
		/// <summary>
		/// 参照先のアプリケーションID
		/// </summary>
		public string AppId{ get; set; }

		/// <summary>
		/// 複数インスタンスで稼働させている場合の情報
		/// </summary>
        /// <remarks>
        /// SQLServerのインスタンス名の指定方法について
        /// 
        /// プロトコルの指定方法：プロトコル:サーバー名\インスタンス名
        /// ポート番号の指定方法：Data Source=サーバー名,ポート番号\インスタンス名
        /// </remarks>
		public string DatabaseInstance{ get; set; }
	}
	#endregion

	#region データベース認証方式の取得

	/// <summary>
	/// データベースで利用可能な認証方式を取得するビジネスインターフェイスクラス
	/// </summary>
	[Serializable]
	public class BIDatabaseCertificationsResult : BusinessResult
	{
		/// <summary>
		/// サーバーが見つからなかったかどうかを取得／設定する
		/// </summary>
		public bool ServerNotFound{ get; set; }

		/// <summary>
		/// 利用可能な認証方式を取得／設定する
		/// </summary>
		public AvailableDatabaseCertifications AvailableCertifications{ get; set; }

		/// <summary>
		/// Windows認証のみかどうかを取得／設定する（null：不明）
		/// </summary>
		public bool? IsIntegratedSecurityOnly{ get; set; }
	}
	#endregion

	#region データベース使用容量の取得

	/// <summary>
	/// データベースの使用容量を取得するビジネスインターフェイスクラス
	/// </summary>
	[Serializable]
	public class BIStorageUsageResult : BusinessResult
	{
		/// <summary>
		/// 契約種別を取得／設定する
		/// </summary>
		public string ContractType{ get; set; }

		/// <summary>
		/// 使用可能な最大容量を取得／設定する
		/// </summary>
		public long MaxSize{ get; set; }

		/// <summary>
		/// データベースごとの使用容量を取得／設定する
		/// </summary>
		public List<BECommonUserDataSize> UserDataSizes{ get; set; }

		/// <summary>
		/// 取得対象データベースの上限数を超えたかどうかを取得／設定する
		/// </summary>
		public bool LimitCountOver{ get; set; }

		/// <summary>
		/// 概算で計算したかどうかを取得／設定する
		/// </summary>
		public bool SimplifiedCalculation{ get; set; }

		/// <summary>
		/// 使用容量の合計を計算する
		/// </summary>
		/// <returns>使用容量の合計（使用容量が無い場合は0）</returns>
		public long CalculateTotalUsage()
		{
			// A null or empty list gives 0 rather than throwing.
			if ( this.UserDataSizes == null || this.UserDataSizes.Count <= 0 )
			{
				return 0L;
			}

			// Sizes are in KB according to BECommonUserDataSize. The sum is long with no overflow
			// check.
			return this.UserDataSizes.Sum( x => x.Size );
		}

		/// <summary>
		/// 使用率（％）を計算する
		/// </summary>
		/// <returns>使用率（％）</returns>
		public int CalculateUsageRate()
		{
			// The cast truncates, so a rate of 0.4567 gives 45. The -1 error value becomes -100.
			return (int)( this.CalculateUsageRateExact() * 100m );
		}

		/// <summary>
		/// 使用率を計算する
		/// </summary>
		/// <returns>使用率（計算できない場合は -1）</returns>
		public decimal CalculateUsageRateExact()
		{
			// Zero or negative MaxSize, or having no data, returns -1 so the caller can tell it
			// apart from 0% usage.
			if ( this.MaxSize <= 0L || this.UserDataSizes == null || this.UserDataSizes.Count <= 0 )
			{
				return decimal.MinusOne;
			}

			// The division is done in decimal to avoid integer truncation, so 512 used of 2048
			// gives 0.25.
			return (decimal)this.CalculateTotalUsage() / (decimal)this.MaxSize;
		}
	}
	#endregion

	#region システム状態情報の取得

	/// <summary>
    /// サーバー情報を取得するビジネスインターフェイスクラス
	/// </summary>
	/// <remarks>
	/// 接続に関する情報をクライアントに送信する<br/>
	/// 存在確認が必要なのは以下の３件<br/>
	/// 　　基本データ領域（サーバー名指定ならエラー終了）<br/>
	/// 　　通常データ領域（一括インストールならエラー終了）<br/>
	/// 　　アプリケーションシステム情報（一括ならエラー終了）<br/>
	/// もし、上記３件が見つからない場合は、その旨のステータスを返す<br/>
	/// 通常データ領域（サーバー名指定ならリトライオーバー情報：0に）<br/>
    ///
    /// SQLServerのインスタンス名の指定方法について
    /// 
    /// プロトコルの指定方法：プロトコル:サーバー名\インスタンス名
    /// ポート番号の指定方法：Data Source=サーバー名,ポート番号\インスタンス名
	/// </remarks>
	[Serializable]
	public class BISystemStatusResult : BusinessResult
	{
		#region パブリックプロパティ

		/// <summary>
		/// アプリケーションＩＤを取得／設定する
		/// </summary>
		public string AppId{ get; set; }

		/// <summary>
		/// システム領域を取得／設定する
		/// </summary>
		public bool SystemAreaFound{ get; set; }

		/// <summary>
		/// アプリケーションのシステム情報を取得／設定する
		/// </summary>
		public bool AppSystemInfoFound{ get; set; }

		/// <summary>
		/// アプリケーションのシステム情報を取得／設定する
		/// </summary>
		public BECommonPublicSystemInfo PublicSystemInfo{ get; set; }

		/// <summary>
		/// アプリケーションの管理者ユーザー（プロダクト標準認証）を取得／設定する
		/// </summary>
		public bool AppAdminOriginalFound{ get; set; }

		/// <summary>
		/// アプリケーションの管理者ユーザー（OS認証）を取得／設定する
		/// </summary>
		public bool AppAdminOSFound{ get; set; }

		/// <summary>
		/// プロダクトにアプリケーションユーザー（プロダクト標準認証）を取得／設定する
		/// </summary>
		public bool AppUserOriginalFound{ get; set; }

		/// <summary>
		/// コンピュータにアプリケーションユーザー（OS認証）を取得／設定する
		/// </summary>
		public bool AppUserOSFound{ get; set; }

		/// <summary>
		/// サーバーに存在するデータベース情報
		/// "SQL Server" のいずれか、または空文字が設定される
		/// </summary>
		public string DatabaseType { get; set; }

        /// <summary>
        /// SQLServerのインスタンス名
        /// </summary>
        /// <remarks>
        /// プロトコルの指定方法：プロトコル:サーバー名\インスタンス名
        /// ポート番号の指定方法：Data Source=サーバー名,ポート番号\インスタンス名
        /// </remarks>
		public string DatabaseInstance { get; set; }

		/// <summary>
		/// サーバーに存在するバージョン設定ファイル：プログラムを取得／設定する
		/// </summary>
		public string FileProgramVersion{ get; set; }

		/// <summary>
		/// サーバーに存在するバージョン設定ファイル：アプリケーション個別データを取得／設定する
		/// </summary>
		public string FileAreaDataVersion{ get; set; }

		/// <summary>
		/// サーバーに存在するバージョン設定ファイル：システム付加データを取得／設定する
		/// </summary>
		public string FileSystemDataVersion{ get; set; }

		/// <summary>
		/// サーバーに存在するバージョン設定ファイル：共有基本データを取得／設定する
		/// </summary>
		public string FileCommonDataVersion{ get; set; }

		/// <summary>
		/// データベースに共有基本データが記録しているバージョンを取得／設定する
		/// </summary>
		public string CommonDataVersion { get; set; }

		/// <summary>
		/// 最低データ領域のパスが必要であることを取得／設定する
		/// </summary>
		public string DefaultDataPath { get; set; }

		/// <summary>
		/// 取得したCollationを取得／設定する
		/// </summary>
		public DatabaseCollationType Collation { get; set; }
		#endregion

		#region パブリックメソッド

		/// <summary>
		/// 全て取得できた場合、ローカル上のバージョン設定ファイルとサーバーに格納されたバージョンが一致すればTrue
		/// </summary>
		/// <returns>一致しているならTrue（バージョン設定ファイルが無くても取得に失敗しているのでFalse）</returns>
		public bool MatchVersionSettings()
		{
			// 取得に失敗している場合にはFalse
			if ( String.IsNullOrEmpty( this.FileProgramVersion ) || string.IsNullOrEmpty( this.FileAreaDataVersion ) || String.IsNullOrEmpty( this.FileSystemDataVersion ) || string.IsNullOrEmpty( this.FileCommonDataVersion ) )
			{
				// Any missing server-side version counts as a mismatch.
				return false;
			}

			// バージョン設定ファイルが無い場合にはFalse
			if ( ! VersionSettings.Exists() )
			{
				return false;
			}

			// 現在のバージョン設定ファイルを取得して比較する
			VersionSettings BaseComparer = VersionSettings.FromFile();
			// All four versions must match the local settings file.
			return ( VersionSettings.Match( this.FileProgramVersion, BaseComparer.ProgramVersion )
			&& VersionSettings.Match( this.FileAreaDataVersion, BaseComparer.AreaDataVersion )
            && VersionSettings.Match( this.FileSystemDataVersion, BaseComparer.SystemDataVersion )
            && VersionSettings.Match( this.FileCommonDataVersion, BaseComparer.CommonDataVersion ) );
		}

		/// <summary>
		/// サーバーに配置されているプログラムのバージョン設定と
		/// システム情報に格納されたプログラムのバージョンを比較する
		/// </summary>
		/// <returns>等しい場合：0<br/>
		/// サーバーに配置されたプログラムのバージョンが低い場合：より小さい値<br/>
		/// サーバーに配置されたプログラムのバージョンが高い場合：より大きい値</returns>
		/// <remarks>少数を使用している場合に、少数以下の桁数は同じでなければならない
		/// 「1.2」と「1.1」、または「1.2.3」と「1.2」を比較することはできない</remarks>
		public int CompareProgramVersion()
		{
            // This throws TormetoBEException when the system info is missing or any file version
            // is empty, before PublicSystemInfo is read.
            this.ValidateVersionCondition();
            return VersionSettings.Compare( this.FileProgramVersion, this.PublicSystemInfo.AppProgramVersion );
        }

		/// <summary>
		/// サーバーに配置されているシステムデータのバージョンと
		/// システム情報に格納されたシステムデータのバージョンを比較する
		/// </summary>
		/// <returns>等しい場合：0<br/>
		/// サーバーに配置されたシステムデータのバージョンが低い場合：より小さい値<br/>
		/// サーバーに配置されたシステムデータのバージョンが高い場合：より大きい値</returns>
		/// <remarks>少数を使用している場合に、少数以下の桁数は同じでなければならない
		/// 「1.2」と「1.1」、または「1.2.3」と「1.2」を比較することはできない</remarks>
		public int CompareSystemDataVersion()
		{
            this.ValidateVersionCondition();
			return VersionSettings.Compare( this.FileSystemDataVersion, this.PublicSystemInfo.AppDataVersion );
		}

		/// <summary>
		/// サーバーに配置されているバージョン設定とデータベースを比較する
		/// </summary>
		/// <returns>等しい場合：0<br/>
		/// ファイルのバージョンが低い場合：より小さい値<br/>
		/// ファイルのバージョンが高い場合：より大きい値</returns>
		/// <remarks>少数を使用している場合に、少数以下の桁数は同じでなければならない
		/// 「1.2」と「1.1」、または「1.2.3」と「1.2」を比較することはできない</remarks>
		public int CompareCommonDataVersion()
		{
			// The database's own CommonDataVersion is preferred when both values are present, and
			// in that case no validation runs.
			string fileVersion = this.FileCommonDataVersion;
			string dbVersion = this.CommonDataVersion;

			if ( !string.IsNullOrEmpty( fileVersion ) && !string.IsNullOrEmpty( dbVersion ) )
			{
				return VersionSettings.Compare( fileVersion, dbVersion );
			}

			// FileCommonDataVersion、CommonDataVersion どちらか空の場合は、PublicSystemInfo から取得する。
			this.ValidateVersionCondition();
            // When either value is empty this falls back to PublicSystemInfo.
            // ValidateVersionCondition has already ensured that fileVersion is non-empty.
            dbVersion = this.PublicSystemInfo.CommonDataVersion;
			return VersionSettings.Compare( fileVersion, dbVersion );
		}

        /// <summary>
        /// バージョンを比較するための条件が整っているか検証する
        /// </summary>
        private void ValidateVersionCondition()
        {
            // AppSystemInfoFound is checked first, so a missing system info is reported before any
            // missing version.
            if ( ! this.AppSystemInfoFound )
            {
                throw new TormetoBEException( "システム情報が作成されていないため、データベースのバージョン情報を取得できませんでした。" );
            }

            if ( string.IsNullOrEmpty( this.FileProgramVersion ) ||
                string.IsNullOrEmpty( this.FileAreaDataVersion ) ||
                string.IsNullOrEmpty( this.FileSystemDataVersion ) ||
                string.IsNullOrEmpty( this.FileCommonDataVersion ) )
            {
                throw new TormetoBEException( "バージョン設定ファイルが存在していないため、サーバーのバージョン設定を取得できませんでした。" );
            }
        }

		/// <summary>
		/// サーバー情報を文字列化し返す
		/// 文字列はアクセスログに記録される
		/// </summary>
		/// <returns>サーバー情報の文字列情報</returns>
		public override string ToString()
		{
			// Only the found flags are included, and no versions, because this string goes to the
			// access log.
			return string.Format( "SystemArea={0} SystemInfo={1} AppAdminOriginal={2} AppAdminOS={3}",
				this.SystemAreaFound, this.AppSystemInfoFound, this.AppAdminOriginalFound, this.AppAdminOSFound );
		}
        #endregion
    }

	#endregion

    #region システムユーザーの存在確認

    /// <summary>
    /// システムユーザーの存在確認を行い
    /// 結果とエラー時の詳細を返すビジネスインターフェイスクラス
    /// </summary>
    [Serializable]
    public class BISystemUserExistResult : BusinessResult
    {
        /// <summary>
        /// システムユーザーの存在フラグを取得／設定する
        /// </summary>
        public bool SystemUserExist { get; set; }

        /// <summary>
        /// パスワードの有効フラグを取得／設定する
        /// </summary>
        public bool ValidPassword { get; set; }

        /// <summary>
        /// ユーザー IDを取得／設定する
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// アプリケーションユーザーレベルを取得／設定する
        /// </summary>
        public SystemUserLevel AppUserLevel { get; set; }

        /// <summary>
        /// 利用状態を取得／設定する
        /// </summary>
        public AccountUse AccountUse { get; set; }

        /// <summary>
        /// ユーザー名を取得／設定する
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ユーザー略称を取得／設定する
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BISystemUserExistResult()
        {
            // The defaults avoid null names when no user was found.
            this.AppUserLevel = SystemUserLevel.NotSetting;
            this.Name = string.Empty;
            this.ShortName = string.Empty;
        }
    }
    #endregion

    #region システムバージョン取得用インターフェイス

    /// <summary>
    /// システムバージョンの情報を持つビジネスリザルトクラス
    /// </summary>
    [Serializable]
    public class BISystemVersionResult : BusinessResult
    {
        #region パブリックプロパティ

        /// <summary>
        /// プログラムバージョンを取得／設定する
        /// </summary>
        public string ProgramVersion { get; set; }

        /// <summary>
        /// アプリケーションシステムデータバージョンを取得／設定する
        /// </summary>
        public string SystemDataVersion { get; set; }

        /// <summary>
        /// 共有基本データバージョンを取得／設定する
        /// </summary>
        public string CommonDataVersion { get; set; }
        #endregion
    }
    #endregion
}
