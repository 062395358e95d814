namespace TORMETO.BaseFramework
{
    /// <summary>データベースサーバーの種類 (Sqlserver → SQLServer、Sqlazure → SaaS)</summary>
    public enum DatabaseServerType
    {
        /// <summary>SQL Server</summary>
        SQLServer = 0,
        /// <summary>SaaS (クラウドのデータベース)</summary>
        SaaS,
    }

    /// <summary>データベースの認証方式</summary>
    public enum DatabaseCertifyType
    {
        /// <summary>指定なし</summary>
        None = 0,
        /// <summary>データベース認証</summary>
        DB,
        /// <summary>OS (Windows) 認証</summary>
        OS,
    }

    /// <summary>データベースの照合順序</summary>
    public enum DatabaseCollationType
    {
        /// <summary>バイナリ</summary>
        Binary = 0,
        /// <summary>日本語辞書順 (かな・全半角・大小文字を区別しない)</summary>
        JapaneseDictionary,
    }

    /// <summary>サーバーへのアクセス方式</summary>
    public enum RegAccessType
    {
        /// <summary>プロセス内</summary>
        InProcess = 0,
    }

    /// <summary>SaaS クライアントの種類</summary>
    public enum SaasClientType
    {
        /// <summary>SaaS でない</summary>
        None = 0,
        /// <summary>SaaS クライアント 2</summary>
        SaasClient2,
    }

    /// <summary>ローカルキャッシュ (ローカルデータベース) の動作</summary>
    public enum LocalCacheBehavior
    {
        /// <summary>使用しない</summary>
        Disabled = 0,
    }

    /// <summary>ログオンの認証の種類</summary>
    public enum CertifyType
    {
        /// <summary>通常</summary>
        Normal = 0,
    }

    /// <summary>多要素認証のサービス</summary>
    public enum MultiFactorAuthService
    {
        /// <summary>なし</summary>
        None = 0,
    }

    /// <summary>権限の値</summary>
    public enum PermValueType
    {
        /// <summary>権限なし</summary>
        None = 0,
    }

    /// <summary>プロファイルの保存単位</summary>
    public enum ProfileStorageUnit
    {
        /// <summary>ユーザーごと</summary>
        ByUser = 0,
        /// <summary>ユーザーとデータ領域ごと</summary>
        ByUserAndDataArea,
    }

    /// <summary>Web プロキシの設定方法</summary>
    public enum WebProxyMode
    {
        /// <summary>既定 (システムの設定)</summary>
        Default = 0,
        /// <summary>使用しない</summary>
        Disabled,
        /// <summary>個別に指定する</summary>
        Extended,
    }

    /// <summary>暦の表示方法</summary>
    public enum KoyomiMode
    {
        /// <summary>西暦</summary>
        Regular = 0,
        /// <summary>和暦</summary>
        Wareki,
    }

    /// <summary>休日への対応</summary>
    public enum HolidaySupportType
    {
        /// <summary>対応しない</summary>
        NoSupport = 0,
    }

    /// <summary>休日の入力方法</summary>
    public enum DateInputMode
    {
        /// <summary>日付</summary>
        Date = 0,
        /// <summary>月日 (毎年)</summary>
        MonthDay,
        /// <summary>月と第何週の曜日 (毎年)</summary>
        MonthWeekDay,
        /// <summary>曜日 (毎週)</summary>
        Week,
    }

    /// <summary>第何週 (0 が第 1 週)</summary>
    public enum WeekIndex
    {
        /// <summary>第 1 週</summary>
        First = 0,
        /// <summary>第 2 週</summary>
        Second,
        /// <summary>第 3 週</summary>
        Third,
        /// <summary>第 4 週</summary>
        Fourth,
        /// <summary>第 5 週</summary>
        Fifth,
    }

    /// <summary>バックアップファイルを開く方法</summary>
    public enum DbBackupFileMode
    {
        /// <summary>新規作成</summary>
        Create = 0,
        /// <summary>データを読む</summary>
        Open,
        /// <summary>スキーマとデータを読む</summary>
        OpenWithSchema,
    }

    /// <summary>Windows ドメインの種類</summary>
    public enum WindowsDomainType
    {
        /// <summary>ドメイン</summary>
        Domain = 0,
    }

    /// <summary>プログラムの排他モード</summary>
    public enum ProgramLockMode
    {
        /// <summary>なし</summary>
        None = 0,
    }

    /// <summary>データ領域の排他モード</summary>
    public enum DataAreaLockMode
    {
        /// <summary>なし</summary>
        None = 0,
    }

    /// <summary>全銀協文字の項目の種類</summary>
    public enum ZenginkyoItemType
    {
        /// <summary>通常</summary>
        Normal = 0,
        /// <summary>EDI 情報</summary>
        EDI,
        /// <summary>ZEDI 銀行名</summary>
        ZediBankName,
        /// <summary>ZEDI 支店名</summary>
        ZediBankBranchName,
        /// <summary>ZEDI 名義人</summary>
        ZediPersonName,
    }

    /// <summary>全銀協文字の桁埋め</summary>
    public enum ZenginkyoPaddingType
    {
        /// <summary>埋めない</summary>
        None = 0,
        /// <summary>数字 (左を 0 で埋める)</summary>
        Number,
        /// <summary>文字 (右を空白で埋める)</summary>
        Character,
    }
}
