using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダタスク絞込み種類
    /// </summary>
    public enum ReminderTaskFilterType
    {
        /// <summary>受信</summary>
        [EnumFieldText("受信")]
        Inbox = 0,

        /// <summary>先送り</summary>
        [EnumFieldText("予定")]
        Snooze = 1,

        /// <summary>完了</summary>
        [EnumFieldText("完了")]
        Complete = 2,
    }
}
