/*
 * Wraps every data access call of the injection pipeline, for all entities and methods, with a
 * DataAccessLogger record. Configure sets the logger's output file and level from the common
 * profile's ApplicationIntegration section, unless an output path already exists. Each override
 * starts a record with the operation name and its arguments and calls the base implementation. In
 * a finally it stops the record with whatever result or TormetoIntegratedException was seen, and
 * it rethrows so callers get the same outcome as without the logger.
 */
using System ;
using System.IO;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration.Injection {
	///<summary>
	/// 常時注入により業務アプリケーションへのデータアクセスをログに出力するプラグインを提供します。
	///</summary>
	[InjectionPlugin( "*" , "*" , ConfigureRequired = true )]
	internal class IntegrationClientLogger : ClientInjector {

		#region 初期化

		///<summary>
		/// 外部プロセスビジネス処理向けデータアクセスの初期化処理であるConfigureメソッドを定義します。
		///</summary>
		///<param name="appId">導入先アプリケーションIDを表す文字列。</param>
		public override void Configure( string appId )
		{
			// Base configuration runs first, and any exception from it propagates before any log
			// settings are read.
			base.Configure( appId );
			// When an output path is already set, the profile is not read and the existing path
			// and level are kept.
			if ( DataAccessLogger.ExistsOutputPath == false )
			{
				try
				{
					using ( var settings = ProfileSettings.CreateCommonProfile( appId ) )
					{
						var section = settings.Sections[ "ApplicationIntegration" ];
						var logPath = section.Entries[ "ClientLogPath" ].GetString();
						var logLevel = IntegrationLogLevel.Default;

						//設定がない、またはディレクトリが設定されている場合は初期値
						if ( string.IsNullOrEmpty( logPath ) == true || Directory.Exists( logPath ) == true )
						{
							logPath = Path.Combine( Path.Combine( Tool.GetUserAppDataPath( appId , Environment.SpecialFolder.CommonApplicationData ) , "@@IntegrationLogs" ) , "ClientAccess.log" );
						}
						try
						{
							// Any failure reading or converting the level is swallowed, and the
							// level stays Default.
							logLevel = ( IntegrationLogLevel ) section.Entries[ "ClientLogLevel" ].GetEnum( IntegrationLogLevel.Default );
						}
						catch
						{
						}

						DataAccessLogger.SetOutputPath( logPath , logLevel );
					}
				}
				catch
				{
					// ファイル名をつけられない状態ではサーバーやＡＰの全停止が起きる恐れがあるので、
					// 初期化のふるまいが変えて起動するようにしています。
					return;
				}
			}
		}

		#endregion

		#region 制御メソッド

		///<summary>
		/// データ作成の通常ビジネス処理向けメソッド定義を開始します。
		///</summary>
		///<param name="uri">URI文字列を表します。</param>
		///<param name="entity">作成データ集合を表す文字列を表します。</param>
		///<returns>処理結果を表す文字列を返します。</returns>
		///<exception cref="TormetoIntegratedException">呼び出しに失敗した場合にスローされます。</exception>
		public override IntegratedResult Create( string uri , string entity )
		{
			// Stop runs inside the using, before the logger is disposed. If an exception of
			// another type escapes, result and ex are both still null, so Stop(null, null) is
			// recorded and the exception still propagates.
			using ( var logger = DataAccessLogger.Start( "Create" , uri , entity , null ) )
			{
				IntegratedResult result = null;
				TormetoIntegratedException ex = null;

				try
				{
					result = base.Create( uri , entity );
					return result;
				}
				catch ( TormetoIntegratedException caught )
				{
					ex = caught;
					// The exception is captured only for the log; throw; rethrows the original
					// exception with its stack trace intact.
					throw;
				}
				finally
				{
					logger.Stop( result , ex );
				}
			}
		}

		///<summary>
		/// データ変更の通常ビジネス処理向けメソッド定義を開始します。
		///</summary>
		///<param name="uri">URI文字列を表します。</param>
		///<param name="entity">変更データ集合を表す文字列を表します。</param>
		///<returns>処理結果を表す文字列を返します。</returns>
		///<exception cref="TormetoIntegratedException">呼び出しに失敗した場合にスローされます。</exception>
		public override IntegratedResult Modify( string uri , string entity )
		{
			// Same start, call, stop and rethrow pattern as Create, recorded under "Modify".
			using ( var logger = DataAccessLogger.Start( "Modify" , uri , entity , null ) )
			{
				IntegratedResult result = null;
				TormetoIntegratedException ex = null;
				try
				{
					result = base.Modify( uri , entity );
					return result;
				}
				catch ( TormetoIntegratedException caught )
				{
					ex = caught;
					throw;
				}
				finally
				{
					logger.Stop( result , ex );
				}
			}
		}

		///<summary>
		/// 削除の通常ビジネス処理向けメソッド定義を開始します。
		///</summary>
		///<param name="uri">URI文字列を表します。</param>
		///<param name="entity">削除データ集合を表す文字列を表します。</param>
		///<returns>処理結果を表す文字列を返します。</returns>
		///<exception cref="TormetoIntegratedException">呼び出しに失敗した場合にスローされます。</exception>
		public override IntegratedResult Erase( string uri , string entity )
		{
			// Same pattern, recorded under "Erase" with the entity to be deleted.
			using ( var logger = DataAccessLogger.Start( "Erase" , uri , entity , null ) )
			{
				IntegratedResult result = null;
				TormetoIntegratedException ex = null;
				try
				{
					result = base.Erase( uri , entity );
					return result;
				}
				catch ( TormetoIntegratedException caught )
				{
					ex = caught;
					throw;
				}
				finally
				{
					logger.Stop( result , ex );
				}
			}
		}

		///<summary>
		/// ユーザー指定の通常ビジネス処理向けメソッド定義を開始します。
		///</summary>
		///<param name="uri">URI文字列を表します。</param>
		///<returns>処理結果を表す文字列を返します。</returns>
		///<exception cref="TormetoIntegratedException">呼び出しに失敗した場合にスローされます。</exception>
		public override IntegratedResult Find( string uri )
		{
			// Find has no body, so null takes the entity slot of the record.
			using ( var logger = DataAccessLogger.Start( "Find" , uri , null , null ) )
			{
				IntegratedResult result = null;
				TormetoIntegratedException ex = null;
				try
				{
					result = base.Find( uri );
					return result;
				}
				catch ( TormetoIntegratedException caught )
				{
					ex = caught;
					throw;
				}
				finally
				{
					logger.Stop( result , ex );
				}
			}
		}

		///<summary>
		/// 処理の開始の通常ビジネス処理向けメソッド定義を開始します。
		///</summary>
		///<param name="verb">メソッドを表す文字列を表す文字列を表します。</param>
		///<param name="uri">URI文字列を表します。</param>
		///<param name="condition">条件情報を表す文字列を表します。</param>
		///<returns>処理結果を表す文字列を返します。</returns>
		///<exception cref="TormetoIntegratedException">呼び出しに失敗した場合にスローされます。</exception>
		public override IntegratedResult Invoke( string verb , string uri , string condition )
		{
			// Recorded under "InvokeVerb", with condition in the entity slot and verb in the
			// fourth slot.
			using ( var logger = DataAccessLogger.Start( "InvokeVerb" , uri , condition , verb ) )
			{
				IntegratedResult result = null;
				TormetoIntegratedException ex = null;
				try
				{
					result = base.Invoke( verb , uri , condition );
					return result;
				}
				catch ( TormetoIntegratedException caught )
				{
					ex = caught;
					throw;
				}
				finally
				{
					logger.Stop( result , ex );
				}
			}
		}

		///<summary>
		/// データ抽出の通常ビジネス処理向けメソッド定義を開始します。
		///</summary>
		///<param name="uri">URI文字列。</param>
		///<param name="condition">条件情報を表す文字列。</param>
		///<returns>処理結果を表す文字列。</returns>
		///<exception cref="TormetoIntegratedException">呼び出しに失敗した場合にスローされます。</exception>
		public override IntegratedResult FindByCondition( string uri , string condition )
		{
			// Same pattern, with condition logged in the entity slot.
			using ( var logger = DataAccessLogger.Start( "FindByCondition" , uri , condition , null ) )
			{
				IntegratedResult result = null;
				TormetoIntegratedException ex = null;
				try
				{
					result = base.FindByCondition( uri , condition );
					return result;
				}
				catch ( TormetoIntegratedException caught )
				{
					ex = caught;
					throw;
				}
				finally
				{
					logger.Stop( result , ex );
				}
			}
		}

		///<summary>
		/// 出力データの演算の通常ビジネス処理向けメソッド定義を開始します。
		///</summary>
		///<param name="uri">URI文字列を表します。</param>
		///<param name="behavior">出力データ取得タイプ。</param>
		///<param name="condition">条件データ(XMLデータ)。</param>
		///<returns>処理結果を表す文字列を返します。</returns>
		///<exception cref="TormetoIntegratedException">呼び出しに失敗した場合にスローされます。</exception>
		public override IntegratedResult CalculateOutput( string uri , string behavior , string condition )
		{
			// behavior is logged in the fourth slot, the same slot Invoke uses for the verb.
			using ( var logger = DataAccessLogger.Start( "CalculateOutput" , uri , condition , behavior ) )
			{
				IntegratedResult result = null;
				TormetoIntegratedException ex = null;
				try
				{
					result = base.CalculateOutput( uri , behavior , condition );
					return result;
				}
				catch ( TormetoIntegratedException caught )
				{
					ex = caught;
					throw;
				}
				finally
				{
					logger.Stop( result , ex );
				}
			}
		}

		#endregion
	}
}
