using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダ活動履歴状態
    /// </summary>
    public enum ReminderActivityStatus
    {
        /// <summary>有効</summary>
        [EnumFieldText("有効")]
        Active = 0,

        /// <summary>無効</summary>
        [EnumFieldText("無効")]
        Disabled = 1,
        
    }
}
