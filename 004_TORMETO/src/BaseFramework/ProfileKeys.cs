namespace TORMETO.BaseFramework
{
    /// <summary>プロファイルキー定数</summary>
    public static class ProfileKeys
    {
        #region 定数

        /// <summary>ユーザープロファイル</summary>
        public const string UserProfile = "UserProfile";

        /// <summary>Shortcut</summary>
        public const string Shortcut = "Shortcut";

        /// <summary>SystemTool</summary>
        public const string SystemTool = "SystemTool";

        /// <summary>システム領域作成・更新情報</summary>
        public const string SystemAreaInit = "SystemAreaInit";
        #endregion
    }
}
