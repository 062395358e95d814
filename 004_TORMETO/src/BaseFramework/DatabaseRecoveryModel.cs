namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 標準ではない特殊なデータベース復元モデルを利用せずリストアする
    /// </summary>
    public enum DatabaseRecoveryModel
    {
        /// <summary>
        /// Normal
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Simple
        /// </summary>
        Simple = 1
    }
}
