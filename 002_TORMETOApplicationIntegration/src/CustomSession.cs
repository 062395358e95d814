using System;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration.Remoting;

namespace TORMETO.ApplicationIntegration
{
	/// <summary>
	/// 会計クラウド データアクセス API 専用インターフェイスのセッション情報を管理するクラスです。
	/// </summary>
	public sealed class CustomSession : DisposableObject, ICustomSession
	{
		/// <summary>
		/// リモート（サーバ側）に配置しているセッションのインスタンスへの参照
		/// </summary>
		private IRemoteCustomSession m_RemoteSession;
		/// <summary> 外部トランザクションが必要かどうかを示す情報 </summary>
		private bool m_TransactionRequired;
		/// <summary>	サーバ側でセッションが開かれているかどうかの情報 </summary>
		private bool m_Opened;

		/// <summary>
		/// コマンドから参照されているかどうかの情報
		/// </summary>
		internal int RefCount
		{
			get;
			set;
		}

		/// <summary>
		/// サーバ側でセッションが開かれているかどうかの情報
		/// </summary>
		internal bool IsOpened
		{
			get { return this.m_Opened; }
		}

		/// <summary>
		/// 外部トランザクションが必要かどうかを示す情報
		/// </summary>
		internal bool KeepOpen
		{
			get { return m_TransactionRequired; }
		}

		/// <summary>
		/// アプリケーションIDを取得します。
		/// </summary>
		internal string AppId
		{
			get;
			private set;
		}

		#region constructor / destructor

		/// <summary>
		/// <see cref="CustomSession" /> クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="session"><see cref="IRemoteCustomSession" /> インスタンス</param>
		/// <param name="transactionRequired">外部トランザクションが必要かどうか</param>
		/// <param name="appId">アプリケーションID</param>
		internal CustomSession(IRemoteCustomSession session, bool transactionRequired, string appId)
		{
			m_RemoteSession = session;
			m_TransactionRequired = transactionRequired;
			AppId = appId;
		}

		/// <summary>
		/// リソースを解放します。
		/// </summary>
		/// <param name="disposing">アンマネージドリソースおよびマネージドリソースの両方を解放する場合は <c>true</c>、マネージドリソースだけを解放する場合は <c>false</c></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_RemoteSession != null)
				{
					try { m_RemoteSession.Dispose(); }
					catch { }
					m_RemoteSession = null;
				}
			}

			base.Dispose(disposing);
		}
		#endregion constructor / destructor

		#region ICustomDataAccess members

		/// <summary>
		/// <see cref="ICustomCommand" /> オブジェクトを生成します。
		/// </summary>
		/// <param name="sqlTemplate">SQL テンプレート</param>
		/// <returns>指定した SQL テンプレートを実行するための <see cref="ICustomCommand" /></returns>
		public ICustomCommand CreateCommand(string sqlTemplate)
		{
			ValidateNotDisposed();

			CustomCommand command = null;

			IRemoteCustomCommand remoteCommand = null;
			IntegratedApplication.RemotingScope(delegate()
			{
				// If the server returns no command, this method returns null rather than throwing.
				remoteCommand = m_RemoteSession.CreateCommand();
			});

			if (remoteCommand != null)
			{
				command = new CustomCommand(this, remoteCommand);
				// Parameters are loaded immediately, which costs a second round trip per command.
				command.LoadSqlTemplate(sqlTemplate);
			}
			return command;
		}

		/// <summary>
		/// 当セッションをコミットします。
		/// </summary>
		/// <remarks>
		/// サーバ側でコミットを行った後、サーバ側のセッションを閉じます。
		/// </remarks>
		public void Commit()
		{
			ValidateNotDisposed();

			IntegratedApplication.RemotingScope(delegate()
				{
					// 外部トランザクションかどうかに関係なくコミットの呼び出しは必要
					m_RemoteSession.Commit();
				});
			// Close is skipped if Commit throws, leaving m_Opened true.
			this.Close();
		}

		/// <summary>
		/// 当セッションのトランザクションをロールバックします。
		/// </summary>
		/// <remarks>
		/// サーバ側でロールバックを行った後、サーバ側のセッションを閉じます。
		/// </remarks>
		public void Rollback()
		{
			ValidateNotDisposed();

			IntegratedApplication.RemotingScope(delegate()
				{
					m_RemoteSession.Rollback();
				});
			this.Close();
		}
		#endregion ICustomDataAccess members

		#region internal methods

		/// <summary>
		/// リモート側に接続を開始します。
		/// </summary>
		internal void Open()
		{
			IntegratedApplication.RemotingScope(delegate()
			{
				m_RemoteSession.Open(this.m_TransactionRequired);
				// m_Opened is set only after a successful remote Open, so a failed Open is retried
				// by the next SessionScope.
				this.m_Opened = true;
			});
		}

		/// <summary>
		/// リモート側へ終了の通知を送信します。
		/// </summary>
		internal void Close()
		{
			IntegratedApplication.RemotingScope(delegate()
			{
				m_RemoteSession.Close();
				// If the remote Close throws, m_Opened stays true.
				this.m_Opened = false;
			});
		}
		#endregion internal methods

		#region private method

		/// <summary>
		/// Dispose 済みかどうか検証し、Dispose されていたら例外を発生させます。
		/// </summary>
		private void ValidateNotDisposed()
		{
			if (this.IsDisposed)
				throw new ObjectDisposedException(typeof(ICustomSession).Name);
		}
		#endregion private method
	}
}
