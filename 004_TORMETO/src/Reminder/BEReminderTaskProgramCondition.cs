/*
 * Carries a filter for task programs by TaskId only: a single value, a list and an operator, plus
 * an optional Sort. Assigning TaskId sets the operator to Equal, assigning TaskIdCollection sets
 * it to CollectionEqual, and it starts at None. Validate hands all three TaskId inputs to a
 * private checker that picks its rule from the operator. The single value is checked through
 * BEReminderTask.ValidateId, and the list is checked for null, for its count, and item by item.
 * Any other operator makes the checker throw.
 */
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
	/// <summary>
	/// リマインダータスク対象処理条件情報
	/// </summary>
	public class BEReminderTaskProgramCondition : BusinessEntityBase, IBusinessEntityBase
	{
		#region 定数宣言

		private const string TaskIdCaption           = "タスクID";
		private const string TaskIdCollectionCaption = "タスクIDのリスト";
		private const string TaskIdOperatorCaption   = "タスクID条件指定";

		#endregion

		#region メンバ変数

		/// <summary>
		/// TaskId starts at 0 with operator None, and in that state the checker runs no checks at
		/// all.
		/// </summary>
		private int m_TaskId = 0;
		private WhereQueryOperator m_TaskIdOperator = WhereQueryOperator.None;

		private List<int> m_TaskIdCollection = new List<int>();

		private string m_InvalidMessage = string.Empty; //エラーメッセージ

		#endregion

		#region 抽出条件情報

		/// <summary>タスクID</summary>
		public int TaskId
		{
			get { return m_TaskId; }
			set
			{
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
				// Stores the caller's list reference. Adding items later through the getter does
				// not change the operator.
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

		#endregion

		#region 付加抽出条件

		/// <summary>検索時のソート順</summary>
		public string Sort { get; set; }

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

			// Passes the value, the list and the operator together so the checker can choose its
			// rule. The tag is null.
			try { ValidateTaskId(this.TaskId, this.TaskIdCollection, this.TaskIdOperator, true, null); }
			catch (TormetoBEException ex) { errorMsg.AppendLine(ex.Message); }

			if (errorMsg.Length > 0)
			{
				this.m_InvalidMessage = errorMsg.ToString();
				return false;
			}
			return true;
		}

		#endregion

		private static bool ValidateTaskId(
				int taskId, List<int> taskIdCollection, WhereQueryOperator taskIdOperator, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				// The single value is checked only for Equals and NotEquals; the list only for the
				// collection cases listed here.
				switch (taskIdOperator)
				{
					case WhereQueryOperator.Equal:
					case WhereQueryOperator.NotEqual:
						BEReminderTask.ValidateId(taskId, true, tag);
						break;
					case WhereQueryOperator.CollectionEqual:
					case WhereQueryOperator.CollectionNotEqual:
						EntityValidator.CheckNull(taskIdCollection, TaskIdCollectionCaption, tag);
						// Passes 1 as the lower count bound and null for the other bound.
						EntityValidator.CheckCollectionCount(taskIdCollection, 1, null, TaskIdCollectionCaption, tag);
						// Each ID goes through the task entity's rule. A throwing item ends the
						// ForEach, so only the first bad ID is reported.
						taskIdCollection.ForEach(target => BEReminderTask.ValidateId(target, true, tag));
						break;
					case WhereQueryOperator.None:
						break;
					// Any operator not listed is rejected with an exception.
					default:
						// The exception carries this field's operator caption, a fixed message and
						// the tag.
						throw new TormetoBEException(TaskIdOperatorCaption, "タスクID条件指定の値が誤っています。", tag);
				}
			});
		}
	}
}
