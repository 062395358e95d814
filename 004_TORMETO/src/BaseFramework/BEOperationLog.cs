/*
 * Holds one operation log record: its database number, level and type, the user, data area and
 * computer it came from, the program involved, a summary, the target entity and a list of detail
 * rows. The string properties never hold null, because each setter turns null into an empty
 * string. The public *Length constants give the size limits. TruncateSummaryEnd shortens Summary
 * toward its limit. Validate checks the lengths of five fields and every detail row, collects all
 * failures into one message, and leaves that message for GetInvalidMessage.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// ログ情報クラス
	/// </summary>
	[Serializable]
	public class BEOperationLog : BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>データベース通番</summary>
		private int m_Id;
		
		/// <summary>重要度</summary>
		private OperationLogLevel m_Level;
		
		/// <summary>操作区分</summary>
		private OperationLogType m_Type;
		
		/// <summary>ユーザーID</summary>
		public const int UserIdLength = 90;
		
		/// <summary>ユーザーID</summary>
		private string m_UserId = String.Empty;
		
		/// <summary>データエリア</summary>
		public const int DataAreaLength = 20;
		
		/// <summary>データエリア</summary>
		private string m_DataArea = String.Empty;
		
		/// <summary>マシン名</summary>
		public const int ComputerNameLength = 63;
		
		/// <summary>マシン名</summary>
		private string m_ComputerName = String.Empty;
		
		/// <summary>処理ID</summary>
		public const int ProgramIdLength = 10;
		
		/// <summary>処理ID</summary>
		private string m_ProgramId = String.Empty;
		
		/// <summary>処理名</summary>
		public const int ProgramNameLength = 128;
		
		/// <summary>処理名</summary>
		private string m_ProgramName = String.Empty;
		
		/// <summary>操作概要</summary>
		public const int SummaryLength = 256;
		
		/// <summary>操作概要</summary>
		private string m_Summary = String.Empty;
		
		/// <summary>対象エンティティ名</summary>
		public const int TargetEntityNameLength = 64;
		
		/// <summary>対象エンティティ名</summary>
		private string m_TargetEntityName = String.Empty;
		
		/// <summary>対象エンティティID</summary>
		private int m_TargetEntityId;
		
		/// <summary>対象エンティティユーザーID</summary>
		private int m_TargetEntityOrgId;
		
		/// <summary>更新日時</summary>
		private DateTime m_UpdateTime;
		
		/// <summary>詳細</summary>
		private List<BEOperationLogDetail> m_Details = new List<BEOperationLogDetail>();
		
// ==================================================

		/// <summary>
		/// Id 取得/設定プロパティ
		/// </summary>
		public int Id
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		/// <summary>
		/// Level 取得/設定プロパティ
		/// </summary>
		public OperationLogLevel Level
		{
			get { return m_Level; }
			set { m_Level = value; }
		}

		/// <summary>
		/// Type 取得/設定プロパティ
		/// </summary>
		public OperationLogType Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		/// <summary>
		/// UserId 取得/設定プロパティ
		/// </summary>
		public string UserId
		{
			get { return m_UserId; }
			// A null value is stored as an empty string. An empty UserId still fails Validate,
			// whose minimum length is 1.
			set { m_UserId = value ?? String.Empty; }
		}

		/// <summary>
		/// DataArea 取得/設定プロパティ
		/// </summary>
		public string DataArea
		{
			get { return m_DataArea; }
			set { m_DataArea = value ?? String.Empty; }
		}

		/// <summary>
		/// ComputerName 取得/設定プロパティ
		/// </summary>
		public string ComputerName
		{
			get { return m_ComputerName; }
			set { m_ComputerName = value ?? String.Empty; }
		}

		/// <summary>
		/// ProgramId 取得/設定プロパティ
		/// </summary>
		public string ProgramId
		{
			get { return m_ProgramId; }
			set { m_ProgramId = value ?? String.Empty; }
		}

		/// <summary>
		/// ProgramName 取得/設定プロパティ
		/// </summary>
		public string ProgramName
		{
			get { return m_ProgramName; }
			set { m_ProgramName = value ?? String.Empty; }
		}

		/// <summary>
		/// Summary 取得/設定プロパティ
		/// </summary>
		public string Summary
		{
			get { return m_Summary; }
			set { m_Summary = value ?? String.Empty; }
		}

		/// <summary>
		/// TargetEntityName 取得/設定プロパティ
		/// </summary>
		public string TargetEntityName
		{
			get { return m_TargetEntityName; }
			set { m_TargetEntityName = value ?? String.Empty; }
		}

		/// <summary>
		/// TargetEntityId 取得/設定プロパティ
		/// </summary>
		public int TargetEntityId
		{
			get { return m_TargetEntityId; }
			set { m_TargetEntityId = value; }
		}

		/// <summary>
		/// TargetEntityOrgId 取得/設定プロパティ
		/// </summary>
		public int TargetEntityOrgId
		{
			get { return m_TargetEntityOrgId; }
			set { m_TargetEntityOrgId = value; }
		}

		/// <summary>
		/// UpdateTime 取得/設定プロパティ
		/// </summary>
		public DateTime UpdateTime
		{
			get { return m_UpdateTime; }
			set { m_UpdateTime = value; }
		}

		/// <summary>
		/// Details 取得/設定プロパティ
		/// </summary>
		public List<BEOperationLogDetail> Details
		{
			get { return m_Details; }
			// Unlike the string setters, this one stores its value as given. Validate reads
			// m_Details.Count, so Details must not be null when Validate runs.
			set { m_Details = value; }
		}

// ==================================================

		/// <summary>
		/// Summary を DB 制限に収める
		/// </summary>
		/// <remarks>
		/// 末尾から切り捨てる。
		/// </remarks>
		public void TruncateSummaryEnd()
		{
			// A null or empty Summary is left untouched.
			if (!String.IsNullOrEmpty(this.Summary))
			{
				// StringTool.GetSubString is asked for a piece of length SummaryLength (256)
				// starting at position 0. This is the same limit the Summary check in Validate
				// uses.
				this.Summary = StringTool.GetSubString(this.Summary, 0, BEOperationLog.SummaryLength);
			}
		}
		
		/// <summary>無効メッセージ</summary>
		private string m_InvalidMessage = String.Empty;
		
		/// <summary>
		/// 有効かチェックする
		/// </summary>
		/// <returns>成功時true, それ以外false</returns>
		public bool Validate()
		{
			StringBuilder sbErrorMessage = new StringBuilder();
			// The message is cleared first, so a passing run after an earlier failure reports no
			// message.
			m_InvalidMessage = String.Empty;
			
			// ユーザーID
			if (!EntityValidator.IsSafeLength(this.UserId, 1, BEOperationLog.UserIdLength))
			{
				// IsSafeLength is given a range of 1 to UserIdLength (90), so an empty UserId
				// fails as well as one that is too long.
				sbErrorMessage.Append(String.Format("ユーザーＩＤの書式が不正です。{0}", Environment.NewLine));
			}
			
			// マシン名
			if (!EntityValidator.IsSafeLength(this.ComputerName, 1, BEOperationLog.ComputerNameLength))
			{
				// ComputerName must be within 1 to 63.
				sbErrorMessage.Append(String.Format("マシン名の書式が不正です。{0}", Environment.NewLine));
			}
			
			// 処理ID
			if (!EntityValidator.IsSafeLength(this.ProgramId, 1, BEOperationLog.ProgramIdLength))
			{
				// ProgramId must be within 1 to 10.
				sbErrorMessage.Append(String.Format("処理ＩＤの書式が不正です。{0}", Environment.NewLine));
			}
			
			// 処理名
			if (!EntityValidator.IsSafeLength(this.ProgramName, 0, BEOperationLog.ProgramNameLength))
			{
				// The minimum here is 0, so an empty program name is allowed, unlike the program
				// ID. DataArea and TargetEntityName are not checked at all.
				sbErrorMessage.Append(String.Format("処理名の書式が不正です。{0}", Environment.NewLine));
			}
			
			// 操作概要
			if (!EntityValidator.IsSafeLength(this.Summary, 1, BEOperationLog.SummaryLength))
			{
				// Summary must be within 1 to 256, so an empty summary fails.
				sbErrorMessage.Append(String.Format("操作概要の書式が不正です。{0}", Environment.NewLine));
			}
			
			// Every detail is checked. A failure does not stop the loop, so the message lists all
			// failing rows.
			for (Int32 i = 0; i < this.m_Details.Count; i++)
			{
				if (!this.m_Details[i].Validate())
				{
					// Rows are numbered from 1: a failure in the third detail produces "詳細(3):"
					// followed by that detail's message.
					sbErrorMessage.AppendLine(String.Format("詳細({0}):{1}{2}", i + 1, this.m_Details[i].GetInvalidMessage(), Environment.NewLine));
				}
			}
			
			// Every check runs before the result is decided, so one call reports every failing
			// field.
			if (0 < sbErrorMessage.Length)
			{
				m_InvalidMessage = sbErrorMessage.ToString();
				return false;
			}
			
			return true;
		}
	
// ==================================================

		/// <summary>
		/// 入力チェックの結果を取得する
		/// </summary>
		/// <returns>次の処理で発生したエラー内容</returns>
		public string GetInvalidMessage()
		{
			return m_InvalidMessage;
		}
	
	}
}
