using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダ予定チェック項目状態
    /// </summary>
    public enum ReminderCheckListItemStatus
    {
        /// <summary>未完了</summary>
        [EnumFieldText("未完了")]
        Todo = 0,

        /// <summary>完了</summary>
        [EnumFieldText("完了")]
        Complete = 1,
        
    }
}
