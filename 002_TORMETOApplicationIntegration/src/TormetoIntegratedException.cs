/*
 * Serializable exception built on TormetoException: a message-only public constructor, plus an
 * internal constructor wrapping an inner exception that refuses to run unless the app domain's
 * configuration file is web.config.
 */
using TORMETO.BaseFramework;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace TORMETO.ApplicationIntegration
{
    [Serializable]
    public class TormetoIntegratedException : TormetoException
    {
        public TormetoIntegratedException(string message) : base(message)
        {
        }

        internal TormetoIntegratedException(string message, Exception innerException) : base(message, innerException)
        {
            // Only the file name is compared, ignoring case, so "Web.Config" passes and an
            // "App.exe.config" throws.
            if (string.Compare(System.IO.Path.GetFileName(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), "web.config", true) != 0)
            {
                throw new InvalidOperationException("TormetoIntegratedException の Exception 引数を持つコンストラクタは、Web実行環境でなければ使用できません。");
            }
        }

        protected TormetoIntegratedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
