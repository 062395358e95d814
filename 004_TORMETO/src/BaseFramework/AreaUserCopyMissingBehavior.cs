namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 領域にユーザーが存在しない場合の動作設定
    /// </summary>
    public enum AreaUserCopyMissingBehavior
    {
        /// <summary>
        /// 何もしない
        /// </summary>
        None = 0,

        /// <summary>
        /// ユーザーを追加する
        /// </summary>
        AddUser = 1,
    }
}
