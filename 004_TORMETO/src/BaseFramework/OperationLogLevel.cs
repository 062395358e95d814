namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 運用ログのログ区分
    /// </summary>
    public enum OperationLogLevel
    {
        /// <summary>
        /// 情報
        /// </summary>
        [EnumFieldText("情報")]
        Info = 0,
        /// <summary>
        /// 警告
        /// </summary>
        [EnumFieldText("警告")]
        Warnning = 1,
        /// <summary>
        /// エラー
        /// </summary>
        [EnumFieldText("エラー")]
        Error = 2,
        /// <summary>
        /// 重要
        /// </summary>
        [EnumFieldText("重要")]
        Important = 9,
    }
}
