using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダ予定チェック項目反映種類
    /// </summary>
    public enum ReminderScheduleReflectType
    {
        /// <summary>処理しない</summary>
        None = 0,

        /// <summary>未着手のものを反映</summary>
        NotStart = 1,

        /// <summary>未完了のものを反映</summary>
        NotComplete = 2,

        /// <summary>すべて反映</summary>
        All = 3,
        
    }
}
