namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アドインの配置ステータスの定数を定義します。
    /// </summary>
    public enum AddinDeployStatus
    {
        /// <summary>不明です。</summary>
        [EnumFieldText("不明")]
        Unknown,

        /// <summary>正常です。</summary>
        [EnumFieldText("正常")]
        Valid,

        /// <summary>不整合です。</summary>
        [EnumFieldText("不整合")]
        Invalid
    }
}
