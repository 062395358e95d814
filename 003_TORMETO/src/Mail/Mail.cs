/*
 * Three enums describe SMTP settings: the encryption mode, the authentication scheme and whether
 * to authenticate. Each member carries display text through EnumFieldText.
 */
using System.Net.Mail;
using System.Security.Authentication;
using System.Security.Policy;
using TORMETO.BaseFramework;


namespace TORMETO.Mail
{   
    /// <summary>
    /// Explicit numbers fix each member's integer value, so reordering the members does not change
    /// it.
    /// </summary>
    public enum SmtpConnectionEncryptType
    {
        [EnumFieldText("暗号化なし")]
        None = 0,
        [EnumFieldText("SSL/TLS")]
        Smtps = 1,
        [EnumFieldText("STARTTLS")]
        StartTls = 2
    }

    public enum SmtpAuthType
    {
        [EnumFieldText("SMTP認証")]
        Smtp = 0,
        [EnumFieldText("POP Before SMTP")]
        PopBeforeSmtp = 1
    }

    public enum SmtpAuthMode
    {
        [EnumFieldText("認証しない")]
        None = 0,
        [EnumFieldText("認証する")]
        Auth = 1
    }
}
