/*
 * Returns the outcome of restoring a file from backup: a key for the backup data, its block size
 * and its total size. The Key setter runs EntityValidator.CheckEmpty on a value before storing it.
 * The key starts as an empty string and both sizes start at zero.
 */
using System;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// ファイル復元メソッドの処理結果
	/// </summary>
	[Serializable]
	public class BIRecoveryResult : BusinessResult
	{
		/// <summary>
		/// バックアップデータを復元するためのキー
		/// </summary>
		public string Key
		{
			get
			{
				return m_Key;
			}
			set
			{
				EntityValidator.CheckEmpty(value);
				m_Key = value;
			}
		}

		/// <summary>
		/// バックアップデータのブロックサイズ
		/// </summary>
		public int DataBlockSize
		{
			get
			{
				return m_DataBlockSize;
			}
			set
			{
				m_DataBlockSize = value;
			}
		}

		/// <summary>
		/// バックアップデータのサイズ
		/// </summary>
		public Int64 DataSize
		{
			get
			{
				return m_DataSize;
			}
			set
			{
				m_DataSize = value; 
			}
		}
		/// <summary>
		/// キー
		/// </summary>
		string m_Key = String.Empty;

		int m_DataBlockSize;

		Int64 m_DataSize;
	}

}
