namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 初期セットアップ認証モードを定義します
    /// </summary>
    public enum SetupCertificationMode
    {
        /// <summary>認証モードを指定する（実行モジュール起動元専用）</summary>
        Specific = 0,

        /// <summary>Windows認証</summary>
        Windows = 1,

        /// <summary>共通ロール ビルトインユーザー</summary>
        CommonBuiltIn = 2,

        /// <summary>認証モードを指定しない（実行モジュール起動元専用）</summary>
        CurrentSettings = 3,
    }
}
