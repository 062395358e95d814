using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// Represents a set of parameters of a custom command.
    /// </summary>
    [ComVisible(true)]
    [Guid("60E85369-F687-43C7-9A80-DACC1BBF4EE9")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICustomParameterCollection : IEnumerable<ICustomParameter>
    {
        /// <summary>
        /// Gets the number of the parameters in this collection.
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Gets the parameter of the specified name.
        /// </summary>
        /// <param name="name">A string which represents a parameter name.</param>
        [DispId(WellKnownDispId.DISPID_VALUE)]
        ICustomParameter this[object name] { get; }
        /// <summary>
        /// Gets the internal enumerator object.
        /// </summary>
        [DispId(WellKnownDispId.DISPID_NEWENUM)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        IEnumVARIANT _NewEnum();
    }
}
