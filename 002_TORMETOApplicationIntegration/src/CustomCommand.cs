using System;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration.Remoting;

namespace TORMETO.ApplicationIntegration
{
	/// <summary>
	/// 会計クラウド データアクセス API 専用インターフェイスをコマンドで操作するためのクラスです。
	/// </summary>
	/// <remarks>
	/// <para>
	/// コマンドでは、行ごとに処理を行う必要があるデータ更新、データ検索を行うことができます。
	/// 一括での処理が可能な場合は <see cref="IIntegratedApplication.Execute(string)" /> メソッドなどを使用してください。
	/// </para>
	/// <para>
	/// 当クラスのインスタンスを直接生成することはできません。
	/// <see cref="ICustomSession.CreateCommand(string)" /> メソッドから取得することができます。
	/// </para>
	/// <para>
	/// 当クラスの <see cref="ExecuteNonQuery" /> または <see cref="ExecuteReader" /> を呼び出した後、
	/// SQL テンプレートやパラメータ情報の変更を行うことはできなくなります。
	/// 次のクエリ実行を行う場合は、別途 <see cref="ICustomCommand" /> を作成します。
	/// </para>
	/// </remarks>
	public sealed class CustomCommand : DisposableObject, ICustomCommand
	{
		/// <summary> コマンドを生成した元のセッション </summary>
		private CustomSession m_Session;
		/// <summary>
		/// リモート（サーバ側）に配置しているコマンドのインスタンスへの参照
		/// </summary>
		private TORMETO.ApplicationIntegration.Remoting.IRemoteCustomCommand m_RemoteCommand;

		#region constructor / destructor

		/// <summary>
		/// <see cref="CustomCommand" /> クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="session"><see cref="CustomSession" /> インスタンス</param>
		/// <param name="remoteCommand"><see cref="IRemoteCustomCommand" /> インスタンス</param>
		internal CustomCommand(CustomSession session, IRemoteCustomCommand remoteCommand)
		{
			m_Session = session;
			m_RemoteCommand = remoteCommand;
			// 借りる
			m_Session.RefCount++;
		}

		/// <summary>
		/// リソースを解放します。
		/// </summary>
		/// <param name="disposing">アンマネージドリソースおよびマネージドリソースの両方を解放する場合は <c>true</c>、マネージドリソースだけを解放する場合は <c>false</c></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// リモートのコマンド解放
				if (m_RemoteCommand != null)
				{
					// A failing remote dispose is swallowed so the session reference below is
					// still released.
					try { m_RemoteCommand.Dispose(); }
					catch { }
					m_RemoteCommand = null;
				}
				// セッションの終了
				if (m_Session != null)
				{
					// セッションが閉じられていなかったら、閉じる
					if (m_Session.KeepOpen == false)
					{
						// Each command and reader adds one to RefCount on construction; the
						// session is disposed only when the last holder releases it. With KeepOpen
						// true the count is never decremented here, so the caller owns the
						// session's lifetime.
						if (--m_Session.RefCount <= 0)
							m_Session.Dispose();
					}
					// 閉じたかどうかは判定しない
					m_Session = null;
				}
			}

