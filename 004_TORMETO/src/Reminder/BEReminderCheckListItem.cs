/*
 * Represents one numbered item in a reminder task's checklist, with its text and status, and
 * carries the static rules used to check each field. Checked is a boolean view over Status.
 * Validate runs every field rule with throwOnError set and catches each TormetoBEException
 * separately, so one failure does not stop the rest. It joins the messages into the text that
 * GetInvalidMessage returns. EqualEntityKeys treats two items as the same entry when their task id
 * and text match.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダーチェックリストアイテムのエンティティ
    /// </summary>
    public class BEReminderCheckListItem : BusinessEntityBase
    {
        /// <summary>
        /// エンティティ名
        /// </summary>
        public const string EntityName = "リマインダーチェックリストアイテム";

        /// <summary>
        /// ロック名
        /// </summary>
        public const string LockName = "Reminder_Global_CheckListItem";

        /// <summary>
        /// 物理テーブル名
        /// </summary>
        public const string PhysicalTableName = "Reminder_Global_CheckListItem";

        /// <summary>
        /// タスクID項目名称
        /// </summary>
        public const string TaskIdCaption = "タスクID";

        /// <summary>
        /// 番号名称
        /// </summary>
        public const string NumberCaption = "番号";

        /// <summary>
        /// 内容名称
        /// </summary>
        public const string TextCaption = "内容";

        /// <summary>
        /// 状態項目名称
        /// </summary>
        public const string StatusCaption = "状態";

        /// <summary>
        /// 内容の長さ
        /// </summary>
        public const int TextLength = 90;

        /// <summary>
        /// 最小番号
        /// </summary>
        public const int MinNumber = 1;

        /// <summary>
        /// 最大番号
        /// </summary>
        public const int MaxNumber = 99;

        /// <summary>
        /// タスクID
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// 番号
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [ToStringParameter()]
        public string Text { get; set; }

        /// <summary>
        /// 状態
        /// </summary>
        public ReminderCheckListItemStatus Status { get; set; }

        /// <summary>
        /// チェック状態
        /// </summary>
        /// <remarks>
        /// 状態がCompleteならtrue。
        /// </remarks>
        public bool Checked
        {
            get { return Status == ReminderCheckListItemStatus.Complete; }
            set { Status = value ? ReminderCheckListItemStatus.Complete : ReminderCheckListItemStatus.Todo; }
        }

        /// <summary>
        /// キープロパティの値がx とy で等しいかどうか調べます
        /// </summary>
        /// <param name="x">リマインダーチェックリストアイテム エンティティ</param>
        /// <param name="y">リマインダーチェックリストアイテム エンティティ</param>
        /// <returns>true:キープロパティの値が等しい場合、false:それ以外の場合</returns>
        public static bool EqualEntityKeys(BEReminderCheckListItem x, BEReminderCheckListItem y)
        {
            // Number and Status are not part of the key, so two items with the same task and text
            // but different numbers count as equal. Both arguments must be non-null, because their
            // members are read directly.
            return (x.TaskId == y.TaskId
                && x.Text == y.Text);
        }

        /// <summary>
        /// タスクIDを判定
        /// </summary>
        /// <param name="taskId">チェック項目ID</param>
        /// <param name="throwOnError">エラー時にthrowするか</param>
        /// <param name="tag">エラー時のパラメータ</param>
        /// <returns>検証結果</returns>
        public static bool ValidateTaskId(int taskId, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
            {
                // The task id must pass CheckGreater against 0, and TaskIdCaption names the field
                // in the error.
                EntityValidator.CheckGreater(taskId, 0, TaskIdCaption, tag);
            });
        }

        /// <summary>
        /// 内容を判定
        /// </summary>
        /// <param name="text">内容</param>
        /// <param name="throwOnError">エラー時にthrowするか</param>
        /// <param name="tag">エラー時のパラメータ</param>
        /// <returns>検証結果</returns>
        public static bool ValidateText(string text, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
            {
                // The null check comes before the length check (TextLength, 90) and the emptiness
                // check, and all three report under TextCaption.
                EntityValidator.CheckNull(text, TextCaption, tag);
                EntityValidator.CheckLength(text, TextLength, TextCaption, tag);
                EntityValidator.CheckEmpty(text, TextCaption, tag);
            });
        }

        /// <summary>
        /// 番号を判定
        /// </summary>
        /// <param name="number">番号</param>
        /// <param name="throwOnError">エラー時にthrowするか</param>
        /// <param name="tag">エラー時のパラメータ</param>
        /// <returns>検証結果</returns>
        public static bool ValidateNumber(int number, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
            {
                // The bounds come from MinNumber (1) and MaxNumber (99), and both failures report
                // under the same caption.
                EntityValidator.CheckGreater(number, MinNumber, NumberCaption, tag);
                EntityValidator.CheckLessThan(number, MaxNumber, NumberCaption, tag);
            });
        }

        /// <summary>
        /// 状態を判定
        /// </summary>
        /// <param name="status">状態</param>
        /// <param name="throwOnError">エラー時にthrowするか</param>
        /// <param name="tag">エラー時のパラメータ</param>
        /// <returns>検証結果</returns>
        public static bool ValidateStatus(ReminderCheckListItemStatus status, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckEnum(status, typeof(ReminderCheckListItemStatus), StatusCaption, tag);
            });
        }

        /// <summary>
        /// 値を別の Business Entity オブジェクトにコピーします。
        /// </summary>
        /// <param name="obj">コピー先のオブジェクト</param>
        public void CopyTo(BEReminderCheckListItem obj)
        {
            base.CopyTo(obj);
        }

        /// <summary>
        /// クローンを作成
        /// </summary>
        /// <returns>作成したクローン</returns>
        public new BEReminderCheckListItem Clone()
        {
            // The cast succeeds only if base.Clone returns an object of this class or a derived
            // one; otherwise it throws InvalidCastException.
            return (BEReminderCheckListItem)base.Clone();
        }

        /// <summary>
        /// 正当性エラー時のメッセージ返却
        /// </summary>
        /// <returns>メッセージ (存在しない場合には空文字)</returns>
        public string GetInvalidMessage()
        {
            // Holds the messages from the most recent Validate call, one line per failed rule, and
            // is empty when that call passed or Validate has not run.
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
            // Cleared first so that a message from a previous failed call does not remain after a
            // passing one.
            m_InvalidMessage = string.Empty;

            // Each rule has its own try, so a failure in one does not skip the ones after it. With
            // throwOnError true, each failure arrives as a TormetoBEException whose message is
            // added as one line.
            try
            {
                // The value under test is also passed as the tag for the error.
                ValidateTaskId(this.TaskId, true, this.TaskId);
            }
            catch (TormetoBEException ex)
            {
                errorLog.AppendLine(ex.Message);
            }

            try
            {
                ValidateNumber(this.Number, true, this.Number);
            }
            catch (TormetoBEException ex)
            {
                errorLog.AppendLine(ex.Message);
            }

            try
            {
                // Text can be null here; ValidateText runs its null check before the length and
                // emptiness checks.
                ValidateText(this.Text, true, this.Text);
            }
            catch (TormetoBEException ex)
            {
                errorLog.AppendLine(ex.Message);
            }

            try
            {
                ValidateStatus(this.Status, true, this.Status);
            }
            catch (TormetoBEException ex)
            {
                errorLog.AppendLine(ex.Message);
            }

            // For example, if TaskId and Text both fail, the message holds two lines in rule order
            // (TaskId, Number, Text, Status) and false is returned.
            if (0 < errorLog.Length)
            {
                m_InvalidMessage = errorLog.ToString();
                return false;
            }

            return true;
        }
    }
}
