/*
 * Carries the filter for reminder task members. TaskId, SystemUserId and Status each have a single
 * value, a list and an operator, coupled as follows. Assigning the value sets Equal, assigning the
 * list sets CollectionEqual, and None remains until either is assigned. The filter also has an
 * optional Sort, a notice-time range object and an IgnoreInvalidUser flag that starts true.
 * Validate checks TaskId only.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
	/// <summary>
	/// リマインダータスクメンバー条件情報
	/// </summary>
	public class BEReminderTaskMemberCondition : BusinessEntityBase, IBusinessEntityBase
	{
		#region メンバ変数

		/// <summary>
		/// TaskId starts at 0 with operator None, the state that Validate skips.
		/// </summary>
		private int m_TaskId = 0;
		private WhereQueryOperator m_TaskIdOperator = WhereQueryOperator.None;
		private string m_SystemUserId;
		private WhereQueryOperator m_SystemUserIdOperator = WhereQueryOperator.None;
		private ReminderTaskMemberStatus m_Status;
		private WhereQueryOperator m_StatusOperator = WhereQueryOperator.None;

		/// <summary>
		/// The lists start empty, so their getters return non-null lists unless null is assigned.
		/// </summary>
		private List<int> m_TaskIdCollection = new List<int>();
		private List<string> m_SystemUserIdCollection = new List<string>();
		private List<ReminderTaskMemberStatus> m_StatusCollection = new List<ReminderTaskMemberStatus>();

		private string m_InvalidMessage = string.Empty; //エラーメッセージ

		#endregion

		#region 抽出条件情報

		/// <summary>タスクID</summary>
		public int TaskId
		{
			get { return m_TaskId; }
			set
			{
				// Assigning 0 here still switches the operator to Equal, yet Validate skips a
				// TaskId of 0.
				m_TaskId = value;
				m_TaskIdOperator = WhereQueryOperator.Equal;
			}
		}

		/// <summary>タスクID(複数)</summary>
		public List<int> TaskIdCollection
		{
			get { return this.m_TaskIdCollection; }
			set
			{
				// Stores the caller's list reference. Items added later through the getter leave
				// the operator as it is.
				m_TaskIdCollection = value;
				m_TaskIdOperator = WhereQueryOperator.CollectionEqual;
			}
		}

		/// <summary>タスクID 比較演算子</summary>
		public WhereQueryOperator TaskIdOperator
		{
			get { return m_TaskIdOperator; }
			set { m_TaskIdOperator = value; }
		}

		/// <summary>システムユーザーID</summary>
		public string SystemUserId
		{
			get { return m_SystemUserId; }
			set
			{
				m_SystemUserId = value;
				m_SystemUserIdOperator = WhereQueryOperator.Equal;
			}
		}

		/// <summary>システムユーザーID(複数)</summary>
		public List<string> SystemUserIdCollection
		{
			get { return m_SystemUserIdCollection; }
			set
			{
				m_SystemUserIdCollection = value;
				m_SystemUserIdOperator = WhereQueryOperator.CollectionEqual;
			}
		}

		/// <summary>システムユーザーID 比較演算子</summary>
		public WhereQueryOperator SystemUserIdOperator
		{
			get { return m_SystemUserIdOperator; }
			set { m_SystemUserIdOperator = value; }
		}

		/// <summary>状態</summary>
		public ReminderTaskMemberStatus Status
		{
			get { return m_Status; }
			set
			{
				m_Status = value;
				m_StatusOperator = WhereQueryOperator.Equal;
			}
		}

		/// <summary>状態(複数)</summary>
		public List<ReminderTaskMemberStatus> StatusCollection
		{
			get { return m_StatusCollection; }
			set
			{
				m_StatusCollection = value;
				m_StatusOperator = WhereQueryOperator.CollectionEqual;
			}
		}

		/// <summary>状態 比較演算子</summary>
		public WhereQueryOperator StatusOperator
		{
			get { return m_StatusOperator; }
			set { m_StatusOperator = value; }
		}

		#endregion

		#region 付加抽出条件

		/// <summary>検索時のソート順</summary>
		public string Sort { get; set; }

		/// <summary>通知日時の範囲</summary>
		public BERangeCondition<DateTime> NoticeTimeRange { get; }
			= new BERangeCondition<DateTime>();

		/// <summary>ユーザーマスタに存在しないユーザーを無視するかどうか。デフォルトでは無視する。</summary>
		public bool IgnoreInvalidUser { get; set; } = true;

		#endregion

		#region Validateメソッド

		/// <summary>
		/// 値検証 : ID
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <exception cref="TORMETO.BaseFramework.TormetoBEException"></exception> 
		public static bool ValidateTaskId(int id, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				// Uses the literal caption "ID" instead of TaskIdCaption.
				EntityValidator.CheckGreater(id, 0, "ID", tag);
			});
		}

		#endregion

		#region IBusinessEntityBase メンバ

		/// <summary>
		/// プロパティで無効な値の理由があるか 取得する
		/// </summary>
		/// <returns>エラーメッセージ</returns>
		public string GetInvalidMessage()
		{
			return this.m_InvalidMessage;
		}

		/// <summary>
		/// プロパティ項目のバリデート
		/// </summary>
		/// <returns>検証結果</returns>
		public bool Validate()
		{
			StringBuilder errorMsg = new StringBuilder();
			this.m_InvalidMessage = string.Empty;

			// Validation uses the task entity's ID rule, not ValidateTaskId in this class. A TaskId
			// left at 0 is not checked, so the filter may use TaskIdCollection or another field.
			try { if (this.TaskId != 0) BEReminderTask.ValidateId(this.TaskId, true, this.TaskId); }
			catch (TormetoBEException ex) { errorMsg.AppendLine(ex.Message); }

			// Any appended line means failure. The text is kept for GetInvalidMessage.
			if (errorMsg.Length > 0)
			{
				this.m_InvalidMessage = errorMsg.ToString();
				return false;
			}
			return true;
		}

		#endregion

	}
}
