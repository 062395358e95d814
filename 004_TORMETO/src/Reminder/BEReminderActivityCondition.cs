/*
 * Holds the filter values for a reminder activity search. Each filterable field has a single
 * value, a list of values and a WhereQueryOperator that says which of the two applies. Assigning
 * the single value switches that field's operator to Equal, and assigning the list switches it to
 * CollectionEqual, so the last setter called decides how the field is matched. The operator can
 * also be set directly afterwards. Validate checks only the task id and keeps the collected error
 * text for GetInvalidMessage, while CopyTo and Clone hand their work to BusinessEntityBase.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
	/// <summary>
	/// リマインダー履歴検索条件エンティティ
	/// </summary>
    public class BEReminderActivityCondition : BusinessEntityBase
	{
		/// <summary>
		/// リマインダー履歴ID
		/// </summary>
		public int Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
				// Setting the value also selects Equal. Writing Id after IdCollection therefore
				// switches the filter back to the single value, while the list keeps its contents.
				m_IdOperator = WhereQueryOperator.Equal;
			}
		}
		private int m_Id = 0;
		/// <summary>
		/// リマインダー履歴ID指定条件
		/// </summary>
		public List<int> IdCollection
		{
			get
			{
				return m_IdCollection;
			}
			set
			{
				m_IdCollection = value;
				// Only assigning a list selects CollectionEqual; adding items to the list returned
				// by the getter leaves the operator unchanged. The setter stores whatever
				// reference it is given, null included.
				m_IdOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		private List<int> m_IdCollection = new List<int>();
		/// <summary>
		/// リマインダー履歴ID演算式
		/// </summary>
		public WhereQueryOperator IdOperator
		{
			get
			{
				return m_IdOperator;
			}
			set
			{
				m_IdOperator = value;
			}
		}
		/// <summary>
		/// Until an Id setter or IdOperator assigns it, this keeps the enum's default value.
		/// </summary>
		private WhereQueryOperator m_IdOperator;
		/// <summary>
		/// リマインダータスクのフォルダーID
		/// </summary>
		public int TaskId
		{
			get
			{
				return m_TaskId;
			}
			set
			{
				m_TaskId = value;
				// As with Id, whichever of TaskId, TaskIdCollection or TaskIdOperator was assigned
				// last decides how the task id is matched.
				m_TaskIdOperator = WhereQueryOperator.Equal;
			}
		}
		private int m_TaskId = 0;
		/// <summary>
		/// リマインダータスクのフォルダーID指定条件
		/// </summary>
		public List<int> TaskIdCollection
		{
			get
			{
				return m_TaskIdCollection;
			}
			set
			{
				m_TaskIdCollection = value;
				m_TaskIdOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		private List<int> m_TaskIdCollection = new List<int>();
		/// <summary>
		/// リマインダータスクのフォルダーID演算式
		/// </summary>
		public WhereQueryOperator TaskIdOperator
		{
			get
			{
				return m_TaskIdOperator;
			}
			set
			{
				m_TaskIdOperator = value;
			}
		}
		private WhereQueryOperator m_TaskIdOperator;
		/// <summary>
		/// リマインダータスクの対象社員ID演算式
		/// </summary>
		public WhereQueryOperator SystemUserIdOperator
		{
			get
			{
				return m_SystemUserIdOperator;
			}
			set
			{
				m_SystemUserIdOperator = value;
			}
		}
		/// <summary>
		/// This is declared ahead of SystemUserId but follows the same rule: SystemUserId selects
		/// Equal and SystemUserIdCollection selects CollectionEqual.
		/// </summary>
		private WhereQueryOperator m_SystemUserIdOperator;
		/// <summary>
		/// リマインダー履歴の対象SystemAccountsID
		/// </summary>
		public string SystemUserId
		{
			get
			{
				return m_SystemUserId;
			}
			set
			{
				m_SystemUserId = value;
				m_SystemUserIdOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// Starts as an empty string rather than null. The field initializer does not touch the
		/// operator; only the setters do.
		/// </summary>
		private string m_SystemUserId = string.Empty;
		/// <summary>
		/// リマインダータスクの対象SystemAccountsID指定条件
		/// </summary>
		public List<string> SystemUserIdCollection
		{
			get
			{
				return m_SystemUserIdCollection;
			}
			set
			{
				m_SystemUserIdCollection = value;
				m_SystemUserIdOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		private List<string> m_SystemUserIdCollection = new List<string>();
		/// <summary>
		/// リマインダー履歴のタスク名演算式
		/// </summary>
		public WhereQueryOperator TaskNameOperator
		{
			get
			{
				return m_TaskNameOperator;
			}
			set
			{
				m_TaskNameOperator = value;
			}
		}
		private WhereQueryOperator m_TaskNameOperator;
		/// <summary>
		/// リマインダー履歴のタスク名
		/// </summary>
		public string TaskName
		{
			get
			{
				return m_TaskName;
			}
			set
			{
				m_TaskName = value;
				m_TaskNameOperator = WhereQueryOperator.Equal;
			}
		}
		private string m_TaskName = string.Empty;
		/// <summary>
		/// リマインダー履歴のタスク名指定条件
		/// </summary>
		public List<string> TaskNameCollection
		{
			get
			{
				return m_TaskNameCollection;
			}
			set
			{
				m_TaskNameCollection = value;
				m_TaskNameOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		private List<string> m_TaskNameCollection = new List<string>();
		/// <summary>
		/// リマインダー履歴の番号
		/// </summary>
		public int Number
		{
			get
			{
				return m_Number;
			}
			set
			{
				m_Number = value;
				// Number follows the same last-setter-wins rule as the other fields; a Number of 0
				// is still a value to match once this setter has run.
				m_NumberOperator = WhereQueryOperator.Equal;
			}
		}
		private int m_Number = 0;
		/// <summary>
		/// リマインダー履歴の番号指定条件
		/// </summary>
		public List<int> NumberCollection
		{
			get
			{
				return m_NumberCollection;
			}
			set
			{
				m_NumberCollection = value;
				m_NumberOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		private List<int> m_NumberCollection = new List<int>();
		/// <summary>
		/// リマインダー履歴の番号演算式
		/// </summary>
		public WhereQueryOperator NumberOperator
		{
			get
			{
				return m_NumberOperator;
			}
			set
			{
				m_NumberOperator = value;
			}
		}
		private WhereQueryOperator m_NumberOperator;
		/// <summary>
		/// リマインダー履歴の表題
		/// </summary>
		public string Caption
		{
			get
			{
				return m_Caption;
			}
			set
			{
				m_Caption = value;
				m_CaptionOperator = WhereQueryOperator.Equal;
			}
		}
		private string m_Caption = string.Empty;
		/// <summary>
		/// リマインダー履歴の表題指定条件
		/// </summary>
		public List<string> CaptionCollection
		{
			get
			{
				return m_CaptionCollection;
			}
			set
			{
				m_CaptionCollection = value;
				m_CaptionOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		private List<string> m_CaptionCollection = new List<string>();
		/// <summary>
		/// リマインダー履歴の表題演算式
		/// </summary>
		public WhereQueryOperator CaptionOperator
		{
			get
			{
				return m_CaptionOperator;
			}
			set
			{
				m_CaptionOperator = value;
			}
		}
		private WhereQueryOperator m_CaptionOperator;
		/// <summary>
		/// リマインダー履歴の内容
		/// </summary>
		public string Text
		{
			get
			{
				return m_Text;
			}
			set
			{
				m_Text = value;
				m_TextOperator = WhereQueryOperator.Equal;
			}
		}
		private string m_Text = string.Empty;
		/// <summary>
		/// リマインダー履歴の内容指定条件
		/// </summary>
		public List<string> TextCollection
		{
			get
			{
				return m_TextCollection;
			}
			set
			{
				m_TextCollection = value;
				m_TextOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		private List<string> m_TextCollection = new List<string>();
		/// <summary>
		/// リマインダー履歴の内容演算式
		/// </summary>
		public WhereQueryOperator TextOperator
		{
			get
			{
				return m_TextOperator;
			}
			set
			{
				m_TextOperator = value;
			}
		}
		private WhereQueryOperator m_TextOperator;
		/// <summary>
		/// リマインダー履歴の活動記録タイプ
		/// </summary>
		public ReminderActivityType ActivityType
		{
			get
			{
				return m_ActivityType;
			}
			set
			{
				m_ActivityType = value;
				m_ActivityTypeOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// The initializer sets Log without going through the ActivityType setter.
		/// ActivityTypeOperator therefore stays at its default until ActivityType,
		/// ActivityTypeCollection or ActivityTypeOperator is assigned.
		/// </summary>
		private ReminderActivityType m_ActivityType = ReminderActivityType.Log;
		/// <summary>
		/// リマインダー履歴の活動記録タイプ指定条件
		/// </summary>
		public List<ReminderActivityType> ActivityTypeCollection
		{
			get
			{
				return m_ActivityTypeCollection;
			}
			set
			{
				m_ActivityTypeCollection = value;
				m_ActivityTypeOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		private List<ReminderActivityType> m_ActivityTypeCollection = new List<ReminderActivityType>();
		/// <summary>
		/// リマインダー履歴の活動記録タイプ演算式
		/// </summary>
		public WhereQueryOperator ActivityTypeOperator
		{
			get
			{
				return m_ActivityTypeOperator;
			}
			set
			{
				m_ActivityTypeOperator = value;
			}
		}
		private WhereQueryOperator m_ActivityTypeOperator;
		/// <summary>
		/// 作成日時範囲条件
		/// </summary>
		public BERangeCondition<DateTime> CreateTimeRange { get { return m_CreateTimeRange; } }
		/// <summary>
		/// A read-only reference created once per instance. Callers set the range on this object
		/// rather than replacing it.
		/// </summary>
		private BERangeCondition<DateTime> m_CreateTimeRange = new BERangeCondition<DateTime>();
		/// <summary>
		/// タスクを持つメンバーのSystemAccountsID
		/// </summary>
		public string TaskMemberSystemUserId { get; set; }
		/// <summary>
		/// 最大取得件数
		/// </summary>
		public int MaxCount { get; set; }
		/// <summary>
		/// ソート順
		/// </summary>
		public string Sort { get; set; }

		/// <summary>
		/// リマインダー履歴検索条件エンティティ内でのリマインダータスク条件存在チェック
		/// </summary>
		/// <param name="id">リマインダー履歴ID</param>
		/// <param name="throwOnError">trueの場合にはPcaBEExceptionエラー発生、falseの場合には戻り値返却</param>
		/// <param name="tag">TormetoBEException時の引数</param>
		/// <returns>true:OK、false:NG</returns>
		new public static bool ValidateTaskId(int id, bool throwOnError, object tag)
		{
			// With throwOnError true a failed rule surfaces as an exception; otherwise the
			// helper's boolean result is returned. The rule is that id must pass CheckGreater
			// against 0.
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckGreater(id, 0, "ID", tag);
			});
		}

		/// <summary>
		/// 正当性エラー時のメッセージ返却
		/// </summary>
		/// <returns>メッセージ (存在しない場合には空文字)</returns>
		public string GetInvalidMessage()
		{
			// Returns the text built by the most recent Validate call, which is empty if that call
			// passed or Validate has not run.
			return m_InvalidMessage;
		}

		/// <summary>
		/// 正当性のチェック用メンバ
		/// </summary>
		private string m_InvalidMessage = string.Empty;

		/// <summary>
		/// ビジネスエンティティの各プロパティの正当性チェック
		/// </summary>
		/// <returns>チェック結果
		///				true:OK、false:NG</returns>		
		public bool Validate()
		{
			StringBuilder errorLog = new StringBuilder();
			// Cleared first so that a message from an earlier failed call does not survive a later
			// passing one.
			m_InvalidMessage = string.Empty;

			try
			{
				// Only TaskId is checked, and the check goes through BEReminderTask's rule rather
				// than this class's own ValidateTaskId. A TaskId left at 0 is not checked, so the
				// condition may filter on something else.
				if (this.TaskId != 0)
				{
					// throwOnError is true, so a failure arrives as a TormetoBEException and the
					// catch below turns it into a message line. The task id is also passed as the
					// tag.
					BEReminderTask.ValidateId(this.TaskId, true, this.TaskId);
				}
			}
			catch (TormetoBEException ex)
			{
				errorLog.AppendLine(ex.Message);
			}

			// Any collected text means the check failed. The text is kept for GetInvalidMessage
			// and false is returned.
			if (0 < errorLog.Length)
			{
				m_InvalidMessage = errorLog.ToString();
				return false;
			}

			return true;
		}

		/// <summary>
		/// 検索条件のコピー
		/// </summary>
		/// <param name="obj">コピー先のオブジェクト</param>
		public void CopyTo(BEReminderActivityCondition obj)
		{
			// BusinessEntityBase.CopyTo does all of the copying; this overload only narrows the
			// parameter type.
			base.CopyTo(obj);
		}

		/// <summary>
		/// 検索条件のクローンを作成
		/// </summary>
		/// <returns>作成した検索条件</returns>
		public new BEReminderActivityCondition Clone()
		{
			// The cast succeeds only if base.Clone returns an object of this class or a class
			// derived from it; otherwise it throws InvalidCastException.
			return (BEReminderActivityCondition)base.Clone();
		}
	}
}
