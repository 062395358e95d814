using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダ繰り返し予約種類
    /// </summary>
    public enum ReminderScheduleType
    {
        /// <summary>毎月</summary>
        [EnumFieldText("毎月")]
        Monthly = 0,

        /// <summary>毎週</summary>
        [EnumFieldText("毎週")]
        Weekly = 1,
        
    }
}
