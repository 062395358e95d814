namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリケーションメッセージの定数を定義します。
    /// </summary>
    public static class AppMessages
    {
        #region Session

        /// <summary>
        /// サーバーから切断されたときのメッセージです。
        /// </summary>
        public const string SessionFailed = "サーバーから切断されました。";

        /// <summary>
        /// ユーザーのログオン情報が削除されていたときのメッセージです。
        /// </summary>
        public const string SessionIdNotFound = "このユーザーのログオン情報が削除されています。";

        /// <summary>
        /// データ領域を選択できなかったときのメッセージです。
        /// </summary>
        public const string SessionDataAreaFailed = "データ領域を選択できません。";

        /// <summary>
        /// {0}データベースへの接続に失敗したときのメッセージです。
        /// </summary>
        public const string SessionOpenFailed = "データベース '{0}' へ接続できません。";

        /// <summary>
        /// データベースの切替えに失敗したときのメッセージです。
        /// </summary>
        public const string SessionChangeFailed = "データベースの接続を '{0}' から '{1}' へ変更できませんでした。";

        /// <summary>
        /// データベースへの接続が切断されたときのメッセージです。
        /// </summary>
        public const string SessionDisconnected = "データベース '{0}' への接続が切断されました。";

        /// <summary>
        /// トランザクションに失敗したときのメッセージです。
        /// </summary>
        public const string SessionTransactionFailed = "データベース '{0}' へのトランザクションが失敗しました。";
        #endregion

        #region Server

        /// <summary>
        /// テーブル操作権限がなかった場合のメッセージです。
        /// </summary>
        public const string NoPermission = "権限がないため実行できません。";

        #endregion

        #region Launcher

        /// <summary>
        /// 要求された処理が既に実行中だった場合のメッセージです。
        /// </summary>
        public const string LaunchAlreadyRunning = "要求された処理は既に実行中のため起動できません。";

        /// <summary>
        /// 要求された処理を起動する権限がない旨を示すメッセージです。
        /// </summary>
        public const string LaunchSecurityDenied = "要求された処理を起動する権限がないため実行できません。";

        /// <summary>
        /// 要求された処理が他の処理と同時に起動できない（起動中）旨を示すメッセージです。
        /// </summary>
        public const string LaunchExclusiveRejected = "要求された処理は排他条件を満たしていないため起動できません。";

        /// <summary>
        /// 要求された処理が最大多重数を超えている旨を示すメッセージです。
        /// </summary>
        public const string LaunchLimitOver = "これ以上の処理を起動することはできません。";

        /// <summary>
        /// 要求された処理の起動に失敗したときのメッセージです。
        /// </summary>
        public const string LaunchFailed = "要求された処理の起動に失敗しました。";

        /// <summary>
        /// システム管理者以外が特定のサーバー処理を起動した時のメッセージです。
        /// </summary>
        public const string ClientSystemAdminRequired = "この処理はシステム管理者のみ起動することができます。";

        /// <summary>
        /// 領域責任者以外が特定のサーバー処理を起動した時のメッセージです。
        /// </summary>
        public const string ClientAreaAdminRequired = "この処理はシステム管理者、または領域責任者が起動することができます。";

        /// <summary>
        /// クライアント終了処理のメッセージです。
        /// </summary>
        public const string ClientExit = "｢{0}｣ を終了します。";

        #endregion
    }
}
