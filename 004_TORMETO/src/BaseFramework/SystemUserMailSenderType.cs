namespace TORMETO.BaseFramework
{
    /// <summary>メール送信元種類</summary>
    public enum SystemUserMailSenderType
    {
        /// <summary>AWSを使用する</summary>
        [EnumFieldText("AWS（Amazon Web Services）を使用する")]
        AWS = 0,

        /// <summary>SMTP</summary>
        [EnumFieldText("SMTPサーバーを使用する")]
        SMTP = 1,
    }
}
