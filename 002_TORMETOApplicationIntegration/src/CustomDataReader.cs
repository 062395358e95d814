using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration.Remoting;

namespace TORMETO.ApplicationIntegration
{
	/// <summary>
	/// 会計クラウド データアクセス API 専用インターフェイスをデータリーダーで操作するためのクラスです。
	/// </summary>
	public sealed class CustomDataReader : DisposableObject, ICustomDataReader
	{
		/// <summary> 一括取得モードかどうかのフラグ </summary>
		private static bool s_BulkFetchMode = true;
		/// <summary> 一度に取得する行数 </summary>
		private static int s_FetchRowCount = 10;

		/// <summary>
		/// 初期化メソッドが呼び出されたかどうか
		/// </summary>
		private static bool s_Initialized = false;

		/// <summary> データリーダーを生成した元のセッション </summary>
		private CustomSession m_Session;
		/// <summary>
		/// リモート（サーバ側）に配置しているデータリーダーのインスタンスへの参照
		/// </summary>
		private IRemoteCustomDataReader m_RemoteDataReader;
		/// <summary> 列名の情報 </summary>
		private string[] m_ColumnNames;
		/// <summary> 現在の行の値 </summary>
		private object[] m_CurrentValues;
		/// <summary> 現在の行が存在するかどうか </summary>
		private bool m_ExistNext;

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		/// <param name="appId">アプリケーションID</param>
		private static void Initialize(string appId)
		{
			// Runs once per process, and the settings are shared by every reader. The flag is set
			// before reading, so a failed profile read is not retried and the defaults (10 rows,
			// bulk mode) remain.
			if (s_Initialized)
				return;
			s_Initialized = true;

			// App.config に設定がなければ、サーバから使用する SourceAppId を取得する
			// 連携に使用するアプリケーションIDがなければ、
			// 共通設定ファイルからチューニングパラメータを読み取らない
			string integrationAppId = IntegrationFactory.GetSourceAppId();
			// The source app id from the factory takes priority. The session's appId is used only
			// as a fallback, and when both are empty the defaults stay.
			if (string.IsNullOrEmpty(integrationAppId))
			{
				if (string.IsNullOrEmpty(appId))
					return;

				integrationAppId = appId;
			}

			// 共通設定ファイルの読み込み
			string sectionName = "ApplicationIntegration";
			using (var commonProfile = ProfileSettings.CreateCommonProfile(integrationAppId))
			{
				// The current static values are passed as defaults, so missing entries keep 10 and
				// true.
				s_FetchRowCount = commonProfile.Sections[sectionName].Entries["FetchRowCount"].GetInt(s_FetchRowCount);
				s_BulkFetchMode = commonProfile.Sections[sectionName].Entries["BulkFetchMode"].GetBool(s_BulkFetchMode);
			}
		}

		/// <summary>
		/// 取得済みの行情報
		/// </summary>
		private Queue<object[]> m_FetchedRow = new Queue<object[]>();

		#region constructor / destructor

		/// <summary>
		/// <see cref="CustomDataReader" /> クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="session"><see cref="CustomSession" /> インスタンス</param>
		/// <param name="dataReader"><see cref="IRemoteCustomDataReader" /> インスタンス</param>
		internal CustomDataReader(CustomSession session, IRemoteCustomDataReader dataReader)
		{
			m_Session = session;
			m_RemoteDataReader = dataReader;
			// 借りる
			m_Session.RefCount++;

			// 一度に取得する行数と、一行ずつ処理するかどうかを設定ファイルから取得する
			Initialize(session.AppId);
		}

		/// <summary>
		/// リソースを解放します。
		/// </summary>
		/// <param name="disposing">アンマネージドリソースおよびマネージドリソースの両方を解放する場合は <c>true</c>、マネージドリソースだけを解放する場合は <c>false</c></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// 取得している値の退避
				m_FetchedRow.Clear();
				// Clears the current row so no value can be read after disposal.
				ClearCurrentValues();
				// リモートリソース解放
				if (m_RemoteDataReader != null)
				{
					try { m_RemoteDataReader.Dispose(); }
					catch { }
					m_RemoteDataReader = null;
				}
				// セッションの終了
				if (m_Session != null)
				{
					// セッションが閉じられていなかったら、閉じる
					if (m_Session.KeepOpen == false)
					{
						// Unlike CustomCommand, the reader closes the server session itself,
						// because ExecuteReader opened it with SessionCloseBehavior.None.
						m_Session.Close();
						if (--m_Session.RefCount <= 0)
							m_Session.Dispose();
					}
					// 閉じたかどうかは判定しない
					m_Session = null;
				}
			}

