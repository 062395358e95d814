/*
 * Models one reminder activity record: its keys, type, caption, text and creation time, plus
 * display helpers that turn CreateTime into relative or fixed-format text and flatten Text to one
 * line. Each field has a static Validate method that can be called alone with throwOnError false,
 * or with throwOnError true as Validate does, so that failures arrive as TormetoBEException.
 * Validate runs all of them, gathers every failure message into m_InvalidMessage, and returns
 * false if any check failed. GetInvalidMessage returns what the most recent Validate call stored,
 * so its text only has meaning after Validate has run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Microsoft.Win32;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダーアクティビティエンティティ
    /// </summary>
    public class BEReminderActivity : BusinessEntityBase, IMasterIntId
    {
        /// <summary>
        /// リマインダーアクティビティエンティティ名
        /// </summary>
        public const string EntityName = "リマインダーアクティビティ";

        /// <summary>
        /// データ更新ロック名
        /// </summary>
        public const string LockName = "Reminder_Global_Activity";

        /// <summary>
        /// 物理テーブル名
        /// </summary>
        public const string PhysicalTableName = "Reminder_Global_Activity";

        /// <summary>
        /// IDの表示名
        /// </summary>
        public const string IdCaption = "ID";

        /// <summary>
        /// タスクIDの表示名
        /// </summary>
        public const string TaskIdCaption = "タスクID";

        /// <summary>
        /// タスク名の表示名
        /// </summary>
        public const string TaskNameCaption = "タスク名";

        /// <summary>
        /// ユーザーIDの表示名
        /// </summary>
        public const string SystemUserIdCaption = "システムユーザーID";

        /// <summary>
        /// ユーザー名の表示名
        /// </summary>
        public const string SystemUserNameCaption = "システムユーザー名";

        /// <summary>
        /// 番号の表示名
        /// </summary>
        public const string NumberCaption = "番号";

        /// <summary>
        /// 状態の表示名
        /// </summary>
        public const string StatusCaption = "状態";

        /// <summary>
        /// アクティビティの種類名
        /// </summary>
        public const string ActivityTypeCaption = "アクティビティの種類";

        /// <summary>
        /// 種類の表示名
        /// </summary>
        public const string CaptionCaption = "種類";

        /// <summary>
        /// 内容の表示名
        /// </summary>
        public const string TextCaption = "内容";

        /// <summary>
        /// 作成日時の表示名
        /// </summary>
        public const string CreateTimeCaption = "作成日時";

        /// <summary>
        /// 種類の文字最大数
        /// </summary>
        public const int CaptionLength = 90;

        /// <summary>
        /// 最少数
        /// </summary>
        public const int MinNumber = 0;

        /// <summary>
        /// ID値
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// タスクID値
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// タスク名値
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// ユーザーID値
        /// </summary>
        public string SystemUserId { get; set; }

        /// <summary>
        /// 連番値
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// 状態値
        /// </summary>
        public ReminderActivityStatus Status { get; set; }

        /// <summary>
        /// アクティビティの種類値
        /// </summary>
        [ToStringParameter]
        public ReminderActivityType ActivityType { get; set; }

        /// <summary>
        /// 種類値
        /// </summary>
        [ToStringParameter]
        public string Caption { get; set; }

        /// <summary>
        /// 内容値
        /// </summary>
        [ToStringParameter, AllowNewLine]
        public string Text { get; set; }

        /// <summary>
        /// 作成日時値
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 履歴有無値
        /// </summary>
        public bool HasHistory { get; set; }

        /// <summary>
        /// ログイン中のユーザー有無値
        /// </summary>
        public bool IsCurrentUser { get; set; }

        /// <summary>
        /// 項目が変更されたかを示す
        /// </summary>
        public bool IsChanged { get; set; }

        /// <summary>
        /// 内容値
        /// </summary>
        public string SingleLineText { get { return (this.Text ?? string.Empty).Replace(Environment.NewLine, " "); } }

        /// <summary>
        /// Builds a relative age for display from CreateTime and the current clock, tested from the
        /// largest unit down: a formatted date for six or more whole days, then whole days, then
        /// yesterday, then hours, then minutes. Only the integer component of each TimeSpan part is
        /// used, so partial units are dropped rather than rounded.
        /// </summary>
        public string TimeText
        {
            get
            {
                // CreateTime is read once into a local so that the range test and the age
                // calculation use the same value.
                var time = this.CreateTime;
                // Times earlier than IntDate.MinDate yield an empty string instead of an age.
                if (time < (DateTime)IntDate.MinDate || DateTime.MaxValue < time)
                {
                    return string.Empty;
                }
                // The age is measured against DateTime.Now, so the same entity shows different
                // text as time passes. A freshly constructed entity shows 0分前 because the
                // constructor sets CreateTime to Now.
                var dif = DateTime.Now - time;
                // Days counts whole days only. 5 days 23 hours gives 5 and falls through to the
                // 5日前 branch, while 6 days 1 hour gives the formatted date.
                if (dif.Days > 5)
                {
                    return time.ToSeirekiString("yyyy/MM/dd (ddd)");
                }
                else if (dif.Days > 1)
                {
                    // Covers 2 to 5 whole days, e.g. an age of 3 days 4 hours becomes 3日前.
                    return string.Format("{0}日前", dif.Days);
                }
                else if (dif.Days == 1)
                {
                    // Anything from exactly 24 hours up to just under 48 hours reports yesterday,
                    // e.g. an age of 1 day 20 hours.
                    return "昨日";
                }
                else if (dif.Hours >= 1)
                {
                    // Below one day, Hours is the hour component, so an age of 5 hours 50 minutes
                    // shows 5時間前.
                    return string.Format("{0}時間前", dif.Hours);
                }
                else
                {
                    // Below one hour only the minute component remains, so 40 minutes 59 seconds
                    // shows 40分前 and anything under a minute shows 0分前.
                    return string.Format("{0}分前", dif.Minutes);
                }
            }
        }

        /// <summary>
        /// Gives the full creation timestamp, unlike TimeText, which shows a relative age.
        /// </summary>
        public string LongTimeText
        {
            get
            {
                // InvariantCulture keeps the '/' and ':' in the pattern literal and the year
                // Gregorian, whatever the current culture's separators and calendar are. HH gives
                // a 24-hour clock.
                return this.CreateTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
        }

        // [高] フィールド値の初期値 ここから >>>>--------
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEReminderActivity()
            : base()
        {
            // A new entity is stamped with the current local time, so CreateTime holds a value
            // even if a caller never assigns it.
            this.CreateTime = DateTime.Now;
        }

        /// <summary>
        /// 「ID値」が異常か検証する
        /// </summary>
        /// <param name="id">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateId(int id, bool throwOnError = false, object tag = null)
        {
            // The id is compared against 0. A new entity's Id starts at the int default of 0, and
            // Validate runs this check with the Id itself as tag.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckGreater(id, 0, IdCaption, tag);
            });
        }

        /// <summary>
        /// 「タスクID値」が異常か検証する
        /// </summary>
        /// <param name="taskId">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateTaskId(int taskId, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckGreater(taskId, 0, TaskIdCaption, tag);
            });
        }

        /// <summary>
        /// 「タスク名値」が異常か検証する
        /// </summary>
        /// <param name="taskName">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateTaskName(string taskName, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // TaskName is only length-checked against CaptionLength (90). Unlike SystemUserId
                // and Caption, it gets no null or empty check here.
                EntityValidator.CheckLength(taskName, CaptionLength, TaskNameCaption, tag);
            });
        }

        /// <summary>
        /// 「ユーザーID値」が異常か検証する
        /// </summary>
        /// <param name="systemUserId">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateSystemUserId(string systemUserId, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Null is checked first, then empty, then length against the shared CaptionLength
                // limit of 90.
                EntityValidator.CheckNull(systemUserId, SystemUserIdCaption, tag);
                EntityValidator.CheckEmpty(systemUserId, SystemUserIdCaption, tag);
                EntityValidator.CheckLength(systemUserId, CaptionLength, SystemUserIdCaption, tag);
            });
        }

        /// <summary>
        /// 「連番値」が異常か検証する
        /// </summary>
        /// <param name="number">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateNumber(int number, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckGreater(number, 0, NumberCaption, tag);
            });
        }

        /// <summary>
        /// 「状態値」が異常か検証する
        /// </summary>
        /// <param name="status">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateStatus(ReminderActivityStatus status, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // The enum type is passed with the value so that the check can work from the
                // members of ReminderActivityStatus rather than from the raw integer alone.
                EntityValidator.CheckEnum(status, typeof(ReminderActivityStatus), StatusCaption, tag);
            });
        }

        /// <summary>
        /// 「アクティビティの種類値」が異常か検証する
        /// </summary>
        /// <param name="status">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateActivityType(ReminderActivityType status, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckEnum(status, typeof(ReminderActivityType), ActivityTypeCaption, tag);
            });
        }

        /// <summary>
        /// 「種類値」が異常か検証する
        /// </summary>
        /// <param name="caption">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateCaption(string caption, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Caption gets the same null, empty and 90-character checks as SystemUserId.
                EntityValidator.CheckNull(caption, CaptionCaption, tag);
                EntityValidator.CheckEmpty(caption, CaptionCaption, tag);
                EntityValidator.CheckLength(caption, CaptionLength, CaptionCaption, tag);
            });
        }

        /// <summary>
        /// 「内容値」が異常か検証する
        /// </summary>
        /// <param name="text">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateText(string text, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
            });
        }

        /// <summary>
        /// 「作成日時値」が異常か検証する
        /// </summary>
        /// <param name="createtTime">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateCreateTime(DateTime createtTime, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckDateEmpty(createtTime, false, CreateTimeCaption, tag);
            });
        }


        /// <summary>
        /// エンティティ不正の際には通知メッセージを返却する
        /// </summary>
        /// <returns>通知メッセージ</returns>
        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// エンティティが異常値であるかの検証
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // Each field below is checked in its own try block, so one failure does not stop the
            // later checks. The messages are joined one per line in field order.
            StringBuilder message = new StringBuilder();
            // Clearing the stored message first means a passing run erases the text left by an
            // earlier failed run.
            this.m_InvalidMessage = string.Empty;

            try
            {
                // The field's own value goes in as tag, the user data handed to the exception.
                // Passing throwOnError true is what turns a failed check into the exception caught
                // below.
                ValidateId(this.Id, true, this.Id);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            try
            {
                ValidateTaskId(this.TaskId, true, this.TaskId);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

			try
			{
				ValidateTaskName(this.TaskName, true, this.TaskName);
			}
			catch (TormetoBEException e)
			{
				message.AppendLine(e.Message);
			}

			try
            {
                ValidateSystemUserId(this.SystemUserId, true, this.SystemUserId);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            try
            {
                ValidateNumber(this.Number, true, this.Number);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            try
            {
                ValidateStatus(this.Status, true, this.Status);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

			try
			{
				ValidateActivityType(this.ActivityType, true, this.ActivityType);
			}
			catch (TormetoBEException e)
			{
				message.AppendLine(e.Message);
			}

			try
			{
				ValidateCaption(this.Caption, true, this.Caption);
			}
			catch (TormetoBEException e)
			{
				message.AppendLine(e.Message);
			}

			try
			{
				ValidateText(this.Text, true, this.Text);
			}
			catch (TormetoBEException e)
			{
				message.AppendLine(e.Message);
			}

			try
			{
				ValidateCreateTime(this.CreateTime, true, this.CreateTime);
			}
			catch (TormetoBEException e)
			{
				message.AppendLine(e.Message);
			}

			// 異常値が存在した場合、エラー通知
			if (0 < message.Length)
            {
                // The stored text ends with a line break after the last message, because
                // AppendLine adds one after each message.
                this.m_InvalidMessage = message.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// エンティティ複製
        /// </summary>
        /// <param name="obj">複製先</param>
        public void CopyTo(BEReminderActivity obj)
        {
            // Copying is done by the base class through its object-typed CopyTo. Which members are
            // copied, and how deeply, is decided there.
            base.CopyTo((object)obj);
        }

        /// <summary>
        /// オブジェクト複製
        /// </summary>
        /// <returns>複製したエンティティ</returns>
        public new BEReminderActivity Clone()
        {
            // Declared new rather than override, so the typed result comes back only when Clone is
            // called through a BEReminderActivity reference. Through a base-type reference, the
            // base Clone runs directly.
            return (BEReminderActivity)base.Clone();
        }
    }
}
