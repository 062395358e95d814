namespace TORMETO.BaseFramework
{
    /// <summary>出力種類</summary>
    public enum OutputDesignType
    {
        /// <summary>なし</summary>
        None = 0,

        /// <summary>印刷</summary>
        Print = 1,

        /// <summary>正式印刷</summary>
        FormalPrint = 2,

        /// <summary>汎用データ</summary>
        Text = 3,

        /// <summary>Excel</summary>
        Excel = 4,

        /// <summary>Graph</summary>
        Graph = 5,

        /// <summary>HTML</summary>
        Html = 6
    }
}
