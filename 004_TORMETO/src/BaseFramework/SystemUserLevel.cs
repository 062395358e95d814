namespace TORMETO.BaseFramework
{
    /// <summary>システムユーザー権限</summary>
    public enum SystemUserLevel
    {
        /// <summary>一般ユーザー</summary>
        [EnumFieldText("一般ユーザー")]
        Normal = 0,

        /// <summary>システム管理者</summary>
        [EnumFieldText("システム管理者")]
        Admin = 1,

        /// <summary>未設定</summary>
        [EnumFieldText("未設定")]
        NotSetting = 9,
    }
}
