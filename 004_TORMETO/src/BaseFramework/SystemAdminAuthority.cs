namespace TORMETO.BaseFramework
{
    /// <summary>システム管理者権限</summary>
    public enum SystemAdminAuthority
    {
        /// <summary>無制限</summary>
        [EnumFieldText("無制限")]
        Full = 0,

        /// <summary>制限された権限のみ</summary>
        [EnumFieldText("制限された権限のみ")]
        Limited = 1,
    }
}
