/*
 * Holds one reminder task: its stored fields, its child lists (check list, members, target
 * programs, activities, files) and an optional schedule, notice and current-user member. From
 * these it derives display values: the filter bucket, progress text, inbox group name, short date
 * texts and a relative last-update text. Several of these read DateTime.Now or DateTime.Today, so
 * their result depends on when they are read. Validation has two layers. Static per-field
 * validators wrap EntityValidator checks in ValidateItemHelper. The instance Validate runs each of
 * them, then the children's own Validate and duplicate-key checks, and keeps the joined errors for
 * GetInvalidMessage. Clone re-links CurrentMember into the cloned Members list.
 */
using TORMETO.BaseFramework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダータスク情報クラス。
    /// </summary>
    public class BEReminderTask
        : BusinessEntityBase,
        IBusinessEntityBase,
        IEntityId,
        IEntityUpdateTime,
        IMasterIntId,
        IMasterEntity
    {
        #region [定数]

        #region エンティティ情報

        /// <summary>
        /// エンティティ名。
        /// </summary>
        public const string EntityName = "リマインダータスク";

        /// <summary>
        /// 楽観的排他ロックレジストリ。
        /// </summary>
        public const string LockName = "Reminder_Global_Task";

        /// <summary>
        /// テーブル名。
        /// </summary>
        public const string PhysicalTableName = "Reminder_Global_Task";

        #region 日付書式

        /// <summary>
        /// 日付表示書式
        /// </summary>
        public const string DateFormat = "yyyy/MM/dd (ddd)";

        /// <summary>
        /// 日付表示書式(短)
        /// </summary>
        public const string ShortDateFormat = "MM/dd (ddd)";

        #endregion 日付書式

        #region グループ

        /// <summary>
        /// 受信箱グループ名 (過去)
        /// </summary>
        public static readonly string[] GroupNamesPast = { "今日", "昨日", "一昨日", "今週", "先週", "今月", "先月" };

        /// <summary>
        /// 受信箱グループ名 (未来)
        /// </summary>
        public static readonly string[] GroupNamesFuture = { "今日", "明日", "明後日", "今週", "来週", "今月", "来月" };

        #endregion グループ

        #endregion エンティティ情報

        #region 項目情報

        #region 名称

        /// <summary>
        /// 「ID」の項目名称。
        /// </summary>
        public const string IdCaption = "ID";

        /// <summary>
        /// 「スケジュールID」の項目名称。
        /// </summary>
        public const string SceduleIdCaption = "スケジュールID";

        /// <summary>
        /// 「タスク名」の項目名称。
        /// </summary>
        public const string NameCaption = "タスク名";

        /// <summary>
        /// 「メッセージ」の項目名称。
        /// </summary>
        public const string MessageCaption = "メッセージ";

        /// <summary>
        /// 「状態」の項目名称。
        /// </summary>
        public const string StatusCaption = "状態";

        /// <summary>
        /// 「開始日」の項目名称。
        /// </summary>
        public const string StartDateCaption = "開始日";

        /// <summary>
        /// 「期限」の項目名称。
        /// </summary>
        public const string DueDateCaption = "期限";

        /// <summary>
        /// 「作成日時」の項目名称。
        /// </summary>
        public const string CreateTimeCaption = "作成日時";

        /// <summary>
        /// 「更新日時」の項目名称。
        /// </summary>
        public const string UpdateTimeCaption = "更新日時";

        #endregion 名称

        #region 桁数

        /// <summary>
        /// 「タスク名」の項目桁数。
        /// </summary>
        public const int NameLength = 90;

        /// <summary>
        /// 「メッセージ」の項目桁数。
        /// </summary>
        public const int MessageLength = 1000;

        #endregion 桁数

        #region 項目定義体

        #region ID

        /// <summary>
        /// ID。
        /// </summary>
        public int Id { get; set; }

        #endregion ID

        #region スケジュールID

        /// <summary>
        /// スケジュールID。
        /// </summary>
        public int ScheduleId { get; set; }

        #endregion スケジュールID

        #region タスク名

        /// <summary>
        /// タスク名。
        /// </summary>
        [ToStringParameter]
        public string Name { get; set; }

        #endregion タスク名

        #region メッセージ

        /// <summary>
        /// メッセージ。
        /// </summary>
        [AllowNewLine]
        public string Message { get; set; }

        #endregion メッセージ

        #region 状態

        /// <summary>
        /// 状態。
        /// </summary>
        public ReminderTaskStatus Status { get; set; }

        #endregion 状態

        #region 開始日

        /// <summary>
        /// 開始日。
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 開始日。
        /// </summary>
        public IntDate StartIntDate
        {
            // Reads StartDate converted to an IntDate; this is the IntDate view of the same stored
            // value.
            get { return (IntDate)StartDate; }
            // IntDate.Empty is stored as DateTime.MinValue, the value the rest of the class treats
            // as "no date": ToShortDateString shows it as "-".
            set { StartDate = value == IntDate.Empty ? DateTime.MinValue : (DateTime)value; }
        }

        #endregion 開始日

        #region 期限

        /// <summary>
        /// 期限。
        /// </summary>
        public DateTime DueDate { get; set; }

        /// <summary>
        /// 期限。
        /// </summary>
        public IntDate DueIntDate
        {
            // Same IntDate view as StartIntDate, but over DueDate.
            get { return (IntDate)DueDate; }
            // Empty maps to DateTime.MinValue. For DueDate this is also the constructor default,
            // and ValidateTerm skips its ordering check for it, so MinValue here means the task
            // has no due date.
            set { DueDate = value == IntDate.Empty ? DateTime.MinValue : (DateTime)value; }
        }

        #endregion 期限

        #region 作成日時

        /// <summary>
        /// 作成日時。
        /// </summary>
        public DateTime CreateTime { get; set; }

        #endregion 作成日時

        #region 更新日時

        /// <summary>
        /// 更新日時。
        /// </summary>
        public DateTime UpdateTime { get; set; }

        #endregion 更新日時

        #region チェックリスト

        /// <summary>
        /// チェックリスト。
        /// </summary>
        public List<BEReminderCheckListItem> CheckList { get; set; }

        #endregion チェックリスト

        #region メンバー

        /// <summary>
        /// メンバー。
        /// </summary>
        public List<BEReminderTaskMember> Members { get; set; }

        #endregion メンバー

        #region 現在のユーザーのメンバー項目

        /// <summary>
        /// 現在のユーザーのメンバー項目 (許容値: メンバー項目、nullの場合が有り)。
        /// </summary>
        public BEReminderTaskMember CurrentMember { get; set; }

        #endregion 現在のユーザーのメンバー項目

        #region 対象処理

        /// <summary>
        /// 対象処理。
        /// </summary>
        public List<BEReminderTaskProgram> Programs { get; set; }

        #endregion 対象処理

        #region 履歴

        /// <summary>
        /// 履歴。
        /// </summary>
        public List<BEReminderActivity> Activities { get; set; }

        #endregion 履歴

        #region 添付書類

        /// <summary>
        /// 添付書類。
        /// </summary>
        public List<BEReminderTaskFile> Files { get; set; }

        #endregion 添付書類

        #region 所属スケジュール

        /// <summary>
        /// 所属スケジュール (NULLの場合あり)。
        /// </summary>
        public BEReminderSchedule Schedule { get; set; }

        #endregion 所属スケジュール

        #region リマインダー

        /// <summary>
        /// リマインダー (許容値: リマインダー、nullの場合が有り)。
        /// </summary>
        public BEReminderNotice Notice { get; set; }

        #endregion リマインダー

        #region タスクフィルタ種別

        /// <summary>
        /// タスクフィルタ種別。
        /// </summary>
        public ReminderTaskFilterType FilterType
        {
            get
            {
                // A closed task counts as complete before the current member is looked at, even if
                // that member has not completed it.
                if (Status == ReminderTaskStatus.Close)
                {
                    return ReminderTaskFilterType.Complete;
                }
                else if (CurrentMember != null)
                {
                    // With a member row for the current user, that member's own state decides the
                    // bucket.
                    if (CurrentMember.Status == ReminderTaskMemberStatus.Complete)
                    {
                        return ReminderTaskFilterType.Complete;
                    }
                    else if (CurrentMember.NoticeTime > DateTime.Now)
                    {
                        return ReminderTaskFilterType.Snooze;
                    }
                    else
                    {
                        return ReminderTaskFilterType.Inbox;
                    }
                }
                else
                {
                    // No member row for the current user and not closed falls back to Inbox.
                    return ReminderTaskFilterType.Inbox;
                }
            }
        }

        #endregion タスクフィルタ種別

        #region 進捗

        /// <summary>
        /// 進捗
        /// </summary>
        public string Progress
        {
            get
            {
                // A non-empty check list takes precedence; member progress is used only when the
                // check list is empty. Both lists must be non-null, which the constructor ensures
                // unless a caller replaces them with null.
                if (CheckList.Count > 0)
                {
                    return ProgressCheckList;
                }
                return ProgressMember;
            }
        }

        /// <summary>
        /// 進捗 (メンバー)
        /// </summary>
        public string ProgressMember
        {
            get
            {
                // With no members there is nothing to count, so "-" is returned instead of "0/0人".
                if (Members.Count == 0)
                {
                    return "-";
                }

                // Counts members whose status is Complete. For example, 2 of 3 gives "2/3人", 3 of
                // 3 gives "完了", and 0 of 3 gives "0/3人".
                int count = Members.Count(member => member.Status == ReminderTaskMemberStatus.Complete);
                if (count == Members.Count)
                {
                    return "完了";
                }
                return $"{count}/{Members.Count}人";
            }
        }

        /// <summary>
        /// 進捗 (チェックリスト)
        /// </summary>
        public string ProgressCheckList
        {
            get
            {
                // An empty check list returns "-" before the division below, which would otherwise
                // divide by zero.
                if (CheckList.Count == 0)
                {
                    return "-";
                }

                // Integer arithmetic: the count is multiplied by 100 before dividing, so the
                // percentage is truncated, not rounded. For example, 1 of 3 done gives 100/3 =
                // "33%", 2 of 3 gives 200/3 = "66%", and 3 of 3 gives "100%".
                return $"{CheckList.Count(item => item.Status == ReminderCheckListItemStatus.Complete) * 100 / CheckList.Count}%";
            }
        }

        #endregion 進捗

        #region グループ名

        /// <summary>
        /// グループ名を取得します。
        /// </summary>
        public string GroupName
        {
            get
            {
                // Without a member row for the current user the task gets no group label at all.
                if (CurrentMember == null)
                {
                    return null;
                }

                DateTime targetDate;
                // Completed tasks are dated by when the member completed them, or by the task's
                // UpdateTime when CompleteTime is unset (MinValue), as for a task closed while the
                // member was not complete. Every other task is dated by the member's NoticeTime.
                // Only the date part is kept, so the comparisons below are day-based.
                if (FilterType == ReminderTaskFilterType.Complete)
                {
                    if (CurrentMember.CompleteTime != DateTime.MinValue)
                    {
                        targetDate = CurrentMember.CompleteTime.Date;
                    }
                    else
                    {
                        targetDate = this.UpdateTime.Date;
                    }
                }
                else
                {
                    targetDate = CurrentMember.NoticeTime.Date;
                }

                // Exact-day labels are checked first, so a date that is both yesterday and within
                // this week is labelled "昨日", not "今週".
                if (targetDate == DateTime.Today)
                {
                    return "今日";
                }

                if (targetDate == DateTime.Today.AddDays(-1))
                {
                    return "昨日";
                }

                if (targetDate == DateTime.Today.AddDays(-2))
                {
                    return "一昨日";
                }

                if (targetDate == DateTime.Today.AddDays(1))
                {
                    return "明日";
                }

                if (targetDate == DateTime.Today.AddDays(2))
                {
                    return "明後日";
                }


                // Weeks start on Sunday. The loop walks back from today to the most recent Sunday,
                // which is today itself when today is Sunday, so it runs at most six times.
                DayOfWeek sunday = DayOfWeek.Sunday;
                DateTime clndSun = DateTime.Today;
                while (clndSun.DayOfWeek != sunday)
                {
                    clndSun = clndSun.AddDays(-1);
                }
                // Example: if today is Wednesday the 10th, clndSun is Sunday the 7th. "今週" is the
                // 7th up to but not including the 14th, "先週" is the previous Sunday up to the 6th,
                // and "来週" is the 14th to the 20th. The bounds are half-open, so each date falls
                // in one week only.
                DateTime clndWk = clndSun.AddDays(7);   //	来週の日曜日
                if (clndSun <= targetDate && targetDate < clndWk)
                {
                    return "今週";
                }
                if (clndSun.AddDays(-7) <= targetDate && targetDate < clndSun)
                {
                    return "先週";
                }
                DateTime clndNxWk = clndWk.AddDays(7);  //	再来週の日曜
                if (clndWk <= targetDate && targetDate < clndNxWk)
                {
                    return "来週";
                }

                // Month grouping uses the 1st of the current month. If this is month 5, a date in
                // month 3 or earlier gets a year-and-month label such as "…年03月", month 4 gives
                // "先月", month 5 gives "今月", month 6 gives "来月", and month 7 or later gets the
                // year-and-month label. These labels can fall outside GroupNamesPast and
                // GroupNamesFuture.
                DateTime clndMnth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1); //	今月の月初日
                DateTime clndLstMn = clndMnth.AddMonths(-1);	//	先月
                if (targetDate < clndLstMn)
                {
                    return $"{targetDate.Year}年{targetDate.Month:D2}月";
                }
                // Reached only for dates on or after the start of last month, so this range is
                // exactly last month.
                if (targetDate < clndMnth)
                {
                    return "先月";
                }
                DateTime clndNxtMn2 = clndMnth.AddMonths(2);	//	再来月
                // Two or more months ahead is labelled by year and month, matching the treatment
                // of dates older than last month.
                if (targetDate >= clndNxtMn2)
                {
                    return $"{targetDate.Year}年{targetDate.Month:D2}月";
                }
                DateTime clndNxtMn = clndMnth.AddMonths(1);	//	来月
                if (targetDate >= clndNxtMn)
                {
                    return "来月";
                }
                return "今月";
            }
        }

        #endregion グループ名

        #region 開始日 文字列

        /// <summary>
        /// 開始日 を 文字列 に変換します。
        /// </summary>
        public string StartDateText
        {
            // A start date of DateTime.MinValue shows as "-"; any other value is formatted with
            // ShortDateFormat.
            get { return ToShortDateString(StartDate); }
        }

        #endregion 開始日 文字列

        #region 期限 文字列

        /// <summary>
        /// 期限 を 文字列 に変換します。
        /// </summary>
        public string DueDateText
        {
            // A due date of DateTime.MinValue (no due date, the constructor default) shows as "-".
            get { return ToShortDateString(DueDate); }
        }

        #endregion 期限 文字列

        #region 最終更新 文字列

        /// <summary>
        /// 最終更新 を 文字列 に変換します。
        /// </summary>
        public string LastUpdateText
        {
            get
            {
                // Elapsed time is measured from the local clock. The branches use whole days from
                // TimeSpan.Days, not calendar days.
                TimeSpan timeSpan = DateTime.Now - UpdateTime;
                // Example: 6 days 3 hours gives a full date, 3 days 2 hours gives "3日前", and 30
                // hours gives Days 1, so "昨日", even if UpdateTime was on the same calendar day two
                // days ago or on today's date minus one.
                if (timeSpan.Days > 5)
                {
                    return UpdateTime.ToSeirekiString("yyyy/MM/dd");
                }
                else if (timeSpan.Days > 1)
                {
                    return $"{timeSpan.Days}日前";
                }
                else if (timeSpan.Days == 1)
                {
                    return "昨日";
                }
                // Under 24 hours: 2 hours 15 minutes gives "2時間前", and 40 minutes gives "40分前".
                // Seconds are dropped, so anything under a minute shows "0分前".
                if (timeSpan.Hours >= 1)
                {
                    return $"{timeSpan.Hours}時間前";
                }
                else
                {
                    return $"{timeSpan.Minutes}分前";
                }
            }
        }

        #endregion 最終更新 文字列

        #region 繰返し設定 文字列

        /// <summary>
        /// 繰返し設定。
        /// </summary>
        public string RepertText
        {
            get
            {
                // A task without a schedule reports "なし"; otherwise the schedule's own RepeatText
                // is used unchanged.
                if (Schedule == null)
                {
                    return "なし";
                }
                return Schedule.RepeatText;
            }
        }

        #endregion 繰返し設定 文字列

        #region ツールチップ文字列 文字列

        /// <summary>
        /// ツールチップ文字列。
        /// </summary>
        public string ToolTipText
        {
            get
            {
                return Message;
            }
        }

        #endregion ツールチップ文字列 文字列

        #region 一括削除対象

        /// <summary>
        /// 一括削除対象。
        /// </summary>
        public bool IsDeleteTarget { get; set; }

        #endregion 一括削除対象

        #endregion 項目定義体

        #endregion 項目情報

        #endregion [定数]

        #region [メンバー変数]

        #region [private]

        #region 汎用

        /// <summary>
        /// エラーメッセージ。
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion 汎用

        #endregion [private]

        #endregion [メンバー変数]

        #region [プロパティ]

        #region [private]

        #region [tormetoFramework]

        /// <summary>
        /// 所属画面名。
        /// </summary>
        string IMasterEntity.DisplayEntity
        {
            // Explicit interface implementation, so it is reachable only through an IMasterEntity
            // reference; it always returns the EntityName constant.
            get { return EntityName; }
        }

        #endregion [tormetoFramework]

        #endregion [private]

        #endregion [プロパティ]

        #region [コンストラクタ]

        /// <summary>
        /// 既定値を決定してBEReminderTaskクラスの新しいインスタンスを初期化します。
        /// </summary>
        public BEReminderTask()
        {
            // Defaults: Name and Message start empty, the start date is today, and DueDate is
            // MinValue, meaning no due date. That passes ValidateTerm and displays as "-". The
            // five child lists start empty so that Progress, Validate and the duplicate checks can
            // enumerate them without null checks.
            Name = string.Empty;
            Message = string.Empty;
            StartDate = DateTime.Today;
            DueDate = DateTime.MinValue;
            CreateTime = DateTime.Now;
            UpdateTime = DateTime.Now;
            CheckList = new List<BEReminderCheckListItem>();
            Members = new List<BEReminderTaskMember>();
            Programs = new List<BEReminderTaskProgram>();
            Activities = new List<BEReminderActivity>();
            Files = new List<BEReminderTaskFile>();
        }

        #endregion [コンストラクタ]

        #region [public]

        #region [メソッド]

        /// <summary>
        /// 現在のユーザーの名前を取得します。
        /// </summary>
        /// <param name="logOnUserId">ログオンユーザーID</param>
        /// <returns>ユーザー名</returns>
        public string GetCurrentUserName(string logOnUserId)
        {
            // With no current member the name is null, so the result falls back to the "ID:" form
            // built from logOnUserId.
            string userName = CurrentMember?.SystemUserName;
            return GetActivityUserName(logOnUserId, userName);
        }

        /// <summary>
        /// 指定したユーザーの名前を取得します。
        /// </summary>
        /// <param name="userId">ユーザーID</param>
        /// <param name="userName">ユーザー名</param>
        /// <returns>ユーザー名</returns>
        public static string GetActivityUserName(string userId, string userName)
        {
            // Both null and empty names fall through. For example, userId "u01" with an empty
            // userName gives "ID:u01".
            if (!string.IsNullOrEmpty(userName))
            {
                return userName;
            }

            return "ID:" + userId;
        }

        #region private

        /// <summary>
        /// 短い形式の日付を文字列に変換します。
        /// </summary>
        /// <param name="date">日付</param>
        /// <returns>文字列</returns>
        private string ToShortDateString(DateTime date)
        {
            // MinValue is the "no date" value set through the IntDate setters and the
            // constructor's DueDate default.
            if (date == DateTime.MinValue)
            {
                return "-";
            }
            return date.ToSeirekiString(ShortDateFormat);
        }

        #endregion private

        #region 静的

        #region バリデーター

        #region [ID]

        /// <summary>
        /// 項目「ID」の入力チェックを行います。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="throwOnError">バリデートNGなら例外をスローするならtrue</param>
        /// <param name="tag">呼び出し元の連絡用タグ</param>
        /// <returns>エラーがなければtrue</returns>
        public static bool ValidateId(int id, bool throwOnError, object tag)
        {
            // Each static validator passes its checks as a lambda to ValidateItemHelper. Validate
            // calls these with throwOnError true and catches TormetoBEException, so errors are
            // collected rather than thrown out of Validate.
            return ValidateItemHelper(throwOnError, () =>
            {
                // The id is compared against 0 through CheckGreater, with IdCaption naming the
                // field in any message.
                EntityValidator.CheckGreater(id, 0, IdCaption, tag);
            });
        }

        #endregion [ID]

        #region [スケジュールID]

        /// <summary>
        /// 項目「スケジュールID」の入力チェックを行います。
        /// </summary>
        /// <param name="scheduleId">スケジュールID</param>
        /// <param name="throwOnError">バリデートNGなら例外をスローするならtrue</param>
        /// <param name="tag">呼び出し元の連絡用タグ</param>
        /// <returns>エラーがなければtrue</returns>
        public static bool ValidateScheduleId(int scheduleId, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckGreater(scheduleId, 0, SceduleIdCaption, tag);
            });
        }

        #endregion [スケジュールID]

        #region [タスク名]

        /// <summary>
        /// 項目「タスク名」の入力チェックを行います。
        /// </summary>
        /// <param name="name">名前</param>
        /// <param name="throwOnError">バリデートNGなら例外をスローするならtrue</param>
        /// <param name="tag">呼び出し元の連絡用タグ</param>
        /// <returns>エラーがなければtrue</returns>
        public static bool ValidateName(string name, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // The four checks run in sequence inside one lambda. If one throws, the later
                // checks are not reached in that call, so at most one Name error is reported per
                // Validate.
                EntityValidator.CheckNull(name, NameCaption, tag);
                EntityValidator.CheckLength(name, NameLength, NameCaption, tag);
                EntityValidator.CheckEmpty(name, NameCaption, tag);
                EntityValidator.CheckTextBoxSafeString(name, NameCaption, tag);
            });
        }

        #endregion [タスク名]

        #region [メッセージ]

        /// <summary>
        /// 項目「メッセージ」の入力チェックを行います。
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="throwOnError">バリデートNGなら例外をスローするならtrue</param>
        /// <param name="tag">呼び出し元の連絡用タグ</param>
        /// <returns>エラーがなければtrue</returns>
        public static bool ValidateMessage(string message, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Unlike ValidateName there is no null or empty check, and the safe-string check
                // uses the Multiline option, matching the AllowNewLine attribute on Message.
                EntityValidator.CheckLength(message, MessageLength, MessageCaption, tag);
                EntityValidator.CheckTextBoxSafeString(message, MessageCaption, tag, 
                    EntityValidator.TextBoxSafeStringOption.Multiline);
            });
        }
        #endregion [メッセージ]

        #region [状態]

        /// <summary>
        /// 項目「状態」の入力チェックを行います。
        /// </summary>
        /// <param name="status">状態</param>
        /// <param name="throwOnError">バリデートNGなら例外をスローするならtrue</param>
        /// <param name="tag">呼び出し元の連絡用タグ</param>
        /// <returns>エラーがなければtrue</returns>
        public static bool ValidateStatus(ReminderTaskStatus status, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Checks the value against the ReminderTaskStatus enum type.
                EntityValidator.CheckEnum(status, typeof(ReminderTaskStatus), StatusCaption, tag);
            });
        }

        #endregion [状態]

        #region [開始日]

        /// <summary>
        /// 項目「開始日」の入力チェックを行います。
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="throwOnError">バリデートNGなら例外をスローするならtrue</param>
        /// <param name="tag">呼び出し元の連絡用タグ</param>
        /// <returns>エラーがなければtrue</returns>
        public static bool ValidateStartDate(DateTime startDate, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // The flag passed here is false, while ValidateDueDate passes true to the same two
                // checks; that flag is the only difference between the two validators.
                EntityValidator.CheckDateEmpty((IntDate)startDate, false, StartDateCaption, tag);
                EntityValidator.CheckDateRange((IntDate)startDate, IntDate.MinDate, IntDate.MaxDate, false, StartDateCaption, tag);
            });
        }

        #endregion [開始日]

        #region [期限]

        /// <summary>
        /// 項目「期限」の入力チェックを行います。
        /// </summary>
        /// <param name="dueDate">期限</param>
        /// <param name="throwOnError">バリデートNGなら例外をスローするならtrue</param>
        /// <param name="tag">呼び出し元の連絡用タグ</param>
        /// <returns>エラーがなければtrue</returns>
        public static bool ValidateDueDate(DateTime dueDate, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Same checks as ValidateStartDate but with the flag set to true, for the due date
                // that may be left as MinValue.
                EntityValidator.CheckDateEmpty((IntDate)dueDate, true, DueDateCaption, tag);
                EntityValidator.CheckDateRange((IntDate)dueDate, IntDate.MinDate, IntDate.MaxDate, true, DueDateCaption, tag);
            });
        }

        #endregion [期限]

        #region [期間]

        /// <summary>
        /// 項目「期間」の入力チェックを行います。
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="dueDate">期限</param>
        /// <param name="throwOnError">バリデートNGなら例外をスローするならtrue</param>
        /// <param name="tag">呼び出し元の連絡用タグ</param>
        /// <returns>エラーがなければtrue</returns>
        public static bool ValidateTerm(DateTime startDate, DateTime dueDate, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // A MinValue due date skips the check. The comparison is strict, so equal start
                // and due dates pass. For example, start on the 10th with due on the 8th throws,
                // while start and due both on the 10th pass.
                if (dueDate != DateTime.MinValue && startDate > dueDate)
                {
                    // Thrown directly inside the lambda rather than through EntityValidator, and
                    // attributed to the due-date caption.
                    throw new TormetoBEException(DueDateCaption, "期限を開始日よりも前にすることはできません。", tag);
                }
            });
        }

        #endregion [期間]

        #region [作成日時]

        /// <summary>
        /// 項目「作成日時」の入力チェックを行います。
        /// </summary>
        /// <param name="createtTime">作成日時</param>
        /// <param name="throwOnError">バリデートNGなら例外をスローするならtrue</param>
        /// <param name="tag">呼び出し元の連絡用タグ</param>
        /// <returns>エラーがなければtrue</returns>
        public static bool ValidateCreateTime(DateTime createtTime, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Only the empty check applies to the creation time; there is no range check as
                // there is for the dates.
                EntityValidator.CheckDateEmpty((IntDate)createtTime, false, CreateTimeCaption, tag);
            });
        }

        #endregion [作成日時]

        #region [更新日時]

        /// <summary>
        /// 項目「更新日時」の入力チェックを行います。
        /// </summary>
        /// <param name="updateTime">更新日時</param>
        /// <param name="throwOnError">バリデートNGなら例外をスローするならtrue</param>
        /// <param name="tag">呼び出し元の連絡用タグ</param>
        /// <returns>エラーがなければtrue</returns>
        public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckDateEmpty((IntDate)updateTime, false, UpdateTimeCaption, tag);
            });
        }

        #endregion [更新日時]

        #endregion バリデーター

        #endregion 静的

        #endregion [メソッド]

        #region [BusinessEntityBase]

        #region [IBusinessEntityBase]

        #region メソッド

        /// <summary>
        /// 入力チェック：入力エラー内容を取得します。
        /// </summary>
        /// <returns>入力エラー内容</returns>
        public string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }

        /// <summary>
        /// 入力チェック：入力値が正しいかどうかを検査します。
        /// </summary>
        /// <returns>入力値が正しいならtrue</returns>
        public bool Validate()
        {
            // The message is reset before checking, so a later GetInvalidMessage reflects only
            // this run. Each field validator has its own try block, so one failure does not stop
            // the rest and every field error is collected. The tag passed is the field's own
            // value.
            StringBuilder message = new StringBuilder();

            m_InvalidMessage = string.Empty;

            try
            {
                ValidateId(Id, true, Id);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            try
            {
                ValidateScheduleId(ScheduleId, true, ScheduleId);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            try
            {
                ValidateName(Name, true, Name);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            try
            {
                ValidateMessage(Message, true, Message);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            try
            {
                ValidateStatus(Status, true, Status);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            try
            {
                ValidateStartDate(StartDate, true, StartDate);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            try
            {
                ValidateDueDate(DueDate, true, DueDate);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            try
            {
                ValidateTerm(StartDate, DueDate, true, DueDate);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            try
            {
                ValidateCreateTime(CreateTime, true, CreateTime);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            try
            {
                ValidateUpdateTime(UpdateTime, true, UpdateTime);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            // The notice is optional and validated only when present; its message is appended as a
            // whole.
            if (Notice != null && !Notice.Validate())
            {
                message.AppendLine(Notice.GetInvalidMessage());
            }

            // Each member validates itself. This and the loops below need the lists to be
            // non-null, as the constructor leaves them.
            Members.ForEach(member => 
            {
                if (!member.Validate())
                {
                    message.AppendLine(member.GetInvalidMessage());
                }
            });
            // Members are duplicates when they share a SystemUserId. Each duplicated key is
            // reported once however often it repeats; three members with the same id give one
            // message.
            SelectDuplicateItem(Members, member => member.SystemUserId).ForEach(key =>
            {
                message.AppendLine($"メンバー '{key}' は重複しています。");
            });

            Files.ForEach(file =>
            {
                if (!file.Validate())
                {
                    message.AppendLine(file.GetInvalidMessage());
                }
            });
            // File names compare with the default string equality, which is case-sensitive, so
            // "a.txt" and "A.txt" are not duplicates.
            SelectDuplicateItem(Files, file => file.FileName).ForEach(key =>
            {
                message.AppendLine($"添付書類 '{key}' は重複しています。");
            });

            Programs.ForEach(program =>
            {
                if (!program.Validate())
                {
                    message.AppendLine(program.GetInvalidMessage());
                }
            });
            // The key joins three fields with spaces into one string, so it compares by content.
            // For example, AppId "A", ProgramId "P1" and DataAreaName "D" give the key "A P1 D",
            // which also appears in the message.
            SelectDuplicateItem(Programs, program => program.AppId + " " + program.ProgramId + " " + program.DataAreaName)
                .ForEach(key =>
            {
                message.AppendLine($"対象処理 '{key}' は重複しています。");
            });

            CheckList.ForEach(item =>
            {
                if (!item.Validate())
                {
                    message.AppendLine(item.GetInvalidMessage());
                }
            });
            // Check-list items are duplicates when their Text values are equal.
            SelectDuplicateItem(CheckList, item => item.Text).ForEach(key =>
            {
                message.AppendLine($"チェックリスト項目 '{key}' は重複しています。");
            });

            // Activities are validated individually, but unlike the other child lists they get no
            // duplicate check.
            Activities.ForEach(activity =>
            {
                if (!activity.Validate())
                {
                    message.AppendLine(activity.GetInvalidMessage());
                }
            });

            // Any appended line means failure; the text stays available through GetInvalidMessage
            // until the next Validate call.
            if (message.Length > 0)
            {
                m_InvalidMessage = message.ToString();
                return false;
            }
            return true;
        }

        #region 静的

        /// <summary>
        /// コレクションから重複した要素のキーを選択します。
        /// </summary>
        /// <typeparam name="T">検索するキーの型</typeparam>
        /// <param name="collection">検索するコレクション</param>
        /// <param name="keySelector">キーを取得する関数</param>
        /// <returns>重複しているキー</returns>
        private static List<object> SelectDuplicateItem<T>(List<T> collection, Func<T, object> keySelector)
        {
            // GroupBy compares the object keys with default equality, so boxed ints and strings
            // compare by value and a null key forms its own group. Keys with two or more items are
            // returned in order of first appearance, one entry per key.
            return collection.GroupBy(keySelector)
                .Where(grouping => grouping.Count() >= 2)
                .Select(grouping => grouping.Key)
                .ToList();
        }

        #endregion 静的

        #endregion メソッド

        #endregion [IBusinessEntityBase]

        #region メソッド

        /// <summary>
        /// このインスタンスの内容をコピー先のオブジェクトにコピーします。
        /// </summary>
        /// <param name="obj">コピー先のオブジェクト</param>
        public new void CopyTo(BEReminderTask obj)
        {
            // Hides the base method only to offer a typed parameter; all copying is done by
            // base.CopyTo.
            base.CopyTo(obj);
        }

        /// <summary>
        /// このインスタンスの複製を作成します。
        /// </summary>
        /// <returns>オブジェクト</returns>
        public new BEReminderTask Clone()
        {
            // After base.Clone, CurrentMember is re-pointed to the entry in the clone's Members
            // list with the same SystemUserId. The clone's current member and its list entry are
            // then the same object, so a change through one is seen through the other. If no entry
            // matches, CurrentMember stays as base.Clone left it.
            BEReminderTask cloned = (BEReminderTask)base.Clone();

            // メンバー付け替え
            if (cloned.CurrentMember != null && cloned.Members != null)
            {
                var find = cloned.Members.Find(member => 
                    member.SystemUserId == cloned.CurrentMember.SystemUserId);
                if (find != null)
                {
                    cloned.CurrentMember = find;
                }
            }

            return cloned;
        }

        #endregion メソッド

        #endregion [BusinessEntityBase]

        #endregion [public]
    }
}
