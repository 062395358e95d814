namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 領域ユーザー状態設定
    /// </summary>
    public enum AreaUserStatus
    {
        /// <summary>
        /// 領域ユーザー登録有り
        /// </summary>
        Available = 0,
        /// <summary>
        /// 領域ユーザー登録無し
        /// </summary>
        NotAvailable = 1,
    }
}