			// Runs after the remote command and session are released, so IsDisposed turns true
			// only once cleanup is done.
			base.Dispose(disposing);
		}
		#endregion constructor / destructor

		#region public properties

		/// <summary>
		/// SQL テンプレートを取得します。
		/// </summary>
		/// <remarks>
		/// SQL テンプレートは、<see cref="ICustomCommand.ExecuteNonQuery()" /> または <see cref="ICustomCommand.ExecuteReader()" />
		/// を呼び出した時点でサーバに送信されます。
		/// サーバでは、必要に応じて SQL の解釈を行います。
		/// このプロパティが返す SQL は元の SQL となりますので、サーバで解釈後の SQL を取得するためには、
		/// SQL Server Profiler などのツールを利用してください。
		/// </remarks>
		public string SqlTemplate
		{
			get;
			private set;
		}

		/// <summary>
		/// SQL テンプレートに定義しているパラメータのコレクションを取得します。
		/// </summary>
		/// <remarks>
		/// このコレクションの内容を変更した場合、<see cref="ICustomCommand.ExecuteNonQuery()" /> または <see cref="ICustomCommand.ExecuteReader()" />
		/// を呼び出すタイミングで変更内容がサーバに送信されます。
		/// </remarks>
		public ICustomParameterCollection Parameters
		{
			get { return m_Parameters; }
		}
		/// <summary>
		/// パラメータのコレクション
		/// </summary>
		private CustomParameterCollection m_Parameters;
		#endregion public properties

		#region internal methods

		/// <summary>
		/// SQL テンプレートから生成できるパラメータの情報を把握します。
		/// </summary>
		/// <param name="sqlTemplate">SQL テンプレート文字列</param>
		internal void LoadSqlTemplate(string sqlTemplate)
		{
			this.SqlTemplate = sqlTemplate;
			// The SQL template is stored before the remote call, so it stays set even if loading
			// the parameters fails. In that case m_Parameters remains null.
			IntegratedApplication.RemotingScope(delegate()
				{
					// リモート側からパラメータ情報の取得
					var parameters = m_RemoteCommand.LoadSqlTemplate(sqlTemplate);
					// パラメータ情報からコレクション作成
					m_Parameters = new CustomParameterCollection(parameters);
				});
		}
		#endregion internal methods

		#region ICustomCommand メンバ

		/// <summary>
		/// SQL テンプレートによる INSERT, UPDATE, DELETE などのデータ操作文を実行します。
		/// </summary>
		/// <returns>影響を受けた行数</returns>
		/// <remarks>
		/// 必要に応じて、当メソッドの内部でトランザクションを開始し、データ操作文を実行後コミットします。
		/// 本メソッドを呼び出す前に <see cref="ICustomSession.Begin()" /> メソッドが呼び出されていた場合は、
		/// 内部でトランザクションを開始することはありません。
		/// </remarks>
		public int ExecuteNonQuery()
		{
			ValidateNotDisposed();

			// A session opened here is closed after execution unless KeepOpen is set. That is why
			// a call without Begin runs as its own unit.
			return this.SessionScope(SessionCloseBehavior.CloseAfterExecute, delegate()
				{
					// パラメータ値を配列化して、リモート側に送信
					var paramValues = (from p in m_Parameters select p.Value).ToArray();
					return m_RemoteCommand.ExecuteNonQuery(paramValues);
				});
		}

		/// <summary>
		/// SQL テンプレートによるデータ照会を実行し、結果の取得を行います。
		/// </summary>
		/// <returns>データ照会結果</returns>
		/// <remarks>
		/// 本メソッドが返すデータリーダを <see cref="System.IDisposable.Dispose" /> メソッドなどで解放しないと問題が発生する場合があります。
		/// このため、本メソッドは、サーバでのデータアクセスを、本メソッド呼び出し後に行います。
		/// 本メソッドを呼び出したスレッドを変更して返されたデータリーダを使用することはできません。
		/// </remarks>
		public ICustomDataReader ExecuteReader()
		{
			// The reader keeps the session open. Closing is left to the returned reader's Dispose,
			// which is why the reader must be disposed.
			ValidateNotDisposed();

			// データアクセスを行わずに Close する可能性があるので、更に別な Scope で処理を行う
			var reader = this.SessionScope(SessionCloseBehavior.None, delegate()
				{
					// パラメータ値を配列化して、リモート側に送信
					var paramValues = (from p in m_Parameters select p.Value).ToArray();
					return m_RemoteCommand.ExecuteReader(paramValues);
				});

			// リモートのデータリーダインスタンスのラッパーを生成
			// ここでは、サーバへの通信は起きないので RemotingScope で処理しない
			return new CustomDataReader(this.m_Session, reader);
		}
		#endregion

		#region private functions

		/// <summary>
		/// SQL テンプレートによるデータ操作結果を返すための Session 処理のテンプレートです。
		/// </summary>
		/// <typeparam name="T">処理対象メソッドの戻り値の型</typeparam>
		/// <param name="behavior">データベースアクセス後の Session クローズ方法</param>
		/// <param name="execute">処理対象メソッド</param>
		/// <returns>データ操作結果</returns>
		private T SessionScope<T>(SessionCloseBehavior behavior, Func<T> execute)
		{
			T result = default(T);
			bool startSession = false;
			bool success = false;
			// Opens the server session lazily. startSession records that this call opened it, so
			// only this call may close it on failure.
			if (m_Session.IsOpened == false)
			{
				// サーバにセッションがないので、開始する
				m_Session.Open();
				startSession = true;
			}

			// result and success are set inside the delegate. If execute throws, success stays
			// false and result is never returned.
			try
			{
				IntegratedApplication.RemotingScope(delegate()
				{
					// 処理を実行
					result = execute();
					success = true;
				});
			}
			finally
			{
				// セッションの終了
				// サーバの Session を (必要なら) 閉じる
				if ((m_Session.KeepOpen == false && behavior == SessionCloseBehavior.CloseAfterExecute)
					|| (startSession && (success == false)))
				{
					m_Session.Close();
				}
			}

			return result;
		}

		/// <summary>
		/// Dispose 済みかどうかチェックをして、Dispose されていたら例外を発生させます。
		/// </summary>
		private void ValidateNotDisposed()
		{
			if (this.IsDisposed)
				throw new ObjectDisposedException(typeof(ICustomCommand).Name);
		}
		#endregion private functions

		#region private types

		/// <summary>
		/// データベースアクセス終了後の Session クローズ方法を示す列挙型です。
		/// </summary>
		private enum SessionCloseBehavior
		{
			/// <summary> Session を閉じません。 </summary>
			None,
			/// <summary> データベースアクセス完了時に必ず Session を閉じます。 </summary>
			CloseAfterExecute,
		}
		#endregion
	}
}