			base.Dispose(disposing);
		}
		#endregion constructor / destructor

		#region ICustomDataReader メンバ

		/// <summary>
		/// 列数を取得します。
		/// </summary>
		public int ColumnCount
		{
			get
			{
				GetColumnNames();
				return m_ColumnNames.Length;
			}
		}

		/// <summary>
		/// 指定した位置の列の名前を返します。
		/// </summary>
		/// <param name="index">目的の列のインデックス（0 から始まる）</param>
		/// <returns>ストリーム内の指定された位置の列の名前</returns>
		public string GetColumnName(int index)
		{
			GetColumnNames();
			if (index < 0 || m_ColumnNames.Length <= index)
				throw new InvalidOperationException(string.Format("列インデックス '{0}' が正しくありません。", index));
			return m_ColumnNames[index];
		}

		/// <summary>
		/// データストリームを一行進めます。
		/// </summary>
		/// <returns>流れが残っている場合は <c>true</c>、流れが残っていない場合は <c>false</c></returns>
		public bool Read()
		{
			ValidateNotDisposed();
			// Reset first, so a Read that fetches nothing returns false and GetValue then throws.
			ClearCurrentValues();

			IntegratedApplication.RemotingScope(delegate()
				{
					if (s_BulkFetchMode)
					{
						// 取得済みの行情報が残っていない
						if (m_FetchedRow.Count <= 0)
						{
							object[] fetched;
							// サーバ側から、指定件数の行情報を取得
							// 本メソッドから戻った時に行数が 0 なら、データはない
							if (m_RemoteDataReader.Next(s_FetchRowCount, out fetched) && fetched != null)
							{
								// シリアライズ時に object[][] と解釈されなかったので丁寧に取得
								Array.ForEach(fetched, delegate(object values)
									{
										// Each element is cast to object[] because the batch
										// arrives as a flat object[] of rows.
										m_FetchedRow.Enqueue((object[])values);
									});
							}
						}
						if (0 < m_FetchedRow.Count)
						{
							m_CurrentValues = m_FetchedRow.Dequeue();
							m_ExistNext = true;
						}
					}
					else
					{
						// In row mode the values are fetched lazily by GetValue. m_CurrentValues
						// stays null until then.
						m_ExistNext = m_RemoteDataReader.Read();
					}
				});
			return m_ExistNext;
		}

		/// <summary>
		/// 現在の行の指定の列の値（オブジェクト参照）を求める。
		/// </summary>
		/// <param name="column">列の名前または列のインデックス</param>
		/// <returns>現在の行の列の値</returns>
		public object GetValue(object column)
		{
			// 最後に取得した値は、DataReader 内に保持する
			// 実体である IDataReader は、サーバのメモリに保持しているので値は保持されているが、
			// ここでキャッシュしていないと、再度同じ値を取得する際に通信が必要になるため
			ValidateNotDisposed();
			ValidateExistNext();
			GetColumnNames();

			// 一行ずつ処理する場合、現在の行の値を未取得ならリモート側から取得する
			if (!s_BulkFetchMode && m_CurrentValues == null)
			{
				// Sized from the column names so the remote GetValues can fill it by reference.
				m_CurrentValues = new object[m_ColumnNames.Length];

				// 通信が必要
				IntegratedApplication.RemotingScope(delegate()
				{
					// リモート側に IDataReader の値の取得をお願いする
					m_RemoteDataReader.GetValues(ref m_CurrentValues);
				});
			}

			// 引数が列の名前かどうかを判断し、列のインデックスの配列とマッチング
			string columnName = column.ToString();
			int index;
			// A numeric string is taken as an index first. So a column actually named "1" can only
			// be reached by index 1, not by name. Names match without regard to case.
			if (int.TryParse(columnName, out index) == false)
			{
				// 引数が数値でなければ、カラム名として解釈
				index = Array.FindIndex(m_ColumnNames,
					delegate(string cname) { return string.Compare(cname, columnName, true) == 0; });
			}

			// インデックスのチェック
			if (index < 0 || m_ColumnNames.Length <= index)
				throw new InvalidOperationException(string.Format("列名または列インデックス '{0}' が正しくありません。", column));

			// 値を返す
			return m_CurrentValues[index];
		}

		/// <summary>
		/// データリーダーを閉じます。
		/// </summary>
		/// <remarks>
		/// 当メソッドは <see cref="Dispose()" /> メソッドを呼び出します。
		/// </remarks>
		public void Close()
		{
			this.Dispose();
		}
		#endregion

		#region private functions

		/// <summary>
		/// 列名の情報を取得して、インスタンスフィールドに保持します。
		/// </summary>
		private void GetColumnNames()
		{
			if (m_ColumnNames == null)
			{
				IntegratedApplication.RemotingScope(delegate()
					{
						m_ColumnNames = m_RemoteDataReader.GetColumnNames();
					});
				// An empty array passes this check, since Length is never below 0. Only null
				// fails.
				if (m_ColumnNames == null || m_ColumnNames.Length < 0)
					throw new InvalidOperationException("現在のストリームに対する列名が取得できませんでした。");
			}
		}

		/// <summary>
		/// Read() により取得済みの値をクリアします。
		/// </summary>
		private void ClearCurrentValues()
		{
			this.m_CurrentValues = null;
			this.m_ExistNext = false;
		}

		/// <summary>
		/// Dispose 済みかどうかを検証し、Dispose されていたら例外を発生させます。
		/// </summary>
		private void ValidateNotDisposed()
		{
			if (this.IsDisposed)
				throw new ObjectDisposedException(typeof(ICustomDataReader).Name);
		}

		/// <summary>
		/// このインスタンスに残りのデータがなければ、例外を発生させます。
		/// </summary>
		private void ValidateExistNext()
		{
			if (this.m_ExistNext == false)
				throw new InvalidOperationException("現在のデータ行がありません。");
		}
		#endregion private functions
	}
}
