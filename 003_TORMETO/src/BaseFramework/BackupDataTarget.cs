namespace TORMETO.BaseFramework
{
    /// <summary>
    /// バックアップデータの対象の定数を定義します。
    /// </summary>
    public enum BackupDataTarget
    {
        /// <summary>構造とデータを示します。</summary>
        SchemaAndData,

        /// <summary>データを示します。</summary>
        DataOnly
    }
}
