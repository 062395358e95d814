namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ユーザー作成制限設定
    /// </summary>
    public enum AreaUserCreateLimit
    {
        /// <summary>
        /// 制限しない
        /// </summary>
        [EnumFieldText("制限しない")]
        None = 0,

        /// <summary>
        /// システム管理者のみ
        /// </summary>
        [EnumFieldText("システム管理者のみ")]
        SysAdminOnly = 1,
    }
}
