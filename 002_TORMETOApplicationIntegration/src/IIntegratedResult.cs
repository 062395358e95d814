using System;
using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// Encodes a result of the underlying integration operation.
    /// </summary>
    [ComVisible(true)]
    [Guid("8C0EB4D0-E3CB-4AE2-9D7E-4B43F99656D4")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IIntegratedResult : _IIntegratedResult42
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
        new bool ContainsHeader(string name);
        /// <summary>
        /// Gets the value of the specified meta data.
        /// </summary>
        /// <param name="name">Specifies the name of the meta data.</param>
        new string GetHeaderValue(string name);
    }
}
