using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダタスクメール状態
    /// </summary>
    public enum ReminderTaskMemberStatus
    {
        /// <summary>未完了</summary>
        [EnumFieldText("未完了")]
        Working = 0,

        /// <summary>完了</summary>
        [EnumFieldText("完了")]
        Complete = 1,
        
    }
}
