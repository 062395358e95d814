/*
 * Holds search criteria for operation logs. These include lists of record numbers and target
 * entity numbers, level and type flag sets, and an update-time range. There are also text filters
 * for user, data area, computer, program, summary and target entity name, an optional target user
 * ID, and exact-match switches for three of the text filters. The defaults are empty lists, All
 * flags, null strings and an empty range, which is the state IsEmpty reports as empty. The text
 * setters check length against the matching BEOperationLog constant before storing, so they share
 * limits with the log record.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// ログ条件クラス
	/// </summary>
	[Serializable]
	public class BEOperationLogCondition : BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>データベース通番</summary>
		private List<int> m_IdList = new List<int>();
		
		/// <summary>重要度</summary>
		private OperationLogLevelFlags m_LevelFlags = OperationLogLevelFlags.All;
		
		/// <summary>操作区分</summary>
		private OperationLogTypeFlags m_TypeFlags = OperationLogTypeFlags.All;
		
		/// <summary>更新日時</summary>
		private BERangeCondition<DateTime> m_UpdateTimeRange = new BERangeCondition<DateTime>();
		
		/// <summary>ユーザーID</summary>
		private string m_UserId;
		
		/// <summary>データエリア</summary>
		private string m_DataArea;
		
		/// <summary>マシン名</summary>
		private string m_ComputerName;
		
		/// <summary>処理ID</summary>
		private string m_ProgramId;
		
		/// <summary>処理名</summary>
		private string m_ProgramName;
		
		/// <summary>操作概要</summary>
		private string m_Summary;
		
		/// <summary>対象エンティティ名</summary>
		private string m_TargetEntityName;
		
		/// <summary>対象エンティティID</summary>
		private List<int> m_TargetEntityIdList = new List<int>();
		
		/// <summary>対象エンティティユーザーID</summary>
		private Nullable<int> m_TargetEntityOrgId;
		
// ==================================================

		/// <summary>
		/// IdList 取得/設定プロパティ
		/// </summary>
		public List<int> IdList
		{
			get { return m_IdList; }
			set
			{
				// The null check runs before the assignment, so if it throws, the previous list is
				// kept.
				EntityValidator.CheckNull(value);
				m_IdList = value;
			}
		}

		/// <summary>
		/// LevelFlags 取得/設定プロパティ
		/// </summary>
		public OperationLogLevelFlags LevelFlags
		{
			get { return m_LevelFlags; }
			set { m_LevelFlags = value; }
		}

		/// <summary>
		/// TypeFlags 取得/設定プロパティ
		/// </summary>
		public OperationLogTypeFlags TypeFlags
		{
			get { return m_TypeFlags; }
			set { m_TypeFlags = value; }
		}

		/// <summary>
		/// UserId 取得/設定プロパティ
		/// </summary>
		public string UserId
		{
			get { return m_UserId; }
			set
			{
				// The length is checked on the raw value, and then null is stored as an empty
				// string. A 91-character ID exceeds UserIdLength (90). The getter returns null
				// only if the property has never been set.
				EntityValidator.CheckLength(value, BEOperationLog.UserIdLength);
				m_UserId = value ?? String.Empty;
			}
		}

		/// <summary>
		/// DataArea 取得/設定プロパティ
		/// </summary>
		public string DataArea
		{
			get { return m_DataArea; }
			set
			{
				// The limit is DataAreaLength (20). IsEmpty does not look at DataArea, so a
				// condition whose only criterion is DataArea still counts as empty.
				EntityValidator.CheckLength(value, BEOperationLog.DataAreaLength);
				m_DataArea = value ?? String.Empty;
			}
		}

		/// <summary>
		/// ComputerName 取得/設定プロパティ
		/// </summary>
		public string ComputerName
		{
			get { return m_ComputerName; }
			set
			{
				// The limit is ComputerNameLength (63).
				EntityValidator.CheckLength(value, BEOperationLog.ComputerNameLength);
				m_ComputerName = value ?? String.Empty;
			}
		}

		/// <summary>
		/// ProgramId 取得/設定プロパティ
		/// </summary>
		public string ProgramId
		{
			get { return m_ProgramId; }
			set
			{
				// The limit is ProgramIdLength (10).
				EntityValidator.CheckLength(value, BEOperationLog.ProgramIdLength);
				m_ProgramId = value ?? String.Empty;
			}
		}

		/// <summary>
		/// ProgramName 取得/設定プロパティ
		/// </summary>
		public string ProgramName
		{
			get { return m_ProgramName; }
			set
			{
				// The limit is ProgramNameLength (128).
				EntityValidator.CheckLength(value, BEOperationLog.ProgramNameLength);
				m_ProgramName = value ?? String.Empty;
			}
		}

		/// <summary>
		/// Summary 取得/設定プロパティ
		/// </summary>
		public string Summary
		{
			get { return m_Summary; }
			set
			{
				// The limit is SummaryLength (256).
				EntityValidator.CheckLength(value, BEOperationLog.SummaryLength);
				m_Summary = value ?? String.Empty;
			}
		}

		/// <summary>
		/// TargetEntityName 取得/設定プロパティ
		/// </summary>
		public string TargetEntityName
		{
			get { return m_TargetEntityName; }
			set
			{
				// The limit is TargetEntityNameLength (64).
				EntityValidator.CheckLength(value, BEOperationLog.TargetEntityNameLength);
				m_TargetEntityName = value ?? String.Empty;
			}
		}

		/// <summary>
		/// TargetEntityIdList 取得/設定プロパティ
		/// </summary>
		public List<int> TargetEntityIdList
		{
			get { return m_TargetEntityIdList; }
			set
			{
				// As with IdList, null is checked before the list is replaced.
				EntityValidator.CheckNull(value);
				m_TargetEntityIdList = value;
			}
		}

		/// <summary>
		/// TargetEntityOrgId 取得/設定プロパティ
		/// </summary>
		public Nullable<int> TargetEntityOrgId
		{
			get { return m_TargetEntityOrgId; }
			set { m_TargetEntityOrgId = value; }
		}

		/// <summary>
		/// UpdateTimeRange 取得プロパティ
		/// </summary>
		public BERangeCondition<DateTime> UpdateTimeRange
		{
			// There is no setter, so the range object stays the same for the life of the instance.
			// Callers change it through its own members.
			get { return m_UpdateTimeRange; }
		}

		/// <summary>
		/// UserId が完全一致か取得/設定プロパティ
		/// </summary>
		public bool UserIdMatchExactly
		{
			// IsEmpty ignores the three match switches. They only affect how a set filter is
			// applied.
			get;
			set;
		}

		/// <summary>
		/// ComputerName が完全一致か取得/設定プロパティ
		/// </summary>
		public bool ComputerNameMatchExactly
		{
			get;
			set;
		}

		/// <summary>
		/// ProgramName が完全一致か取得/設定プロパティ
		/// </summary>
		public bool ProgramNameMatchExactly
		{
			get;
			set;
		}

// ==================================================

		/// <summary>
		/// 条件が空かどうか判定する
		/// </summary>
		/// <returns>空の場合true, それ以外false</returns>
		public bool IsEmpty()
		{
			// Empty means every criterion is at its default. Setting UserId to "" keeps the
			// condition empty, while setting LevelFlags to anything but All, or adding one ID to
			// IdList, makes it non-empty.
			if (IdList.Count == 0
				&& LevelFlags == OperationLogLevelFlags.All
				&& TypeFlags == OperationLogTypeFlags.All
				&& String.IsNullOrEmpty(this.UserId)
				&& String.IsNullOrEmpty(this.ComputerName)
				&& String.IsNullOrEmpty(this.ProgramId)
				&& String.IsNullOrEmpty(this.ProgramName)
				&& String.IsNullOrEmpty(this.Summary)
				&& String.IsNullOrEmpty(this.TargetEntityName)
				&& TargetEntityIdList.Count == 0
				&& !this.TargetEntityOrgId.HasValue
				&& this.UpdateTimeRange.IsEmpty())
			{
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// 有効かチェックする
		/// </summary>
		/// <returns>成功時true, それ以外false</returns>
		public bool Validate()
		{
			// This always returns true. Field limits are enforced by the setters instead.
			return true;
		}
	
		/// <summary>
		/// 入力チェックの結果を取得する
		/// </summary>
		/// <returns>次の処理で発生したエラー内容</returns>
		public string GetInvalidMessage()
		{
			// This returns null rather than an empty string.
			return null;
		}
	
	}
}
