using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダ活動履歴フィルタ種類
    /// </summary>
    public enum ReminderActivityFilterType
    {
        /// <summary>すべて</summary>
        [EnumFieldText("すべての変更履歴")]
        All = 0,

        /// <summary>コメントのみ</summary>
        [EnumFieldText("コメントのみ")]
        CommentOnly = 1,
        
    }
}
