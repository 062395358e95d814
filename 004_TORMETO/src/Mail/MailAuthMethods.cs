/*
 * Declares the SMTP authentication, POP3 authentication and POP3 encryption choices as enums, each
 * member with an explicit number and an EnumFieldText display text.
 */
using TORMETO.BaseFramework;

namespace TORMETO.Mail
{
    /// <summary>SMTP 認証で使う認証方式</summary>
    public enum SmtpAuthMethod
    {
        /// <summary>
        /// Auto is 0, so a field of this type that was never set holds Auto.
        /// </summary>
        [EnumFieldText("自動")]
        Auto = 0,
        [EnumFieldText("PLAIN")]
        Plain = 1,
        [EnumFieldText("LOGIN")]
        Login = 2,
        [EnumFieldText("CRAM-MD5")]
        CramMd5 = 3
    }

    /// <summary>POP Before SMTP で使う POP3 の認証方式</summary>
    public enum Pop3AuthMethod
    {
        [EnumFieldText("USER/PASS")]
        UserPass = 0,
        [EnumFieldText("APOP")]
        Apop = 1
    }

    /// <summary>POP3 の通信暗号化方式</summary>
    public enum Pop3ConnectionEncryptType
    {
        [EnumFieldText("暗号化なし")]
        None = 0,
        [EnumFieldText("SSL/TLS")]
        Pop3s = 1,
        [EnumFieldText("STARTTLS")]
        StartTls = 2
    }
}
