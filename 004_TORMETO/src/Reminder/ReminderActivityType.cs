using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダ活動履歴種類
    /// </summary>
    public enum ReminderActivityType
    {
        /// <summary>履歴</summary>
        [EnumFieldText("履歴")]
        Log = 0,

        /// <summary>コメント</summary>
        [EnumFieldText("コメント")]
        Comment = 1,
        
    }
}
