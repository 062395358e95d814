/*
 * Serializable file-related exception with the same constructor set as TormetoException, including
 * overloads that take an event log entry type.
 */
namespace TORMETO.BaseFramework
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>
    /// Every constructor passes its arguments straight to TormetoException. Decompress catches
    /// this type while clearing an old add-in folder.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    public class TormetoFileIOException : TormetoException
    {
        public TormetoFileIOException()
            : base()
        {
        }

        public TormetoFileIOException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Overloads taking an EventLogEntryType hand it to the base together with the message.
        /// </summary>
        public TormetoFileIOException(string message, EventLogEntryType type)
            : base(message, type)
        {
        }

        public TormetoFileIOException(string message, Exception exp)
            : base(message, exp)
        {
        }

        public TormetoFileIOException(string message, Exception exp, EventLogEntryType type)
            : base(message, exp, type)
        {
        }

        /// <summary>
        /// Deserialization constructor, needed for a Serializable exception to be rebuilt from
        /// serialized data, for example across AppDomain or remoting boundaries.
        /// </summary>
        protected TormetoFileIOException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
