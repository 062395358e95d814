using TORMETO.BaseFramework.Common;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 領域バックアップ処理でのエラー時に続行/停止を設定
    /// </summary>
    public enum BEBackupTaskErrorAction
    {
        /// <summary>
        /// 続行
        /// </summary>
        Continue = 0,
        /// <summary>
        /// 停止
        /// </summary>
        Cancel = 1
    }

    /// <summary>
    /// 世代数を超えた場合、古い世代の削除を実施する/前世代のフォルダ名のフォルダがあれば停止を設定
    /// </summary>
    public enum BEBackupTaskOverwriteAction
    {
        /// <summary>
        /// 停止
        /// </summary>
        Cancel = 0,
        /// <summary>
        /// 古い世代の削除を実施する
        /// </summary>
        DeleteAll = 1
    }
}
