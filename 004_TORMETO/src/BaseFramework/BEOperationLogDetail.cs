using System;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// ログ詳細情報クラス
	/// </summary>
	[Serializable]
	public class BEOperationLogDetail : BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>操作ログ番号</summary>
		private int m_OpLogId;
		
		/// <summary>行番号</summary>
		private int m_RowNo;
		
		/// <summary>項目名</summary>
		public const int ItemNameLength = 128;
		
		/// <summary>項目名</summary>
		private string m_ItemName;
		
		/// <summary>旧値</summary>
		private string m_OldValue;
		
		/// <summary>新値</summary>
		private string m_NewValue;
		
// ==================================================

		/// <summary>
		/// OpLogId 取得/設定プロパティ
		/// </summary>
		public int OpLogId
		{
			get { return m_OpLogId; }
			set { m_OpLogId = value; }
		}

		/// <summary>
		/// RowNo 取得/設定プロパティ
		/// </summary>
		public int RowNo
		{
			get { return m_RowNo; }
			set { m_RowNo = value; }
		}

		/// <summary>
		/// ItemName 取得/設定プロパティ
		/// </summary>
		public string ItemName
		{
			// ItemName, OldValue and NewValue are stored as given, so each may be null.
			get { return m_ItemName; }
			set { m_ItemName = value; }
		}

		/// <summary>
		/// OldValue 取得/設定プロパティ
		/// </summary>
		public string OldValue
		{
			get { return m_OldValue; }
			set { m_OldValue = value; }
		}

		/// <summary>
		/// NewValue 取得/設定プロパティ
		/// </summary>
		public string NewValue
		{
			get { return m_NewValue; }
			set { m_NewValue = value; }
		}

// ==================================================

		/// <summary>
		/// 有効かチェックする
		/// </summary>
		/// <returns>成功時true, それ以外false</returns>
		public bool Validate()
		{
			// This method performs no checks and always returns true.
			return true;
		}
	
		/// <summary>
		/// 入力チェックの結果を取得する
		/// </summary>
		/// <returns>次の処理で発生したエラー内容</returns>
		public string GetInvalidMessage()
		{
			// Validate never writes this field, so the result is always an empty string.
			return m_InvalidMessage;
		}
		
		/// <summary>無効メッセージ</summary>
		private string m_InvalidMessage = String.Empty;
	}
}
