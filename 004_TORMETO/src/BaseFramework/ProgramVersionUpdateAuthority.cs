namespace TORMETO.BaseFramework
{
    /// <summary>プログラム更新権限</summary>
    public enum ProgramVersionUpdateAuthority
    {
        /// <summary>「通常メニュー」から更新可能</summary>
        [EnumFieldText("「通常メニュー」から更新可能")]
        None = 0,

        /// <summary>「システム領域の作成・更新」からのみ更新可能</summary>
        [EnumFieldText("「システム領域の作成・更新」からのみ更新可能")]
        SystemInitOnly = 1,
    }
}
