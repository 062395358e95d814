/*
 * Exception type whose message, message-plus-inner and protected serialization constructors each
 * pass straight to System.Exception, the last pairing with the Serializable attribute.
 */
using System;

namespace TORMETO.ApplicationIntegration.Customize
{
    [Serializable]
    public class SqlTemplateException : System.Exception
    {
        public SqlTemplateException(string message)
            : base(message)
        {

        }

        public SqlTemplateException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        protected SqlTemplateException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
    }
}
