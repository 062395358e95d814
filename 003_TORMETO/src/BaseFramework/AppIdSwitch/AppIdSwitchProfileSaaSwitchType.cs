namespace TORMETO.BaseFramework.AppIdSwitch
{
    /// <summary>
    /// 実行環境プロファイルの SaaS 切替の種類
    /// </summary>
    public enum AppIdSwitchProfileSaaSwitchType
    {
        /// <summary>SaaS 切替なし</summary>
        None = 0,
        /// <summary>共有 (SaaSwitch フォルダの設定を参照する)</summary>
        Shared,
        /// <summary>個別 (プロファイルのフォルダに設定を持つ)</summary>
        Separated,
    }
}
