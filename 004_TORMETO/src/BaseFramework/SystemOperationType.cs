namespace TORMETO.BaseFramework
{
    /// <summary>
    /// システムの運用方法
    /// </summary>
    public enum SystemOperationType
    {
        /// <summary>
        /// システムユーザーを管理する
        /// </summary>
        [EnumFieldText("システムユーザー管理")]
        SysUserManagement = 0,
    }
}
