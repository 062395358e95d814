using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// Represents a factory interface for creating <see cref="TORMETO.ApplicationIntegration.IIntegratedApplication"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("AFD8F942-1184-4CFA-AA88-933DC46BB01C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IIntegrationFactory : IDisposable
    {
        /// <summary>
        /// Gets or sets the application ID of the custom integrated service.
        /// </summary>
        string AppId { get; set; }
        /// <summary>
        /// Gets or sets a process ID of the custom integrated service.
        /// </summary>
        int IntegratedProcessId { get; set; }
        /// <summary>
        /// Verifies existence of the specified custom integerated service.
        /// </summary>
        /// <param name="searchPattern">A regular expression of a pattern to search.</param>
        IIntegratedResult FindIntegratedApplications(string pattern);
        /// <summary>
        /// Starts the specified custom integrated service.
        /// </summary>
        void StartupHost();
        /// <summary>
        /// Shut downes the specified custom integrated service.
        /// </summary>
        void ShutDownHost();
        /// <summary>
        /// Determines whether the specified custom integrated service is started.
        /// </summary>
        bool IsHostRunning();
        /// <summary>
        /// Create a new <see cref="TORMETO.ApplicationIntegration.IIntegratedApplication"/>.
        /// </summary>
        IIntegratedApplication CreateApplication();
    }
    /// <summary>
    /// Internal members that the COM contract does not expose. Cache control and a raw request
    /// dictionary stay out of the published interfaces, so neither has a Guid or COM attributes.
    /// </summary>
    internal interface IInternalIntegrationAccessor
    {
        /// <summary>
        /// Turns local caching on or off for this accessor.
        /// </summary>
        void ControlLocalCache(bool enabled);
        /// <summary>
        /// Sends a request built as name-value pairs straight through and wraps the reply as an
        /// integration result. The keys the request must carry are set by the implementation, not
        /// by this contract.
        /// </summary>
        IIntegratedResult CallDirect(Dictionary<string, object> request);
    }
}
