namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ライセンス認証種別
    /// </summary>
    public enum CustomerLicenseMode
    {
        /// <summary>
        /// オンライン
        /// </summary>
        [EnumFieldText("オンライン")]
        Online = 0,

        /// <summary>
        /// オフライン
        /// </summary>
        [EnumFieldText("オフライン")]
        Offline = 1,
    }
}
