namespace TORMETO.BaseFramework
{
    /// <summary>対象アプリケーション</summary>
    public enum ProgramTargetType
    {
        /// <summary>PCAクライアント</summary>
        Client = 0,

        /// <summary>単体でサーバ処理を行うアプリ</summary>
        BCExclusive = 1,

        /// <summary>「機能別の権限設定」で権限設定対象とする外部プログラム</summary>
        FunctionPerm = 2,

        /// <summary>一般的な外部プログラム</summary>
        External = 3,
    }
}
