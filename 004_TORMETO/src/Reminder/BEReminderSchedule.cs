/*
 * Models one repeating reminder schedule, monthly or weekly, with a start date, an optional due
 * date and an end date, and expands it into dated BEReminderTask records. CreateTasks checks the
 * schedule with ValidateTaskValues, lets the lazy FindTaskStartDate yield one start date per month
 * or week up to the end, and gives each task a due date through CalcDueDate, which keeps the
 * schedule's start-to-due offset. The three-argument CreateTasks rebuilds an existing task list
 * after an edit, shifting cloned tasks picked by IsRefrectTarget with a function from
 * GetCalcDateFunction, while CreateNextSchedule copies the schedule forward by MaxRepeatCount
 * periods and regenerates its tasks. DateTime.MinValue in DueDate means no due date throughout,
 * and a start or due date on a month's last day keeps snapping to month end. Validate runs every
 * static Validate* check in throwing mode and stores the joined messages for GetInvalidMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダースケジュールレコード
    /// </summary>
    public class BEReminderSchedule : BusinessEntityBase, IMasterIntId, IMasterEntity
    {
        /// <summary>
        /// エンティティ名
        /// </summary>
        public const string EntityName = "リマインダースケジュール";

        /// <summary>
        /// ロック用エンティティ名
        /// </summary>
        public const string LockName = "Reminder_Global_Schedule";

        /// <summary>
        /// 物理テーブル名
        /// </summary>
        public const string PhysicalTableName = "Reminder_Global_Schedule";

        /// <summary>
        /// スケジュールID
        /// </summary>
        public const string IdCaption = "ID";

        /// <summary>
        /// スケジュール名
        /// </summary>
        public const string NameCaption = "スケジュール名";

        /// <summary>
        /// メッセージ
        /// </summary>
        public const string MessageCaption = "メッセージ";

        /// <summary>
        /// 開始日
        /// </summary>
        public const string StartDateCaption = "開始日";

        /// <summary>
        /// 期限日
        /// </summary>
        public const string DueDateCaption = "期限";

        /// <summary>
        /// 終了日
        /// </summary>
        public const string EndDateCaption = "終了日";

        /// <summary>
        /// スケジュールの種類
        /// </summary>
        public const string ScheduleTypeCaption = "スケジュールの種類";

        /// <summary>
        /// 作成日時
        /// </summary>
        public const string CreateTimeCaption = "作成日時";

        /// <summary>
        /// 更新日時
        /// </summary>
        public const string UpdateTimeCaption = "更新日時";

        /// <summary>
        /// スケジュール名の最大文字数
        /// </summary>
        public const int NameLength = 90;

        /// <summary>
        /// メッセージの最大文字数
        /// </summary>
        public const int MessageLength = 1000;

        /// <summary>
        /// リマインダースケジュールの開始可能回数の最大数
        /// </summary>
        public static int MaxRepeatCount = 12;

        /// <summary>
        /// リマインダースケジュールの開始可能回数の最小数
        /// </summary>
        public static int MinRepeatCount = 1;

        /// <summary>
        /// スケジュールID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// スケジュール名
        /// </summary>
        [ToStringParameter]
        public string Name { get; set; }

        /// <summary>
        /// メッセージ
        /// </summary>
        [AllowNewLine]
        public string Message { get; set; }

        /// <summary>
        /// 開始日
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 期限日
        /// </summary>
        public DateTime DueDate { get; set; }

        /// <summary>
        /// 終了日
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// スケジュールの種類
        /// </summary>
        public ReminderScheduleType ScheduleType { get; set; }

        /// <summary>
        /// 作成日時
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 新規作成時に自動生成されるリマインダータスク
        /// </summary>
        public List<BEReminderTask> Tasks { get; set; }

        /// <summary>
        /// 開始日と終了日の間
        /// </summary>
        public string ScheduleTermText
        {
            get
            {
                // Both dates are formatted with the framework's ToSeirekiString and joined by a
                // full-width tilde; EndDate is shown as stored, not recomputed from
                // ScheduleTermMonth or ScheduleTermWeek.
                return this.StartDate.ToSeirekiString("yyyy/MM/dd") + " ～ " + this.EndDate.ToSeirekiString("yyyy/MM/dd");
            }
        }

        /// <summary>
        /// リマインダースケジュールの期間（月）
        /// </summary>
        public int ScheduleTermMonth
        {
            get
            {
                // For a schedule that is not Monthly the month term is reported as MaxRepeatCount
                // (12), so the term check in the three-argument CreateTasks only really compares
                // the term that matches the type.
                if (this.ScheduleType != ReminderScheduleType.Monthly)
                {
                    return MaxRepeatCount;
                }
                // The count is inclusive and ignores days: calendar month difference plus one,
                // clamped to MinRepeatCount..MaxRepeatCount. A start in March and an end in the
                // following February gives 11 + 1 = 12; the constructor's AddMonths(11) default
                // also reads back as 12.
                return Math.Min(Math.Max(CalcMonthDifference(this.StartDate, this.EndDate) + 1, MinRepeatCount), MaxRepeatCount);
            }
            set
            {
                // Writing the month term on a weekly schedule is silently ignored and EndDate is
                // left unchanged.
                if (this.ScheduleType != ReminderScheduleType.Monthly)
                {
                    return;
                }
                // The value is applied as given and only the getter clamps it; a value of 3 from a
                // start on the 10th puts EndDate on the 10th two months later.
                var date = this.StartDate.AddMonths(value - 1);
                // A month-end start keeps the end on month end: AddMonths from a start on the 30th
                // of a 30-day month lands on the 30th of a 31-day month, and the snap moves it to
                // the 31st.
                if (IsLastDateOfMonth(this.StartDate))
                {
                    date = GetLastDateOfMonth(date);
                }

                this.EndDate = date;
            }
        }
        /// <summary>
        /// リマインダースケジュールの期間（週）
        /// </summary>
        public int ScheduleTermWeek
        {
            get
            {
                // As with the month term, a non-weekly schedule reports MaxRepeatCount here.
                if (this.ScheduleType != ReminderScheduleType.Weekly)
                {
                    return MaxRepeatCount;
                }
                // CalcWeekDifference truncates to whole weeks before the inclusive plus one, so
                // start and end 20 days apart give 2 + 1 = 3, the same as 14 days apart.
                return Math.Min(Math.Max(CalcWeekDifference(this.StartDate, this.EndDate) + 1, MinRepeatCount), MaxRepeatCount);
            }
            set
            {
                if (this.ScheduleType != ReminderScheduleType.Weekly)
                {
                    return;
                }
                // Value 3 puts EndDate 14 days after StartDate, which the getter reads back as 14
                // / 7 + 1 = 3.
                this.EndDate = this.StartDate.AddDays(7 * (value - 1));
            }
        }

        /// <summary>
        /// 繰り返し文字（毎月 34日 又は毎月 末日 or 毎週 月曜日）
        /// </summary>
        public string RepeatText
        {
            get
            {
                // Only StartDate decides the text; any type other than Monthly falls through to
                // the weekly wording.
                if (this.ScheduleType == ReminderScheduleType.Monthly)
                {
                    // The month-end wording depends on the start month's length, so a start on the
                    // 28th of a 28-day February counts as month end.
                    if (this.StartDate.Day == DateTime.DaysInMonth(this.StartDate.Year, this.StartDate.Month))
                    {
                        return "毎月 末日";
                    }
                    else
                    {
                        return "毎月 " + this.StartDate.Day + "日";
                    }
                }

                // The weekday is the short day name produced by ToSeirekiString with the "ddd"
                // pattern, followed by the weekday suffix.
                return "毎週 " + this.StartDate.ToSeirekiString("ddd") + "曜日";
            }
        }

        /// <summary>
        /// リマインダー・指示元
        /// </summary>
        public List<BEReminderTaskMember> Members { get; set; }

        /// <summary>
        /// リマインダー・指示元（担当者）
        /// </summary>
        public BEReminderTaskMember CurrentMember { get; set; }

        /// <summary>
        /// リマインダー・担当プログラム
        /// </summary>
        public List<BEReminderTaskProgram> Programs { get; set; }

        /// <summary>
        /// リマインダー・チェック項目
        /// </summary>
        public List<BEReminderCheckListItem> CheckList { get; set; }

        /// <summary>
        /// リマインダー・デフォルトタスクID
        /// </summary>
        public int DefaultTaskId { get; set; }

        /// <summary>
        /// Filled by Validate with the joined failure messages and returned by GetInvalidMessage;
        /// Validate resets it to empty at the start of each run.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// 新規作成用にクラスを初期化する
        /// </summary>
        public BEReminderSchedule()
        {
            this.Name = string.Empty;
            this.Message = string.Empty;
            this.StartDate = DateTime.Today;
            // MinValue is the "no due date" marker that CalcDueDate, CreateNextSchedule,
            // ValidateTerm and IsOverSafeYear all skip over.
            this.DueDate = DateTime.MinValue;
            // Eleven months after the start gives the default inclusive term of 12 months, equal
            // to MaxRepeatCount.
            this.EndDate = this.StartDate.AddMonths(11);
            this.CreateTime = DateTime.Now;
            this.UpdateTime = DateTime.Now;
            // The lists start empty rather than null, so Validate's Tasks.ForEach and
            // IsOverSafeYear's Tasks.Any can run on a freshly built schedule.
            this.Tasks = new List<BEReminderTask>();
            this.Members = new List<BEReminderTaskMember>();
            this.Programs = new List<BEReminderTaskProgram>();
            this.CheckList = new List<BEReminderCheckListItem>();
        }

        /// <summary>
        /// 指定された開始日で期限日を計算する
        /// </summary>
        /// <param name="taskStartDate">リマインダータスクの開始日</param>
        /// <returns>リマインダータスクの期限日</returns>
        public DateTime CalcDueDate(DateTime taskStartDate)
        {
            // Uses this schedule's type, start and due date; the result is MinValue whenever this
            // schedule has no due date.
            return CalcDueDate(this.ScheduleType, this.StartDate, this.DueDate, taskStartDate);
        }

        /// <summary>
        /// 指定された開始日で期限日を計算する
        /// </summary>
        /// <param name="scheduleType">リマインダースケジュールの種類</param>
        /// <param name="startDate">リマインダースケジュールの開始日</param>
        /// <param name="dueDate">リマインダースケジュールの期限日</param>
        /// <param name="taskStartDate">リマインダータスクの開始日</param>
        /// <returns>リマインダータスクの期限日</returns>
        public static DateTime CalcDueDate(ReminderScheduleType scheduleType, DateTime startDate, DateTime dueDate, DateTime taskStartDate)
        {
            // With no schedule due date every task also gets MinValue, so no offset is computed.
            if (dueDate == DateTime.MinValue)
            {
                return DateTime.MinValue;
            }

            // Monthly schedules keep the due date as a month offset, not a day offset, so tasks in
            // shorter or longer months still land on the intended day.
            if (scheduleType == ReminderScheduleType.Monthly)
            {
                // 毎月末日の期限日は、月末で計算する
                if (IsLastDateOfMonth(dueDate))
                {
                    // 指定された開始日の差分月を求める
                    var months = CalcMonthDifference(startDate, dueDate);
                    // Month-end due: the offset is the months from schedule start to due, applied
                    // to the task start and snapped to month end. Start on the 10th, due on the
                    // last day of the next month gives months = 1, so a task starting before a
                    // 31-day month is due on its 31st.
                    return GetLastDateOfMonth(taskStartDate.AddMonths(months));
                }
                else
                {
                    // 指定された開始日の差分月を求める
                    var months = CalcMonthDifference(startDate, taskStartDate);
                    // Otherwise the due date itself is moved by the task's month distance from the
                    // schedule start. Start on the 5th, due on the 20th of the same month: a task
                    // three months later is due on the 20th of its month, with AddMonths clamping
                    // the day in shorter months.
                    return dueDate.AddMonths(months);
                }
            }

            // 毎週の場合は、作成されたリマインダータスクの日付から求める
            var days = (dueDate - startDate).TotalDays; // 差分の日の計算
            // Weekly and any other type keep the exact start-to-due gap in days, fractional part
            // included; a due date 3 days after the schedule start makes every task due 3 days
            // after its own start.
            return taskStartDate.AddDays(days);
        }

        /// <summary>
        /// リマインダータスクの担当者が未登録の場合は、ログオンユーザIDをIDを返す
        /// </summary>
        /// <param name="logOnUserId">ログオンユーザID</param>
        /// <returns></returns>
        public string GetCurrentUserName(string logOnUserId)
        {
            // A null CurrentMember and an empty SystemUserName both fall through to the ID form.
            if (this.CurrentMember != null && !string.IsNullOrEmpty(this.CurrentMember.SystemUserName))
            {
                return this.CurrentMember.SystemUserName;
            }

            // The fallback is the literal prefix "ID:" followed by the given log-on ID, unchanged.
            return "ID:" + logOnUserId;
        }

        /// <summary>
        /// 繰り返し設定に基づいて、リマインダースケジュールを作成する
        /// </summary>
        /// <returns>繰り返した結果のリマインダースケジュールエンティティを返す
        /// </returns>
        public BEReminderSchedule CreateNextSchedule()
        {
            // Every date is moved by MaxRepeatCount periods, 12 months or 84 days, regardless of
            // the current term length.
            Func<DateTime, DateTime> calcNextDate;

            if (this.ScheduleType == ReminderScheduleType.Monthly)
            {
                // Monthly shift: AddMonths(12) keeps the same calendar day a year on, with the
                // month-end case handled inside.
                calcNextDate = date =>
                {
                    var value = date.AddMonths(MaxRepeatCount);
                    // A month-end date stays month end: the 28th of February in a non-leap year
                    // moves to the 29th when the following year is a leap year.
                    if (IsLastDateOfMonth(date))
                    {
                        return GetLastDateOfMonth(value);
                    }
                    else
                    {
                        return value;
                    }
                };
            }
            else // (ReminderScheduleType.Weekly)
            {
                // Any type other than Monthly is moved by 7 * MaxRepeatCount days.
                calcNextDate = date =>
                {
                    return date.AddDays(7 * MaxRepeatCount);
                };
            }

            // The copy gets Id 0 and new dates below, and its Tasks is replaced by CreateTasks at
            // the end, so the current schedule's task list is not carried over.
            var instance = this.Clone();

            // スケジュールマスタは新規登録扱いにする
            instance.Id = 0;

            // 開始日の計算
            instance.StartDate = calcNextDate(instance.StartDate);

            // 期限の計算
            if (instance.DueDate != DateTime.MinValue)
            {
                // Only a set due date is moved; shifting MinValue would turn the "no due date"
                // marker into a real date.
                instance.DueDate = calcNextDate(instance.DueDate);
            }

            // 終了日の計算
            instance.EndDate = calcNextDate(instance.EndDate);

            // タスクマスタの作成
            instance.Tasks = CreateTasks(instance);

            // Because Id was reset before CreateTasks, the new tasks carry ScheduleId 0, and Tasks
            // is null if the moved schedule fails ValidateTaskValues.
            return instance;
        }

        /// <summary>
        /// 指定されたリマインダースケジュールをもとに、リマインダータスク一覧を作成します
        /// </summary>
        /// <param name="target">リマインダースケジュールエンティティ</param>
        /// <returns>作成されたリマインダータスク一覧</returns>
        public static List<BEReminderTask> CreateTasks(BEReminderSchedule target)
        {
            // A null schedule is a programming error and throws; invalid contents instead return
            // null below.
            if (target == null) throw new TormetoArgumentException();

            // Validation runs without throwing, so callers must handle a null list rather than an
            // exception.
            if (ValidateTaskValues(target) == false)
            {
                return null;
            }

            // FindTaskStartDate is lazy, so its own argument checks run only when ToList
            // enumerates. Each task copies the schedule's Id, Name and Message, takes its due date
            // from the instance CalcDueDate, and receives the same CurrentMember reference.
            return FindTaskStartDate(target.StartDate, target.EndDate, target.ScheduleType)
                .Select(startDate => new BEReminderTask()
                {
                    ScheduleId           = target.Id,
                    Name                 = target.Name,
                    Message              = target.Message,
                    StartDate            = startDate,
                    DueDate              = target.CalcDueDate(startDate),
                    CurrentMember        = target.CurrentMember
                }).ToList();
        }

        /// <summary>
        /// 指定された比較元と比較先のリマインダースケジュールをもとに、
        /// 比較先のリマインダースケジュールに合わせて、リマインダータスク一覧を作成します
        /// </summary>
        /// <param name="source">比較元リマインダースケジュールエンティティ</param>
        /// <param name="target">比較先リマインダースケジュールエンティティ</param>
        /// <param name="reflectType">リマインダータスク反映タイプ</param>
        /// <returns>作成されたリマインダータスク一覧</returns>
        public static List<BEReminderTask> CreateTasks(BEReminderSchedule source, BEReminderSchedule target, ReminderScheduleReflectType reflectType)
        {
            // Both schedules are required; source is the saved state whose Tasks are rebuilt and
            // target holds the edited values.
            if (source == null) throw new TormetoArgumentException();
            if (target == null) throw new TormetoArgumentException();

            // Only the edited schedule is validated; an invalid target yields null, as in the
            // single-argument overload.
            if (ValidateTaskValues(target) == false)
            {
                return null;
            }

            // 期間の変更はNG
            if (source.ScheduleType != target.ScheduleType
                || source.ScheduleTermMonth != target.ScheduleTermMonth
                || source.ScheduleTermWeek != target.ScheduleTermWeek
            )
            {
                // Changing the type or the term length is refused with an exception, because
                // existing tasks can only be shifted, not added or removed.
                throw new System.InvalidOperationException();
            }

            // Stays null when the start date is unchanged, so task start dates are left as they
            // are.
            Func<DateTime, DateTime> calcStartDate = null;
            if (source.StartDate != target.StartDate)
            {
                // Built from the old and new schedule start, then applied to each selected task's
                // own start date.
                calcStartDate = GetCalcDateFunction(target.ScheduleType, source.StartDate, target.StartDate);
            }

            // source.Tasks must be non-null. The Where/Select that follows changes these clones in
            // place; its ToList only forces the lazy query to run and its list is discarded, so
            // result keeps every source task in original order, changed or not.
            var result = new List<BEReminderTask>(source.Tasks.Select(task => task.Clone()));
            // 対象となるリマインダータスク
            result.Where(task => IsRefrectTarget(task, reflectType)).Select(clonedTask => {
                // スケジュール内にある名前、メッセージが違ったら上書き
                if (source.Name != target.Name) {
                    // The name is overwritten only when the schedule name itself changed, so an
                    // unchanged schedule name leaves each task's name untouched.
                    clonedTask.Name = target.Name;
                }

                if (source.Message != target.Message) {
                    // Same rule as the name: the message is replaced only when the schedule's
                    // message changed.
                    clonedTask.Message = target.Message;
                }

                // 開始日をのばす
                if (calcStartDate != null) {
                    // Runs before the due date step, which depends on the already shifted start.
                    clonedTask.StartDate = calcStartDate(clonedTask.StartDate);
                }

                // 期限日をのばす
                if (source.StartDate != target.StartDate || source.DueDate != target.DueDate) {
                    // The due date is rebuilt from the target's start and due with the task's new
                    // start, so a start-only change still realigns due dates.
                    clonedTask.DueDate = CalcDueDate(target.ScheduleType, target.StartDate, target.DueDate, clonedTask.StartDate);

                }
                // The same clone is returned; nothing in the projection creates a new task.
                return clonedTask;
            }).ToList();

            // Tasks not selected by reflectType come back as unchanged clones.
            return result;
        }

        /// <summary>
        /// リマインダータスクの反映対象を判定して返す
        /// </summary>
        /// <param name="task">リマインダータスク</param>
        /// <param name="reflectType">リマインダータスクの反映タイプ</param>
        /// <returns></returns>
        public static bool IsRefrectTarget(BEReminderTask task, ReminderScheduleReflectType reflectType)
        {
            // 反映対象を選択し、リマインダータスクを作成する
            switch (reflectType)
            {
                // すべてのタスク
                case ReminderScheduleReflectType.All:
                    // Every task is reshaped, whatever its status or date.
                    return true;

                // 完了していないタスクのみ
                case ReminderScheduleReflectType.NotComplete:
                    // Only tasks in the Active status count; any other status is left as is.
                    return task.Status == ReminderTaskStatus.Active;

                // 未開始のタスクのみ(今日の日付で比較)
                case ReminderScheduleReflectType.NotStart:
                    // Strictly later than today, so a task starting today is no longer treated as
                    // unstarted; time of day on StartDate also counts.
                    return task.StartDate > DateTime.Today;

                case ReminderScheduleReflectType.None:
                default:
                    // An unknown reflect type behaves like None and changes no task.
                    return false;
            }
        }

        /// <summary>
        /// リマインダースケジュールの詳細情報妥当性検証
        /// </summary>
        /// <param name="target">リマインダースケジュールエンティティ</param>
        /// <returns>エラー結果</returns>
        private static bool ValidateTaskValues(BEReminderSchedule target)
        {
            // Checks run in a fixed order without throwing and stop at the first failure; no
            // message is kept, the result only decides whether CreateTasks returns null.
            if (ValidateName(target.Name) == false)
            {
                return false;
            }

            if (ValidateMessage(target.Message) == false)
            {
                return false;
            }

            if (ValidateStartDate(target.StartDate) == false)
            {
                return false;
            }

            if (ValidateDueDate(target.DueDate) == false)
            {
                return false;
            }

            if (ValidateEndDate(target.EndDate) == false) {
                return false;
            }

            // The due date may be unset; only a set due date earlier than the start fails.
            if (ValidateTerm(target.StartDate, target.DueDate) == false) {
                return false;
            }

            // Rejects an end before the start, which would otherwise make FindTaskStartDate throw
            // ArgumentException during enumeration.
            if (ValidateScheduleTerm(target.StartDate, target.EndDate) == false) {
                return false;
            }

            if (ValidateScheduleType(target.ScheduleType) == false) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// リマインダースケジュールの種類によって、
        /// 作成時のリマインダータスクの開始日一覧を計算する
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="type">リマインダースケジュールの種類</param>
        /// <returns>作成時のリマインダータスクの開始日一覧</returns>
        private static IEnumerable<DateTime> FindTaskStartDate(DateTime startDate, DateTime endDate, ReminderScheduleType type)
        {
            // As an iterator, this guard runs on the first MoveNext, not when the method is
            // called.
            if (startDate == DateTime.MinValue || endDate == DateTime.MinValue || startDate > endDate)
            {
                throw new ArgumentException();
            }

            if (type == ReminderScheduleType.Monthly)
            {
                // A month-end start produces month-end dates: from the 30th of a 30-day month the
                // next date is the 31st of a 31-day month.
                if (IsLastDateOfMonth(startDate))
                {
                    // Only the month of endDate matters, not its day; the loop is inclusive, so
                    // months = 3 yields four dates.
                    int months = CalcMonthDifference(startDate, endDate);
                    for (var i = 0; i <= months; i++)
                    {
                        yield return GetLastDateOfMonth(startDate.AddMonths(i));
                    }
                }
                else
                {
                    // Same inclusive month count as the month-end branch.
                    int months = CalcMonthDifference(startDate, endDate);
                    for (var i = 0; i <= months; i++)
                    {
                        // Each date is computed from the original start, not the previous one, so
                        // a start on the 30th drops to the 28th or 29th in February and returns to
                        // the 30th the month after.
                        yield return startDate.AddMonths(i);
                    }
                }
            }
            else
            {
                // Weekly and any other type step by 7 days from the start.
                var date = startDate;
                // Inclusive end, and here the end day matters: start and end 20 days apart yield
                // dates at 0, 7 and 14 days.
                while (date <= endDate)
                {
                    yield return date;
                    date = date.AddDays(7);
                }
            }
        }

        /// <summary>
        /// 指定された日付の差分の月を求める
        /// </summary>
        /// <param name="from">指定された開始日</param>
        /// <param name="to">指定された終了日</param>
        /// <returns>開始日と終了日の差分月</returns>
        private static int CalcMonthDifference(DateTime from, DateTime to)
        {
            // Calendar months only, days ignored: from the 31st of one month to the 1st of the
            // next gives 1, and an earlier "to" gives a negative value.
            return (to.Month - from.Month) + (to.Year - from.Year) * 12;
        }

        /// <summary>
        /// 指定された日付の差分の週を求める
        /// </summary>
        /// <param name="from">指定された開始日</param>
        /// <param name="to">指定された終了日</param>
        /// <returns>開始日と終了日の差分週</returns>
        private static int CalcWeekDifference(DateTime from, DateTime to)
        {
            // Whole weeks with the fraction cut off: 13 days gives 1, 14 days gives 2.
            return (int)((to - from).TotalDays / 7);
        }

        /// <summary>
        /// 埋め込んだリマインダースケジュール情報から、再計算した日付ラムダ式を返す
        /// </summary>
        /// <param name="scheduleType">リマインダースケジュールの種類</param>
        /// <param name="before">リマインダースケジュールの更新前の日付</param>
        /// <param name="after">リマインダースケジュールの更新後の日付</param>
        /// <returns>リマインダータスクの日付を再計算するラムダ式</returns>
        private static Func<DateTime, DateTime> GetCalcDateFunction(ReminderScheduleType scheduleType, DateTime before, DateTime after)
        {
            // A cleared new date clears every task date to MinValue.
            if (after == DateTime.MinValue)
            {
                return date => DateTime.MinValue;
            }

            // Monthly tasks move by the month distance between the old and new start; a month-end
            // new start then snaps each date to month end, otherwise each date takes the new
            // start's day clamped to the month length, so day 30 in February becomes the 28th or
            // 29th.
            if (scheduleType == ReminderScheduleType.Monthly)
            {
                // 毎月末日なら、月末に変更する
                if (IsLastDateOfMonth(after))
                {
                    // 現在の月から開始日・挿入月の差から求める
                    var months = CalcMonthDifference(before, after);
                    // The month count is captured once when the function is built and reused for
                    // every task date.
                    return date => GetLastDateOfMonth(date.AddMonths(months));
                }
                else
                {
                    // 現在の月から開始日・挿入月の差から求める
                    var months = CalcMonthDifference(before, after);
                    // 指定日がその月の日数を超える場合は、その月の末日にする
                    return date => GetDateInMonth(date.AddMonths(months), after.Day);
                }
            }
            else // scheduleType == ReminderScheduleType.Weekly)
            {
                // Weekly tasks all move by the same number of days that the schedule start moved,
                // fractional part included.
                var days = (after - before).TotalDays;
                return date => date.AddDays(days);
            }
        }

        /// <summary>
        /// 指定された日が月末かを判定して返す
        /// </summary>
        /// <param name="date">指定された日付</param>
        /// <returns>月末の場合はtrueを返す</returns>
        private static bool IsLastDateOfMonth(DateTime date)
        {
            // True for the 28th of February in a non-leap year as well as for the 31st of a 31-day
            // month.
            return date.Day == DateTime.DaysInMonth(date.Year, date.Month);
        }

        /// <summary>
        /// 指定された日の月の末日を返す
        /// </summary>
        /// <param name="date">指定された日付</param>
        /// <returns>指定された日の月の末日</returns>
        private static DateTime GetLastDateOfMonth(DateTime date)
        {
            // The new date has no time part, so any time of day on the input is dropped.
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        }

        /// <summary>
        /// 指定された日付と日を合成した日付を返す
        /// </summary>
        /// <param name="date">指定された日付</param>
        /// <param name="day">指定された日</param>
        /// <returns>日付と日を合成した日付</returns>
        private static DateTime GetDateInMonth(DateTime date, int day)
        {
            // Uses only the year and month of date; its day and time of day are discarded.
            return GetDateInMonth(date.Year, date.Month, day);
        }

        /// <summary>
        /// 指定された年月日を合成した日付を返す
        /// </summary>
        /// <param name="year">指定された年</param>
        /// <param name="month">指定された月</param>
        /// <param name="day">指定された日</param>
        /// <returns>日付と日を合成した日付</returns>
        private static DateTime GetDateInMonth(int year, int month, int day)
        {
            // The day is clamped to the month length: day 31 in April gives the 30th.
            return new DateTime(year, month, Math.Min(day, DateTime.DaysInMonth(year, month)));
        }

        /// <summary>
        /// 対象の日付（リマインダースケジュール＆リマインダータスクの終了日&期限日）が
        /// 安全な年を超えているかどうかを判定して返す
        /// </summary>
        /// <returns>trueであれば、対象の日付は安全な年を超えている</returns>
        public bool IsOverSafeYear()
        {
            // 対象のデータがオーバーセーフイヤーならtrueを返す
            if (EntityValidator.IsSafeYear(EndDate.Year))
            {
                // A due date of MinValue counts as acceptable, the same as a due date in a safe
                // year.
                if (DueDate == DateTime.MinValue || EntityValidator.IsSafeYear(DueDate.Year))
                {
                    // With the schedule's own dates acceptable, the result hinges on the tasks:
                    // true if any set task due date is outside a safe year; tasks without a due
                    // date are ignored. Tasks must be non-null here.
                    return Tasks.Any(x => (x.DueDate != DateTime.MinValue) && !EntityValidator.IsSafeYear(x.DueDate.Year));
                }
            }

            // Reached when EndDate or a set DueDate is outside a safe year.
            return true;
        }

        #region 入力チェック用関数群

        /// <summary>
        /// リマインダースケジュールID妥当性検証
        /// </summary>
        /// <param name="id">リマインダースケジュールID</param>
        /// <param name="throwOnError">
        /// エラーの際に例外を発生するかどうか<br />
        /// [false = 例外を発生しない](既定値)<br />
        /// [true  = 例外を発生する]
        /// </param>
        /// <param name="tag">エラー発生時の識別情報</param>
        /// <returns><paramref name="throwOnError" />パラメータに<i>false</i>を指定した場合に妥当性判定に失敗すると<i>false</i>を返す</returns>
        /// <remarks>
        /// 以下の場合エラー判定となる<br />
        /// ・リマインダースケジュールIDの必須チェック(必須)<br />
        /// ・リマインダースケジュールIDの最小値チェック(0)<br />
        /// </remarks>
        /// <exception cref="TormetoBEException">
        /// リマインダースケジュールIDの妥当性検証エラー発生時<br />
        /// <paramref name="throwOnError" />パラメータに<i>true</i>を指定することで発生する
        /// </exception>
        public static bool ValidateId(int id, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError
                , () =>
                {
                    // The single check here covers the ID; the helper decides from throwOnError
                    // whether a failure returns false or throws.
                    EntityValidator.CheckGreater(id, 0, IdCaption, tag);
                });
        }

        /// <summary>
        /// リマインダースケジュール名妥当性検証
        /// </summary>
        /// <param name="name">リマインダースケジュール名</param>
        /// <param name="throwOnError">
        /// エラーの際に例外を発生するかどうか<br />
        /// [false = 例外を発生しない](既定値)<br />
        /// [true  = 例外を発生する]
        /// </param>
        /// <param name="tag">エラー発生時の識別情報</param>
        /// <returns><paramref name="throwOnError" />パラメータに<i>false</i>を指定した場合に妥当性判定に失敗すると<i>false</i>を返す</returns>
        /// <remarks>
        /// 以下の場合エラー判定となる<br />
        /// ・リマインダースケジュール名に<i>null</i>を指定している場合(必須)<br />
        /// ・リマインダースケジュール名の最大長チェック(90文字)<br />
        /// ・リマインダースケジュール名の空文字チェック<br />
        /// </remarks>
        /// <exception cref="TormetoBEException">
        /// リマインダースケジュール名の妥当性検証エラー発生時<br />
        /// <paramref name="throwOnError" />パラメータに<i>true</i>を指定することで発生する
        /// </exception>
        public static bool ValidateName(string name, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError
                , () =>
                {
                    // Null is checked before the length and empty checks.
                    EntityValidator.CheckNull(name, NameCaption, tag);
                    EntityValidator.CheckLength(name, NameLength, NameCaption, tag);
                    EntityValidator.CheckEmpty(name, NameCaption, tag);
                });
        }

        /// <summary>
        /// メッセージ(本文)妥当性検証
        /// </summary>
        /// <param name="message">メッセージ(本文)</param>
        /// <param name="throwOnError">
        /// エラーの際に例外を発生するかどうか<br />
        /// [false = 例外を発生しない](既定値)<br />
        /// [true  = 例外を発生する]
        /// </param>
        /// <param name="tag">エラー発生時の識別情報</param>
        /// <returns><paramref name="throwOnError" />パラメータに<i>false</i>を指定した場合に妥当性判定に失敗すると<i>false</i>を返す</returns>
        /// <remarks>
        /// 以下の場合エラー判定となる<br />
        /// ・メッセージ(本文)の最大長チェック(1000文字)<br />
        /// </remarks>
        /// <exception cref="TormetoBEException">
        /// メッセージ(本文)の妥当性検証エラー発生時<br />
        /// <paramref name="throwOnError" />パラメータに<i>true</i>を指定することで発生する
        /// </exception>
        public static bool ValidateMessage(string message, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError
                , () =>
                {
                    // Only the length is checked; there is no null or empty check here, unlike
                    // ValidateName.
                    EntityValidator.CheckLength(message, MessageLength, MessageCaption, tag);
                });
        }

        /// <summary>
        /// 開始日妥当性検証
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="throwOnError">
        /// エラーの際に例外を発生するかどうか<br />
        /// [false = 例外を発生しない](既定値)<br />
        /// [true  = 例外を発生する]
        /// </param>
        /// <param name="tag">エラー発生時の識別情報</param>
        /// <returns><paramref name="throwOnError" />パラメータに<i>false</i>を指定した場合に妥当性判定に失敗すると<i>false</i>を返す</returns>
        /// <remarks>
        /// 以下の場合エラー判定となる<br />
        /// ・リマインダースケジュールの開始日の必須チェック(必須)<br />
        /// </remarks>
        /// <exception cref="TormetoBEException">
        /// リマインダースケジュールの開始日の妥当性検証エラー発生時<br />
        /// <paramref name="throwOnError" />パラメータに<i>true</i>を指定することで発生する
        /// </exception>
        public static bool ValidateStartDate(DateTime startDate, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError
                , () =>
                {
                    // 入力不可は未設定を設定可「false」にすれば良い
                    EntityValidator.CheckDateEmpty(startDate, false, StartDateCaption, tag);
                });
        }

        /// <summary>
        /// 期限日妥当性検証
        /// </summary>
        /// <param name="dueDate">期限日</param>
        /// <param name="throwOnError">
        /// エラーの際に例外を発生するかどうか<br />
        /// [false = 例外を発生しない](既定値)<br />
        /// [true  = 例外を発生する]
        /// </param>
        /// <param name="tag">エラー発生時の識別情報</param>
        /// <returns><paramref name="throwOnError" />パラメータに<i>false</i>を指定した場合に妥当性判定に失敗すると<i>false</i>を返す</returns>
        /// <exception cref="TormetoBEException">
        /// リマインダースケジュールの期限日の妥当性検証エラー発生時<br />
        /// <paramref name="throwOnError" />パラメータに<i>true</i>を指定することで発生する
        /// </exception>
        public static bool ValidateDueDate(DateTime dueDate, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError
                , () =>
                {
                    // 入力不可は設定可「true」にすれば良い
                    EntityValidator.CheckDateEmpty(dueDate, true, DueDateCaption, tag);
                });
        }

        /// <summary>
        /// 終了日妥当性検証
        /// </summary>
        /// <param name="endDate">終了日</param>
        /// <param name="throwOnError">
        /// エラーの際に例外を発生するかどうか<br />
        /// [false = 例外を発生しない](既定値)<br />
        /// [true  = 例外を発生する]
        /// </param>
        /// <param name="tag">エラー発生時の識別情報</param>
        /// <returns><paramref name="throwOnError" />パラメータに<i>false</i>を指定した場合に妥当性判定に失敗すると<i>false</i>を返す</returns>
        /// <remarks>
        /// 以下の場合エラー判定となる<br />
        /// ・リマインダースケジュールの終了日の必須チェック(必須)<br />
        /// </remarks>
        /// <exception cref="TormetoBEException">
        /// リマインダースケジュールの終了日の妥当性検証エラー発生時<br />
        /// <paramref name="throwOnError" />パラメータに<i>true</i>を指定することで発生する
        /// </exception>
        public static bool ValidateEndDate(DateTime endDate, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError
                , () =>
                {
                    // 入力不可は未設定を設定可「false」にすれば良い
                    EntityValidator.CheckDateEmpty(endDate, false, EndDateCaption, tag);
                });
        }

        /// <summary>
        /// スケジュールの対象期間妥当性検証
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="dueDate">期限日</param>
        /// <param name="throwOnError">
        /// エラーの際に例外を発生するかどうか<br />
        /// [false = 例外を発生しない](既定値)<br />
        /// [true  = 例外を発生する]
        /// </param>
        /// <param name="tag">エラー発生時の識別情報</param>
        /// <returns><paramref name="throwOnError" />パラメータに<i>false</i>を指定した場合に妥当性判定に失敗すると<i>false</i>を返す</returns>
        /// <remarks>
        /// 以下の場合エラー判定となる<br />
        /// ・期限日に入れた日付が開始日よりも前の場合(時系列チェック7開始日と期限日)<br />
        /// </remarks>
        /// <exception cref="TormetoBEException">
        /// 期限日に入った日付の妥当性検証エラー発生時<br />
        /// <paramref name="throwOnError" />パラメータに<i>true</i>を指定することで発生する
        /// </exception>
        public static bool ValidateTerm(DateTime startDate, DateTime dueDate, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError
                , () =>
                {
                    // 期限日には未設定が入る可能性があるため、期日日が未設定の場合はスルーにする
                    if (dueDate != DateTime.MinValue && startDate > dueDate)
                    {
                        // Failure is reported by throwing TormetoBEException inside the lambda,
                        // with the due date caption and the caller's tag.
                        throw new TormetoBEException(DueDateCaption, "期限を開始日よりも前にすることはできません。", tag);
                    }
                });
        }

        /// <summary>
        /// スケジュールの対象期間妥当性検証
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="throwOnError">
        /// エラーの際に例外を発生するかどうか<br />
        /// [false = 例外を発生しない](既定値)<br />
        /// [true  = 例外を発生する]
        /// </param>
        /// <param name="tag">エラー発生時の識別情報</param>
        /// <returns><paramref name="throwOnError" />パラメータに<i>false</i>を指定した場合に妥当性判定に失敗すると<i>false</i>を返す</returns>
        /// <remarks>
        /// 以下の場合エラー判定となる<br />
        /// ・終了日に入れた日付が開始日よりも前の場合(時系列チェック7開始日と終了日)<br />
        /// </remarks>
        /// <exception cref="TormetoBEException">
        /// 終了日に入った日付の妥当性検証エラー発生時<br />
        /// <paramref name="throwOnError" />パラメータに<i>true</i>を指定することで発生する
        /// </exception>
        public static bool ValidateScheduleTerm(DateTime startDate, DateTime endDate, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError
                , () =>
                {
                    // 終了日が未設定の場合はスルーにする
                    if (endDate != DateTime.MinValue && startDate > endDate)
                    {
                        // This exception is built from the message alone, without a caption or
                        // tag.
                        throw new TormetoBEException("終了日を開始日よりも前にすることはできません。");
                    }
                });
        }

        /// <summary>
        /// リマインダースケジュールの種類の妥当性検証
        /// </summary>
        /// <param name="scheduleType">リマインダースケジュールの種類</param>
        /// <param name="throwOnError">
        /// エラーの際に例外を発生するかどうか<br />
        /// [false = 例外を発生しない](既定値)<br />
        /// [true  = 例外を発生する]
        /// </param>
        /// <param name="tag">エラー発生時の識別情報</param>
        /// <returns><paramref name="throwOnError" />パラメータに<i>false</i>を指定した場合に妥当性判定に失敗すると<i>false</i>を返す</returns>
        /// <remarks>
        /// 以下の場合エラー判定となる<br />
        /// ・リマインダースケジュールの種類の列挙体チェック<br />
        /// </remarks>
        /// <exception cref="TormetoBEException">
        /// リマインダースケジュールの種類の妥当性検証エラー発生時<br />
        /// <paramref name="throwOnError" />パラメータに<i>true</i>を指定することで発生する
        /// </exception>
        public static bool ValidateScheduleType(ReminderScheduleType scheduleType, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError
                , () =>
                {
                    // Checks the value against the ReminderScheduleType enum type.
                    EntityValidator.CheckEnum(scheduleType, typeof(ReminderScheduleType), ScheduleTypeCaption, tag);
                });
        }

        /// <summary>
        /// 作成日時妥当性検証
        /// </summary>
        /// <param name="createtTime">作成日時</param>
        /// <param name="throwOnError">
        /// エラーの際に例外を発生するかどうか<br />
        /// [false = 例外を発生しない](既定値)<br />
        /// [true  = 例外を発生する]
        /// </param>
        /// <param name="tag">エラー発生時の識別情報</param>
        /// <returns><paramref name="throwOnError" />パラメータに<i>false</i>を指定した場合に妥当性判定に失敗すると<i>false</i>を返す</returns>
        /// <remarks>
        /// 以下の場合エラー判定となる<br />
        /// ・リマインダースケジュールの作成日時の必須チェック(必須)<br />
        /// </remarks>
        /// <exception cref="TormetoBEException">
        /// リマインダースケジュールの作成日時の妥当性検証エラー発生時<br />
        /// <paramref name="throwOnError" />パラメータに<i>true</i>を指定することで発生する
        /// </exception>
        public static bool ValidateCreateTime(DateTime createtTime, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError
                , () =>
                {
                    // The constructor fills CreateTime with DateTime.Now, so a new instance has a
                    // set value here.
                    EntityValidator.CheckDateEmpty(createtTime, false, CreateTimeCaption, tag);
                });
        }

        /// <summary>
        /// 更新日時妥当性検証
        /// </summary>
        /// <param name="updateTime">更新日時</param>
        /// <param name="throwOnError">
        /// エラーの際に例外を発生するかどうか<br />
        /// [false = 例外を発生しない](既定値)<br />
        /// [true  = 例外を発生する]
        /// </param>
        /// <param name="tag">エラー発生時の識別情報</param>
        /// <returns><paramref name="throwOnError" />パラメータに<i>false</i>を指定した場合に妥当性判定に失敗すると<i>false</i>を返す</returns>
        /// <remarks>
        /// 以下の場合エラー判定となる<br />
        /// ・リマインダースケジュールの更新日時の必須チェック(必須)<br />
        /// </remarks>
        /// <exception cref="TormetoBEException">
        /// リマインダースケジュールの更新日時の妥当性検証エラー発生時<br />
        /// <paramref name="throwOnError" />パラメータに<i>true</i>を指定することで発生する
        /// </exception>
        public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError
                , () =>
                {
                    // Same check as the creation time; the constructor also fills UpdateTime with
                    // DateTime.Now.
                    EntityValidator.CheckDateEmpty(updateTime, false, UpdateTimeCaption, tag);
                });
        }

        #endregion

        /// <summary>
        /// 入力内容エラー情報を取得する(エラーメッセージを全て結合したもの)
        /// </summary>
        /// <returns>入力エラー情報</returns>
        public string GetInvalidMessage()
        {
            // Empty before any Validate call and after one that passes; otherwise it holds the
            // text from the last failing run.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// Masterエンティティビジネスロジックチェックを行う<br />
        /// リマインダースケジュールエンティティのプロパティ値がビジネスロジック上の制限を満たしているかを調べる<br />
        /// </summary>
        /// <returns>リマインダースケジュールエンティティが、ビジネスロジックチェックをパスするとTrue</returns>
        public bool Validate()
        {
            // Each check below is wrapped in its own try so that every failure is collected, not
            // just the first.
            var message = new System.Text.StringBuilder();
            // Clearing first keeps a message from an earlier failed run from surviving a run that
            // passes.
            this.m_InvalidMessage = string.Empty;

            #region 項目妥当性検証

            // リマインダースケジュールID
            try
            {
                // The value under test is also passed as the tag, and only TormetoBEException is
                // caught; any other exception leaves Validate.
                ValidateId(this.Id, true, this.Id);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            // リマインダースケジュール名
            try
            {
                ValidateName(this.Name, true, this.Name);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            // リマインダースケジュールのメッセージ(本文)
            try
            {
                ValidateMessage(this.Message, true, this.Message);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            // リマインダースケジュールの開始日
            try
            {
                ValidateStartDate(this.StartDate, true, this.StartDate);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            // リマインダースケジュールの期限日
            try
            {
                ValidateDueDate(this.DueDate, true, this.DueDate);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            // リマインダースケジュールの終了日
            try
            {
                ValidateEndDate(this.EndDate, true, this.EndDate);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            // リマインダースケジュールの期限日 - 期限日が開始日よりも前の場合
            try
            {
                ValidateTerm(this.StartDate, this.DueDate, true, this.DueDate);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            // リマインダースケジュールの終了日 - 終了日が開始日よりも前の場合
            try
            {
                ValidateScheduleTerm(this.StartDate, this.EndDate, true, this.EndDate);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            // リマインダースケジュールの種類
            try
            {
                ValidateScheduleType(this.ScheduleType, true, this.ScheduleType);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            // リマインダースケジュールの作成日時
            try
            {
                ValidateCreateTime(this.CreateTime, true, this.CreateTime);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            // リマインダースケジュールの更新日時
            try
            {
                ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }

            // リマインダータスクの妥当性検証
            this.Tasks.ForEach(task => {
                // Each failing task adds its own collected messages, so task errors follow the
                // schedule's errors.
                if (task.Validate() == false)
                {
                    message.AppendLine(task.GetInvalidMessage());
                }
            });

            #endregion

            // Any appended text counts as failure; the stored message ends with the newline from
            // the last AppendLine.
            if (0 < message.Length)
            {
                this.m_InvalidMessage = message.ToString();

                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定されたエンティティにこのエンティティのプロパティ値を上書きコピーする
        /// </summary>
        /// <param name="obj">上書きされるエンティティ</param>
        public void CopyTo(BEReminderSchedule obj)
        {
            // A typed wrapper that leaves the copying to the base class.
            base.CopyTo(obj);
        }

        /// <summary>
        /// エンティティの複製インスタンスを作成する（浅いコピー）。
        /// </summary>
        /// <returns>エンティティの複製インスタンス</returns>
        public BEReminderSchedule Clone()
        {
            // Casts the base class copy back to this type.
            return (BEReminderSchedule)base.Clone();
        }

        #region IMasterEntity メンバー

        string IMasterEntity.DisplayEntity
        {
            // Returns the fixed entity name for display through IMasterEntity.
            get { return EntityName; }
        }

        #endregion
    }
}
