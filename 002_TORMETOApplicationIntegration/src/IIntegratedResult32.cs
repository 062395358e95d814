using System;
using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// First published result interface. The four properties below fix its vtable order, so keep
    /// that order and the Guid. Later versions redeclare them with new and append members after
    /// them.
    /// </summary>
    [ComVisible(true)]
    [Guid("ED5F0523-9D76-416B-81FF-CEA5EDC23158")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _IIntegratedResult10
    {
        /// <summary>
        /// Compare against IntegratedStatus.Success, which is 0. Only then is BusinessValue
        /// meaningful.
        /// </summary>
        IntegratedStatus Status { get; }
        /// <summary>
        /// Read this only when Status is Failure.
        /// </summary>
        string ErrorCode { get; }
        /// <summary>
        /// Text that goes with ErrorCode. Like ErrorCode, read it only when Status is Failure.
        /// </summary>
        string ErrorMessage { get; }
        /// <summary>
        /// A serialized JSON string. Its shape depends on the operation that produced the result.
        /// </summary>
        string BusinessValue { get; }
    }
    /// <summary>
    /// Encodes a result of the underlying integration operation.
    /// </summary>
    [ComVisible(true)]
    [Guid("C7842F97-91F4-49C5-AB85-168D0FF0E0CE")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _IIntegratedResult42 : _IIntegratedResult10
    {
        /// <summary>
        /// Gets the operaiotn status.
        /// </summary>
        new IntegratedStatus Status { get; }
        /// <summary>
        /// Gets an error code when the operation has failed.
        /// </summary>
        new string ErrorCode { get; }
        /// <summary>
        /// Gets an error message when the operation has failed.
        /// </summary>
        new string ErrorMessage { get; }
        /// <summary>
        /// Gets business data represented by a serialized JSON string.
        /// </summary>
        new string BusinessValue { get; }
        /// <summary>
        /// Determines whether the specified meta data exists.
        /// </summary>
        /// <param name="name">Specifies the name of the meta data.</param>
        bool ContainsHeader(string name);
        /// <summary>
        /// Gets the value of the specified meta data.
        /// </summary>
        /// <param name="name">Specifies the name of the meta data.</param>
        string GetHeaderValue(string name);
    }
}
