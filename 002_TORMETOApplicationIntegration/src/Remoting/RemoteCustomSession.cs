/*
 * Manages a database connection and an optional transaction to the selected data area, separate
 * from the kernel session, for RemoteCustomCommand to run on. The expected order is Open, then
 * commands from CreateCommand, then Commit or Rollback, then Close. Dispose calls Close. Commands
 * built by CreateDbCommand join the current transaction, or none if no transaction is open.
 */
using System;
using System.Data.Common;
using TORMETO.BaseFramework;
using TORMETO.Server;

namespace TORMETO.ApplicationIntegration.Remoting
{
	/// <summary>
	/// 連携ホスト側のカスタム API セッションです。カーネルのセッションとは別に、
	/// 選択中のデータ領域のデータベースへの接続とトランザクションを管理します。
	/// </summary>
	public class RemoteCustomSession : ManualSponsoredObject, IRemoteCustomSession
	{
		/// <summary> データ領域を選択したセッションの呼び出し元識別ID </summary>
		private readonly string m_CallerId;
		/// <summary> データ領域のデータベースへの接続（Open から Close まで） </summary>
		private DbConnection m_Connection;
		/// <summary> 外部トランザクション（Open(true) から Commit / Rollback まで） </summary>
		private DbTransaction m_Transaction;

		/// <param name="callerId">データ領域を選択したセッションの呼び出し元識別ID</param>
		public RemoteCustomSession(string callerId)
		{
			m_CallerId = callerId;
		}

		#region IRemoteCustomSession メンバ

		/// <summary>
		/// データ領域のデータベースに接続し、必要ならトランザクションを開始します。
		/// </summary>
		public void Open(bool beginTransaction)
		{
			ValidateNotDisposed();

			// The caller ID captured when the session was created decides which data area's
			// database the server opens.
			m_Connection = TormetoServer.Current.OpenDataAreaDatabase(m_CallerId);
			if (beginTransaction)
			{
				m_Transaction = m_Connection.BeginTransaction();
			}
		}

		/// <summary>
		/// トランザクションをコミットします。トランザクションがなければ何もしません。
		/// </summary>
		public void Commit()
		{
			if (m_Transaction != null)
			{
				m_Transaction.Commit();
				// The transaction is disposed and cleared after commit, so a later Commit,
				// Rollback or Close finds none and does nothing to it.
				EndTransaction();
			}
		}

		/// <summary>
		/// トランザクションをロールバックします。トランザクションがなければ何もしません。
		/// </summary>
		public void Rollback()
		{
			if (m_Transaction != null)
			{
				m_Transaction.Rollback();
				EndTransaction();
			}
		}

		/// <summary>
		/// 接続を閉じます。コミットしていないトランザクションはロールバックされます。
		/// </summary>
		public void Close()
		{
			EndTransaction();
			if (m_Connection != null)
			{
				m_Connection.Dispose();
				m_Connection = null;
			}
		}

		/// <summary>
		/// 当セッションの接続で SQL テンプレートを実行するコマンドを生成します。
		/// </summary>
		public IRemoteCustomCommand CreateCommand()
		{
			ValidateNotDisposed();
			return new RemoteCustomCommand(this);
		}
		#endregion

		/// <summary>
		/// 現在の接続とトランザクションに結び付けたデータベースコマンドを生成します。
		/// </summary>
		internal DbCommand CreateDbCommand()
		{
			ValidateNotDisposed();

			var command = m_Connection.CreateCommand();
			// When no transaction is open this sets null, so the command runs without one.
			command.Transaction = m_Transaction;
			return command;
		}

		private void EndTransaction()
		{
			if (m_Transaction != null)
			{
				m_Transaction.Dispose();
				m_Transaction = null;
			}
		}

		private void ValidateNotDisposed()
		{
			if (this.IsDisposed)
				throw new ObjectDisposedException(typeof(IRemoteCustomSession).Name);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Close();
			}
			base.Dispose(disposing);
		}
	}
}
