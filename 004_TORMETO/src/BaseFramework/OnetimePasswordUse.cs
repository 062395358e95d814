namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ワンタイムパスワード利用の定義
    /// </summary>
    public enum OnetimePasswordUse
    {
        /// <summary>
        /// 利用しない（ログオンパスワードの入力）
        /// </summary>
        [EnumFieldText("利用しない")]
        NotUse = 0,
        /// <summary>
        /// 利用する（ワンタイムパスワードの入力）
        /// </summary>
        [EnumFieldText("利用する")]
        Use = 1
    }
}
