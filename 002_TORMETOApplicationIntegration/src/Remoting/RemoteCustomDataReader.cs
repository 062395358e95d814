/*
 * Presents the result of a custom query as column names and rows of object arrays. It owns both
 * the DbDataReader and the DbCommand that produced it, so disposing it releases both. Next
 * combines Read and GetValues and returns up to rowCount rows per call until the reader runs out.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration.Remoting
{
	/// <summary>
	/// 連携ホスト側のカスタム API データリーダーです。照会結果を一行ずつ、または複数行まとめて返します。
	/// </summary>
	public class RemoteCustomDataReader : ManualSponsoredObject, IRemoteCustomDataReader
	{
		/// <summary> 照会を実行したコマンド（リーダーと一緒に解放する） </summary>
		private DbCommand m_Command;
		/// <summary> 照会結果 </summary>
		private DbDataReader m_Reader;

		internal RemoteCustomDataReader(DbCommand command, DbDataReader reader)
		{
			m_Command = command;
			m_Reader = reader;
		}

		#region IRemoteCustomDataReader メンバ

		public string[] GetColumnNames()
		{
			ValidateNotDisposed();
			return Enumerable.Range(0, m_Reader.FieldCount).Select(i => m_Reader.GetName(i)).ToArray();
		}

		public bool Read()
		{
			ValidateNotDisposed();
			return RemoteCustomCommand.DatabaseScope(() => m_Reader.Read());
		}

		public void GetValues(ref object[] values)
		{
			ValidateNotDisposed();
			// The caller's array is replaced with a new one sized to the current column count, so
			// callers may pass null.
			values = new object[m_Reader.FieldCount];
			m_Reader.GetValues(values);
		}

		/// <summary>
		/// 最大 rowCount 行を読み取り、各行の値の配列を要素とする配列で返します。
		/// </summary>
		/// <returns>1 行以上読み取った場合は <c>true</c>、残りの行がない場合は <c>false</c></returns>
		public bool Next(int rowCount, out object[] valuesList)
		{
			var rows = new List<object>();
			// If rowCount is zero or less, Read is never called and the result is an empty array
			// with false. With 3 rows left and rowCount 10, the call returns those 3 with true,
			// and the next call returns false.
			while (rows.Count < rowCount && Read())
			{
				object[] values = null;
				GetValues(ref values);
				rows.Add(values);
			}
			valuesList = rows.ToArray();
			return 0 < rows.Count;
		}
		#endregion

		private void ValidateNotDisposed()
		{
			if (this.IsDisposed)
				throw new ObjectDisposedException(typeof(IRemoteCustomDataReader).Name);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_Reader != null)
				{
					m_Reader.Dispose();
					m_Reader = null;
				}
				if (m_Command != null)
				{
					m_Command.Dispose();
					m_Command = null;
				}
			}
			base.Dispose(disposing);
		}
	}
}
