using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダタスク状態
    /// </summary>
    public enum ReminderTaskStatus
    {
        /// <summary>有効</summary>
        [EnumFieldText("有効")]
        Active = 0,

        /// <summary>終了</summary>
        [EnumFieldText("終了")]
        Close = 1,

        /// <summary>無効</summary>
        [EnumFieldText("無効")]
        Disable = 2,
        
    }
}
