namespace TORMETO.BaseFramework
{
    /// <summary>
    /// データベーススクリプトのファイルの内容にしたがってデータベースオブジェクトの
    /// 実行判定を行う際の基準を決める
    /// </summary>
    public enum DatabaseScriptBehavior
    {
        /// <summary>
        /// ファイル内容に関係なくデータベースオブジェクトのスクリプトを実行する
        /// </summary>
        None = 0,

        /// <summary>
        /// データベースオブジェクトが存在しない場合に実行する
        /// </summary>
        NotExistOnly = 1,

        /// <summary>
        /// データベースオブジェクトが存在する場合に実行する
        /// </summary>
        ExistOnly = 2,

        /// <summary>
        /// テーブルデータが一件も存在しない場合にのみスクリプトを実行する
        /// </summary>
        DataEmpty = 3,

        /// <summary>
        /// テーブルデータに指定したAppIdが存在しない場合にのみスクリプトを実行する
        /// </summary>
        DataEmptyByAppId = 4,
    }
}
