using System.ServiceModel;
using System.Security.Cryptography;
using TORMETO.BaseFramework;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリケーションの認証方式を定義します。
    /// </summary>
    public enum ApplicationCertifyType
    {
        /// <summary>独自認証を表します。</summary>
        [EnumFieldText("独自認証")]
        Original,

        /// <summary>OS認証を表します。</summary>
        [EnumFieldText("OS認証")]
        OS
    }
}
