/*
 * Describes a search for the database disk usage of an application: unit ID, optional data type
 * and database name pattern, cross-application summing and database count limits.
 * CreateUserDataSizeCondition builds an instance from the common profile of an application.
 * Validate requires a unit ID, and server logic then uses IsTargetDataType and IsMatchDatabaseName
 * to filter each database. The name filter compiles its Regex lazily on first use and keeps it in
 * a field.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// アプリケーションのデータベース使用容量を検索条件を表現するビジネスエンティティクラスです。
	/// </summary>
	[Serializable]
	public class BECommonUserDataSizeCondition : BusinessEntityBase, IBusinessEntityBase
	{
        #region プロファイル名定義

        /// <summary>
        /// プロファイル定義名の定義
        /// </summary>
        private static class ProfileNames
        {
            /// <summary>
            /// 共通アプリケーション管理者アプリケーションセクション名
            /// </summary>
            public const string CommonSection = "ApplicationManager";
        }
        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// アプリケーション構成IDを取得／設定する
        /// </summary>
        [ToStringParameter]
        public string UnitId{ get; set; }

        /// <summary>
        /// 使用容量取得の対象データを区分を取得／設定する
        ///  null: 指定しない
        ///  Default: データ領域
        /// </summary>
        [ToStringParameter]
        public UserDataType? DataType{ get; set; }

        /// <summary>
        /// データベース名称のパターンを取得／設定する
        /// </summary>
        [ToStringParameter]
        public string DatabaseNamePattern{ get; set; }

        /// <summary>
        /// 他アプリケーションの使用状況を合算して計上するフラグを取得／設定する
        /// </summary>
        [ToStringParameter]
        public bool OtherAppcationsSummary{ get; set; }

        /// <summary>
        /// 取得対象データベースの上限数を取得／設定する
        /// </summary>
        public int LimitDatabaseCount{ get; set; }

        /// <summary>
        /// なんデータベース毎に取得処理を行うかを取得／設定する
        /// </summary>
        public int BatchDatabaseCount{ get; set; }

        /// <summary>
        /// デフォルトのファイルサイズで概算、重い計算をしないかを取得／設定する
        /// </summary>
        public bool SimplifiedCalculation{ get; set; }

        /// <summary>
        /// 評価結果に関するメッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// データベース名称の対象パターンの条件
        /// </summary>
        private Regex m_DatabaseNameRegex;
        #endregion

		#region パブリック静的メソッド

		/// <summary>
		/// 最低限のデフォルト値を持っているインスタンスを生成する
		/// </summary>
		/// <param name="appId">アプリケーションID</param>
		/// <returns>BECommonUserDataSizeConditionインスタンス（プロパティにはApplicationManagerの情報からとってくる値が設定された状態）</returns>
        public static BECommonUserDataSizeCondition CreateUserDataSizeCondition( string appId )
        {
            // These serve as the fallback arguments to GetInt for the two ApplicationManager
            // profile entries.
            var limitDatabaseCount = 0;
            var batchDatabaseCount = 20;
            // The profile is disposed before the entity is built, so only the two integers outlive
            // this block.
            using ( var profile = ProfileSettings.CreateCommonProfile( appId ) )
            {
                limitDatabaseCount = profile.Sections[ProfileNames.CommonSection].Entries["StorageDbCountLimit"].GetInt( limitDatabaseCount );
                batchDatabaseCount = profile.Sections[ProfileNames.CommonSection].Entries["StorageDbCountOnce"].GetInt( batchDatabaseCount );
            }

            // Only these three properties are set. UnitId stays null, so Validate fails until a
            // caller assigns it, and DataType and DatabaseNamePattern stay null, which lets every
            // data type and name through.
            return new BECommonUserDataSizeCondition()
            {
                OtherAppcationsSummary = true,
                LimitDatabaseCount = limitDatabaseCount,
                BatchDatabaseCount = batchDatabaseCount
            };
        }
        #endregion

        #region IBusinessEntityBase の実装

        /// <summary>
        /// エンティティの評価結果に関するメッセージを取得する
        /// </summary>
        /// <returns>メッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns the text stored by the most recent failing Validate; it is empty if Validate
            // has never failed.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// エンティティの妥当性を評価する
        /// </summary>
        /// <returns>妥当性を満たした場合は true を返す</returns>
        public bool Validate()
        {
            var sb = new StringBuilder();

            // When EntityValidator.IsSafeEmpty rejects UnitId, one message line is appended.
            if ( ! EntityValidator.IsSafeEmpty( this.UnitId ) )
            {
                sb.AppendLine( "アプリケーション構成IDに null または 空文字列を設定することはできません。" );
            }

            // Any appended line makes the entity invalid, and the collected lines, one per
            // problem, become the message returned by GetInvalidMessage.
            if ( 0 < sb.Length )
            {
                this.m_InvalidMessage = sb.ToString();
                return false;
            }

            return true;
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 評価対象プロパティが、指定した区分値であるか判定
        /// （サーバー処理のビジネスロジックで使用します）
        /// </summary>
        /// <param name="dataTypes">アプリケーションが保持しているデータ領域</param>
        /// <returns>データベースが条件を満たしている場合：TRUE</returns>
        public bool IsTargetDataType( params UserDataType[] dataTypes )
        {
            // A null DataType means no filter, so this returns true even for an empty argument
            // list.
            if ( ! this.DataType.HasValue )
            {
                return true;
            }

            // True when any argument equals the set type. For example, DataType Default with
            // arguments (Default, other) gives true, and an empty argument list gives false.
            return dataTypes.Any( x => x == this.DataType.Value );
        }

        /// <summary>
        /// データベース名称が、指定したパターンに一致するか判定
        /// （サーバー処理のビジネスロジックで使用します）
        /// </summary>
        /// <param name="databaseName">データベース名称</param>
        /// <returns>データベースが条件を満たしている場合：TRUE</returns>
        public bool IsMatchDatabaseName( string databaseName )
        {
            // A null or empty pattern matches every database name.
            if ( string.IsNullOrEmpty( this.DatabaseNamePattern ) )
            {
                return true;
            }

            // The Regex is built on the first call and reused, so the pattern in effect at that
            // call is the one applied to all later calls on this instance.
            if ( this.m_DatabaseNameRegex == null )
            {
                this.m_DatabaseNameRegex = new Regex( this.DatabaseNamePattern );
            }

            // The match is unanchored unless the pattern anchors it; for example, pattern "DB"
            // matches "MyDB01". A null name makes Regex.IsMatch throw ArgumentNullException.
            return this.m_DatabaseNameRegex.IsMatch( databaseName );
        }
        #endregion
	}
}
