using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダファイル絞込みフィルターレベル
    /// </summary>
    public enum ReminderTaskFileFilterLevel
    {
        /// <summary>全許可</summary>
        Danger = -1,

        /// <summary>なし</summary>
        None = 0,

        /// <summary>安全</summary>
        Safe = 1,
        
    }
}
