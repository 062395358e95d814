using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ログオン情報クッキーを表すビジネスエンティティ
    /// </summary>
    [System.SerializableAttribute()]
    public class BECommonLogOnCookie : BusinessEntityBase
    {
        #region コード定数
        /// <summary>
        /// "*" matches any virtual URI; real URIs are expected to fit within WebAppUriLength (128)
        /// characters.
        /// </summary>
        public const string AnyWebUri = "*";
        /// <summary>
        /// "*" matches any client ID; real client IDs are expected to fit within WebAppClientLength
        /// (63) characters.
        /// </summary>
        public const string AnyWebAppClient = "*";
        public const int WebAppUriLength = 128;
        public const int WebAppClientLength = 63;
        public const int WebAppNameLength = 128;
        /// <summary>
        /// Maximum length of CertCookie, which browser round trips use for quick re-checks of the
        /// user's proof.
        /// </summary>
        public const int CertCookieLength = 16;
        #endregion
        #region プロパティ
        /// <summary>
        /// アプリケーション識別ID
        /// </summary>
        [ToStringParameter()]
        public String AppId { get; set; }

        /// <summary>
        /// 仮想 URI
        /// </summary>
        [ToStringParameter()]
        public String WebAppUri { get; set; }

        /// <summary>
        /// Web アプリケーションを識別するクライアント ID
        /// </summary>
        [ToStringParameter()]
        public String WebAppClient { get; set; }

        /// <summary>
        /// Web アプリケーション名
        /// </summary>
        public String WebAppName { get; set; }

        /// <summary>
        /// ユーザー証明を再確認するためのブラウザー クッキーに格納された簡易検証用情報－簡易検証をする場合に使用する。隠し項目経由送信時等はセキュアに保つ機能の付加が推奨される
        /// </summary>
        public String CertCookie { get; set; }

        /// <summary>
        /// ユーザーごとに一意な ID
        /// </summary>
        [ToStringParameter()]
        public String UserId { get; set; }

        #region DB管理用
        /// <summary>
        /// [Db管理用]ログオン管理情報に対してユニークに付与されるID
        /// </summary>
        public Guid LogOnId { get; set; }

        /// <summary>
        /// [Db管理用]作成日付時間
        /// </summary>
        [ToStringParameter()]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// [Db管理用]更新日付時間
        /// </summary>
        [ToStringParameter()]
        public DateTime UpdateTime { get; set; }
        #endregion

        /// <summary>
        /// ログオン情報が記録された Cookie の有効期限
        /// </summary>
        [ToStringParameter()]
        public DateTime ExpiryTime { get; set; }

        #endregion
    }
}
