using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// 覚書き自動通知ユーザー種類
    /// </summary>
    public enum ReminderNoticeUserType
    {
        /// <summary>領域責任者のみ</summary>
        [EnumFieldText("領域責任者のみ")]
        AreaAdminOnly = 0,

        /// <summary>すべての領域ユーザー</summary>
        [EnumFieldText("すべての領域ユーザー")]
        AllUser = 1,
        
    }
}
