using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 運用ログのログ区分
    /// </summary>
    [Flags]
    public enum OperationLogLevelFlags
    {
        /// <summary>
        /// 情報
        /// </summary>
        Info = 1,
        /// <summary>
        /// 警告
        /// </summary>
        Warnning = 2,
        /// <summary>
        /// エラー
        /// </summary>
        Error = 4,
        /// <summary>
        /// すべて
        /// </summary>
        All = 1 + 2 + 4,
    }
}
