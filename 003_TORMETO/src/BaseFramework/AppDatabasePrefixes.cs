namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリケーションのデフォルトのデータベース接頭辞の定数を定義します。
    /// </summary>
    public static class AppDatabasePrefixes
    {
        // Common
        /// <summary>システムマスタのシリーズ名のデフォルト値を示す文字列を示します。</summary>
        public const string DefaultSeriesSystemName = "P10V01";

        /// <summary>共有マスタのシリーズ名のデフォルト値を示す文字列を示します。</summary>
        public const string DefaultSeriesName = "P20V01";
    }
}
