namespace TORMETO.BaseFramework.TextFileTools
{
    /// <summary>
    /// ファイルアクセスに関するエラー処理の情報を取得します。
    /// </summary>
    public static class TextErrorCodeFile
    {
        /// <summary>
        /// エラーコードの基点となる値を取得します。
        /// </summary>
        public static readonly int Base = 1000;

        /// <summary>
        /// ファイルを開くことに失敗した場合のエラーを取得します。
        /// </summary>
        public static readonly int Open = Base + 1;

        /// <summary>
        /// ファイルの読み込みに失敗した場合のエラーを取得します。
        /// </summary>
        public static readonly int Read = Base + 2;

        /// <summary>
        /// ファイルの作成に失敗した場合のエラーを取得します。
        /// </summary>
        public static readonly int Create = Base + 3;

        /// <summary>
        /// ファイルの書き込みに失敗した場合のエラーを取得します。
        /// </summary>
        public static readonly int Write = Base + 4;
    }

    /// <summary>
    /// スキーマに関するエラー処理の情報を取得します。
    /// </summary>
    public static class TextErrorCodeSchema
    {
        /// <summary>
        /// エラーコードの基点となる値を取得します。
        /// </summary>
        public static readonly int Base = 2000;

        /// <summary>
        /// 設定されていない場合のエラーを取得します。
        /// </summary>
        public static readonly int Unset = Base + 1;

        /// <summary>
        /// 見つからない場合のエラーを取得します。
        /// </summary>
        public static readonly int Notfound = Base + 2;

        /// <summary>
        /// 不明なものを表すエラーを取得します。
        /// </summary>
        public static readonly int Unknowns = Base + 3;

        /// <summary>
        /// 数字を指定していない場合のエラーを取得します。
        /// </summary>
        public static readonly int Number = Base + 4;
    }

    /// <summary>
    /// 行に関するエラー処理の情報を取得します。
    /// </summary>
    public static class TextErrorCodeLine
    {
        /// <summary>
        /// エラーコードの基点となる値を取得します。
        /// </summary>
        public static readonly int Base = 3000;

        /// <summary>
        /// 行数チェックで失敗した場合のエラーを取得します。
        /// </summary>
        public static readonly int Count = Base + 1;

        /// <summary>
        /// 行サイズの最大値をチェックで失敗した場合のエラーを取得します。
        /// </summary>
        public static readonly int Length = Base + 2;
    }
}
