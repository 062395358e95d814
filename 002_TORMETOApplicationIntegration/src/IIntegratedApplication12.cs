using System;
using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// Oldest published dual interface. Its Guid and member order fix its vtable layout, so adding,
    /// removing or reordering members breaks COM clients compiled against it. Add new members only
    /// in a newer derived interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("DD294FA5-3CBA-4EC7-99B8-64CDA052754C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _IIntegratedApplication10 : IDisposable
    {
        /// <summary>
        /// Set the credentials and program identity before LogOnSystem, which takes no arguments
        /// and so must read them from these properties.
        /// </summary>
        string UserId { get; set; }
        string Password { get; set; }
        bool IntegratedSecurity { get; set; }
        string ProgramId { get; set; }
        string ProgramName { get; set; }
        /// <summary>
        /// Logs on with the properties set above. Check the returned Status rather than expecting
        /// an exception on failure.
        /// </summary>
        IIntegratedResult LogOnSystem();
        /// <summary>
        /// Lists the data areas the logged-on user may open. Call it after a successful
        /// LogOnSystem.
        /// </summary>
        IIntegratedResult FindDataArea();
        /// <summary>
        /// Later data operations run against the data area selected here.
        /// </summary>
        IIntegratedResult SelectDataArea(string dataArea);
        IIntegratedResult LogOffSystem();
        /// <summary>
        /// The first three data calls share the pair uri and entity: uri names the target and
        /// entity carries the data.
        /// </summary>
        IIntegratedResult Create(string uri, string entity);
        IIntegratedResult Modify(string uri, string entity);
        /// <summary>
        /// Takes an entity like Create and Modify, even though only the uri identifies the record
        /// to delete.
        /// </summary>
        IIntegratedResult Erase(string uri, string entity);
        IIntegratedResult Find(string uri);
        /// <summary>
        /// Pass the verb as a method name. The meaning of uri and condition depends on that verb.
        /// </summary>
        IIntegratedResult Invoke(string verb, string uri, string condition);
        /// <summary>
        /// Releases the interface object. Calls after this one should not be expected to work.
        /// </summary>
        void Close();
    }
    /// <summary>
    /// Represents an application interface with TORMETO.Application.
    /// </summary>
    [ComVisible(true)]
    [Guid("0D77227E-4673-4FDA-B5FB-D944B2797286")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _IIntegratedApplication12 : _IIntegratedApplication10, IDisposable
    {
        /// <summary>
        /// Gets or sets the user name of this interface.
        /// </summary>
        new string UserId { get; set; }
        /// <summary>
        /// Gets or sets the password of this interface.
        /// </summary>
        new string Password { get; set; }
        /// <summary>
        /// Gets or sets a value that indicates whether to perform an integrated security logon.
        /// </summary>
        new bool IntegratedSecurity { get; set; }
        /// <summary>
        /// Gets or sets the identifier of the program which uses this interface.
        /// </summary>
        new string ProgramId { get; set; }
        /// <summary>
        /// Gets or sets the name of the program which uses this interface.
        /// </summary>
        new string ProgramName { get; set; }
        /// <summary>
        /// Performs an interface logon.
        /// </summary>
        new IIntegratedResult LogOnSystem();
        /// <summary>
        /// Obtains a list of data areas enabled to logon.
        /// </summary>
        new IIntegratedResult FindDataArea();
        /// <summary>
        /// Specifies the data area for fuethre operation.
        /// </summary>
        /// <param name="dataArea">Specifies the data area code.</param>
        new IIntegratedResult SelectDataArea(string dataArea);
        /// <summary>
        /// Performs an interface logoff.
        /// </summary>
        new IIntegratedResult LogOffSystem();
        /// <summary>
        /// Creates a new data.
        /// </summary>
        /// <param name="uri">The data which specifies the target.</param>
        /// <param name="entity">The data to create.</param>
        new IIntegratedResult Create(string uri, string entity);
        /// <summary>
        /// Modifies a specific data.
        /// </summary>
        /// <param name="uri">The data which specifies the data to modify.</param>
        /// <param name="entity">The data to modify.</param>
        new IIntegratedResult Modify(string uri, string entity);
        /// <summary>
        /// Deletes a specific data.
        /// </summary>
        /// <param name="uri">The data which specifies the data to delete.</param>
        new IIntegratedResult Erase(string uri, string entity);
        /// <summary>
        /// Retrieves a specific data.
        /// </summary>
        /// <param name="uri">The data which specifies the data to retrieve.</param>
        new IIntegratedResult Find(string uri);
        /// <summary>
        /// Performs specified behavior.
        /// </summary>
        /// <param name="verb">The method name to perform.</param>
        /// <param name="uri">The data which specifies the target.</param>
        /// <param name="condition">Specifies additional data about this behavior.</param>
        new IIntegratedResult Invoke(string verb, string uri, string condition);
        /// <summary>
        /// Releases the interface object.
        /// </summary>
        new void Close();
        /// <summary>
        /// Gets the version string.
        /// </summary>
        /// <param name="type">Specifies the version type.</param>
        new string GetVersion(string type);
        /// <summary>
        /// Gets the edition name of the erunning TORMETO.Application.
        /// </summary>
        new string Edition { get; }
        /// <summary>
        /// Gets or sets whether to use local caches.
        /// </summary>
        new bool CacheEnabled { get; set; }
    }
}
