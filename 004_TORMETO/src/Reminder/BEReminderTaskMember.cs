/*
 * Represents one member of a reminder task, keyed by TaskId and SystemUserId, with status, notice
 * time, completion time and mail-receive status. EqualEntityKeys compares only the two key fields.
 * The static comparers order members by user name, or by completion time with user name as the
 * tie-breaker. Validate clears the previous message and then runs each static field check with
 * throwOnError true. It catches every TormetoBEException separately so all failures end up in one
 * message, read back through GetInvalidMessage.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
	/// <summary>
	/// リマインダータスクメンバーの実装
	/// </summary>
	public class BEReminderTaskMember : BusinessEntityBase, IBusinessEntityBase
	{
		#region 定数宣言

		public const string   EntityName        = "リマインダータスクメンバー";
		public const string   LockName          = "Reminder_Global_TaskMember";
		public const string   PhysicalTableName = "Reminder_Global_TaskMember";

		public const string   TaskIdCaption          = "タスクID";
		public const string   SystemUserIdCaption    = "システムユーザーID";
		public const string   StatusCaption          = "状態";
		public const string   NoticeTimeCaption      = "通知日時";
		public const string   CompleteTimeCaption    = "作業完了日時";

		#endregion

		#region メンバ変数

		/// <summary>
		/// Cleared at the start of every Validate call and filled only when a check fails.
		/// </summary>
		private string m_InvalidMessage = string.Empty; // エラーメッセージ

		#endregion

		#region プロパティ

		/// <summary>タスクID</summary>
		public int TaskId { get; set; }

		/// <summary>システムユーザーID</summary>
		public string SystemUserId { get; set; }

		/// <summary>システムユーザー名</summary>
		[ToStringParameter]
		public string SystemUserName { get; set; }

		/// <summary>状態</summary>
		public ReminderTaskMemberStatus Status { get; set; }

		/// <summary>通知日時</summary>
		public DateTime NoticeTime { get; set; } = DateTime.Today;

		/// <summary>作業完了日時</summary>
		public DateTime CompleteTime { get; set; } = DateTime.MinValue;

		/// <summary>作業完了日時の表示文字列</summary>
		public string CompleteTimeText
		{
			get
			{
				// InvariantCulture makes the '/' separators come out as slashes whatever the
				// current culture's date separator is.
				return (CompleteTime == DateTime.MinValue)
					? string.Empty
					: CompleteTime.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
			}
		}

		/// <summary>メール受信状態</summary>
		public ReminderTaskMemberMailReceiveStatus MailReceiveStatus { get; set; }

		#endregion

		#region コンストラクタ

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public BEReminderTaskMember()
		{
		}

		#endregion

		#region メソッド

		/// <summary>
		/// データが等しいかを、エンティティキー項目で判定します
		/// </summary>
		/// <param name="x">判定対象1</param>
		/// <param name="y">判定対象2</param>
		/// <returns>判定結果</returns>
		public static bool EqualEntityKeys(BEReminderTaskMember x, BEReminderTaskMember y)
		{
			// Only the two key fields decide equality. SystemUserId is compared with string ==,
			// which is ordinal and case-sensitive. A null x or y throws NullReferenceException.
			return x.TaskId == y.TaskId && x.SystemUserId == y.SystemUserId;
		}

		/// <summary>
		/// 並び順を比較します（ユーザー名順）
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static int CompareOrderBySystemUserName(BEReminderTaskMember x, BEReminderTaskMember y)
		{
			// A null member yields a null name. String.Compare sorts null before any string and
			// treats two nulls as equal; non-null names use the current culture's rules.
			return String.Compare(x?.SystemUserName, y?.SystemUserName);
		}

		/// <summary>
		/// 並び順を比較します（作業完了日時順）
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static int CompareOrderByCompleteTime(BEReminderTaskMember x, BEReminderTaskMember y)
		{
			// A null member is treated like an uncompleted one, that is, as DateTime.MinValue.
			// When two members have no completion date, the result of the name comparison decides
			// their order.
			int result
				= DateTime.Compare(x?.CompleteTime ?? DateTime.MinValue, y?.CompleteTime ?? DateTime.MinValue);
			return (result == 0) ? CompareOrderBySystemUserName(x, y) : result;
		}

		#endregion

		#region Validateメソッド

		/// <summary>
		/// 値検証 : タスクID
		/// </summary>
		/// <param name="taskId">タスクID</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <exception cref="TORMETO.BaseFramework.TormetoBEException"></exception> 
		public static bool ValidateTaskId(int taskId, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				// The bound passed is 0, which is also the default value of an unset TaskId.
				EntityValidator.CheckGreater(taskId, 0, TaskIdCaption, tag);
			});
		}

		/// <summary>
		/// 値検証 : システムユーザーID
		/// </summary>
		/// <param name="systemUserId">システムユーザーID</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <exception cref="TORMETO.BaseFramework.TormetoBEException"></exception> 
		public static bool ValidateSystemUserId(string systemUserId, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(systemUserId, SystemUserIdCaption, tag);
				EntityValidator.CheckEmpty(systemUserId, SystemUserIdCaption, tag);
				// The checks run in order: null, empty, then a length limit of 90. The first check
				// that throws stops the rest for this field.
				EntityValidator.CheckLength(systemUserId, 90, SystemUserIdCaption, tag);
			});
		}

		/// <summary>
		/// 値検証 : 状態
		/// </summary>
		/// <param name="status">状態</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <exception cref="TORMETO.BaseFramework.TormetoBEException"></exception> 
		public static bool ValidateStatus(ReminderTaskMemberStatus status, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				// The enum type is passed explicitly because an enum variable can hold any value
				// of its underlying type, not only its named members.
				EntityValidator.CheckEnum(status, typeof(ReminderTaskMemberStatus), StatusCaption, tag);
			});
		}

		/// <summary>
		/// 値検証 : 通知日時
		/// </summary>
		/// <param name="noticeTime">通知日時</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <exception cref="TORMETO.BaseFramework.TormetoBEException"></exception> 
		public static bool ValidateNoticeTime(DateTime noticeTime, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				// Passes false as the second argument, where ValidateCompleteTime passes true.
				EntityValidator.CheckDateEmpty(noticeTime, false, NoticeTimeCaption, tag);
			});
		}

		/// <summary>
		/// 値検証 : 作業完了日時
		/// </summary>
		/// <param name="noticeTime">作業完了日時</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <exception cref="TORMETO.BaseFramework.TormetoBEException"></exception> 
		public static bool ValidateCompleteTime(DateTime noticeTime, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				// Passes true, unlike ValidateNoticeTime. CompleteTime is the field that holds
				// DateTime.MinValue while there is no completion date.
				EntityValidator.CheckDateEmpty(noticeTime, true, CompleteTimeCaption, tag);
			});
		}

		#endregion

		#region IBusinessEntityBase メンバ

		/// <summary>
		/// エラー情報を取得します
		/// </summary>
		/// <returns></returns>
		public string GetInvalidMessage()
		{
			return this.m_InvalidMessage;
		}

		/// <summary>
		/// 値が適正かを検証します
		/// </summary>
		/// <returns>検証結果</returns>
		public bool Validate()
		{
			// The message is cleared first so text from an earlier call cannot linger. Each field
			// then has its own try block, so every failing field adds one line.
			var errorMsg = new StringBuilder();
			m_InvalidMessage = string.Empty;

			try { ValidateTaskId(this.TaskId, true, this.TaskId); }
			catch (TORMETO.BaseFramework.TormetoBEException ex) { errorMsg.AppendLine(ex.Message); }

			try { ValidateSystemUserId(this.SystemUserId, true, this.SystemUserId); }
			catch (TORMETO.BaseFramework.TormetoBEException ex) { errorMsg.AppendLine(ex.Message); }

			try { ValidateStatus(this.Status, true, this.Status); }
			catch (TORMETO.BaseFramework.TormetoBEException ex) { errorMsg.AppendLine(ex.Message); }

			try { ValidateNoticeTime(this.NoticeTime, true, this.NoticeTime); }
			catch (TORMETO.BaseFramework.TormetoBEException ex) { errorMsg.AppendLine(ex.Message); }

			try { ValidateCompleteTime(this.CompleteTime, true, this.CompleteTime); }
			catch (TORMETO.BaseFramework.TormetoBEException ex) { errorMsg.AppendLine(ex.Message); }

			// The StringBuilder length is the only signal of failure. The method returns false
			// after storing the joined lines.
			if (errorMsg.Length > 0)
			{
				m_InvalidMessage = errorMsg.ToString();
				return false;
			}
			return true;
		}

		/// <summary>
		/// オブジェクトのコピー
		/// </summary>
		/// <param name="obj">コピー先</param>
		public new void CopyTo(BEReminderTaskMember obj)
		{
			// Hides the base CopyTo to take this type; the base method does the copying.
			base.CopyTo(obj);
		}

		/// <summary>
		/// オブジェクトのコピーを作成
		/// </summary>
		/// <returns>オブジェクトのコピー</returns>
		public new BEReminderTaskMember Clone()
		{
			// Casts the base clone so callers get a typed copy.
			return (BEReminderTaskMember)base.Clone();
		}

		#endregion
	}
}
