using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダースケジュールロック結果返却用エンティティです。
    /// </summary>
    public class ReminderScheduleWithLockResult : BusinessEntityWithLockResult<BEReminderSchedule>
    {
        /// <summary>
        /// 成功したタスクの排他レコードリスト
        /// </summary>
        public List<BEExclusiveRecord> TaskExclusiveRecords { get; set; }
    }
}
