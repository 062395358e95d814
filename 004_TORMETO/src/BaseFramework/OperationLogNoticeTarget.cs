namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 運用ログのログ一覧通知対象
    /// </summary>
    public enum OperationLogNoticeTarget
    {
        /// <summary>
        /// すべてのユーザー
        /// </summary>
        [EnumFieldText("すべてのユーザー")]
        AllUsers = 0,

        /// <summary>
        /// 運用ログ編集可能者のみ
        /// </summary>
        [EnumFieldText("領域責任者（システム管理者）のみ")]
        AdminOnly = 1
    }
}
