namespace TORMETO.BaseFramework
{
    /// <summary>
    /// クライアントバージョンの管理状態
    /// </summary>
    public enum ClientUpdateManageStatus
    {
        /// <summary>
        /// クライアントバージョン管理を利用しない
        /// </summary>
        [EnumFieldText("無効")]
        NotAvailable = 0,
        /// <summary>
        /// クライアントバージョン管理を利用する
        /// </summary>
        [EnumFieldText("有効")]
        Available = 1,
    }
}
