namespace TORMETO.BaseFramework
{
    /// <summary>領域複製時の既定動作</summary>
    public enum ProgramLevelAreaCopyBehavior
    {
        /// <summary>処理しない</summary>
        None = 0,

        /// <summary>全複製する</summary>
        CopyAll = 1,
    }
}
