namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリケーションオプション文字列の定数を提供します。
    /// </summary>
    public static class AppOptions
    {
        /// <summary>デモオプションを示す文字列を示します。</summary>
        public const string Trial = "Trial";

        /// <summary>ライセンス必須オプションを示す文字列を示します。</summary>
        public const string LicenseRequired = "LicenseRequired";

        /// <summary>モジュール必須オプションを示す文字列を示します。</summary>
        public const string ModuleRequired = "ModuleRequired";

        /// <summary>スタンドアロンオプションを示す文字列を示します。</summary>
        public const string Standalone = "Standalone";

        /// <summary>認証無効オプションを示す文字列を示します。</summary>
        public const string CertDisabled = "CertDisabled";

        /// <summary>クライアントのスプラッシュ画面の表示文字列を示す文字列を示します。</summary>
        public const string Splash = "Splash";

        /// <summary>クライアントのアイコンを示す文字列を示します。</summary>
        public const string AppIcon = "AppIcon";

        /// <summary>クライアントのアプリケーション名を示す文字列を示します。</summary>
        public const string AppName = "AppName";

        /// <summary>SaaSの参照権限オプションを示す文字列を示します。</summary>
        public const string SaaSReadOnly = "SaaSReadOnly";

        /// <summary>システムのマイナンバー演算オプションを示す文字列を示します。</summary>
        public const string MyNumberCal = "MyNumberCal";

        /// <summary>システムのICC対象オプションを示す文字列を示します。</summary>
        public const string ICCTarget = "ICCTarget";

        /// <summary>サービスライセンス必須オプションを示す文字列を示します。</summary>
        public const string ServiceLicenseRequired = "ServiceLicenseRequired";

        /// <summary>モジュールの演算オプションを示す文字列を示します。</summary>
        public const string ModuleCal = "ModuleCal";
        
        /// <summary>ビジター利用オプションを示す文字列を示します。</summary>
        public const string VisitorUse = "VisitorUse";
    }
}
