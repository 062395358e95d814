namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 契約ステータス
    /// </summary>
    public enum CustomerContractStatus
    {
        /// <summary>
        /// 契約有効
        /// </summary>
        Valid = 0,

        /// <summary>
        /// 契約切れ
        /// </summary>
        Lapse = 1,

        /// <summary>
        /// 使用停止
        /// </summary>
        Disable = 2,

        /// <summary>
        /// 契約破棄
        /// </summary>
        Deleted = 3,

        /// <summary>
        /// 契約情報の復号化に失敗
        /// </summary>
        InvalidKey = 4,
    }
}
