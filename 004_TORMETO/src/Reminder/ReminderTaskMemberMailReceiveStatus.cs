using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダタスクメールメンバーメール受信状態
    /// </summary>
    public enum ReminderTaskMemberMailReceiveStatus
    {
        /// <summary>メールを受け取る</summary>
        [EnumFieldText("メールを受け取る")]
        Yes = 0,

        /// <summary>メールを受け取らない</summary>
        [EnumFieldText("メールを受け取らない")]
        No = 1,
        
    }
}
