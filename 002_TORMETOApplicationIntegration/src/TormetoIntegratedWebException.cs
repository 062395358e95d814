/*
 * Web-side wrapper that turns any inner exception into a TormetoIntegratedException with an empty
 * message.
 */
using TORMETO.BaseFramework;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace TORMETO.ApplicationIntegration
{
    [Serializable]
    public class TormetoIntegratedWebException : TormetoIntegratedException
    {
        /// <summary>
        /// The base web.config check runs here, so outside a web host this throws
        /// InvalidOperationException.
        /// </summary>
        public TormetoIntegratedWebException(Exception innerException) : base(string.Empty, innerException)
        {
        }

        protected TormetoIntegratedWebException(SerializationInfo info, StreamingContext context) : base(info, context)
        {

        }
    }
}
