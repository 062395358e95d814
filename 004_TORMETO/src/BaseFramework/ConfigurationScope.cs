namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 設定情報を使用する範囲
    /// </summary>
    public enum ConfigurationScope
    {
        /// <summary>
        /// システム全体で共通で、ログオン前に解決する必要があるもの
        /// </summary>
        Public = 0,

        /// <summary>
        /// 領域ごとに異なったり、ログオン後に解決するもの
        /// </summary>
        LogOnRequired = 1,
    }
}
