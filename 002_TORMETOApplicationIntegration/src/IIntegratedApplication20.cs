using System;
using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// Represents an application interface with TORMETO.Application.
    /// </summary>
    [ComVisible(true)]
    [Guid("529B12F1-52E0-4D7A-90E4-FBDC309E0A9F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _IIntegratedApplication20 : _IIntegratedApplication12, IDisposable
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
        /// <summary>
        /// Gets or sets the certification string of the custom integrated service.
        /// </summary>
        new string ServiceCertString { get; set; }
        /// <summary>
        /// Checks the certification of the custom integrated service.
        /// </summary>
        new IIntegratedResult CertifyService();
        /// <summary>
        /// Attach an addin which is specified by the caller ID.
        /// </summary>
        /// <param name="callerID">The specifier of the addin.</param>
        new IIntegratedResult AttachAddin(string callerId);
        /// <summary>
        /// Creates a new <see cref="TORMETO.ApplicationIntegration.ICustomCommand"/>, 
        /// opens its connection, compiles the input Sql statement,  
        /// and binds parameters of the command. The command itselft is 
        /// independent of the current session.
        /// </summary>
        /// <param name="uri">The Sql statement to compile.</param>
        /// <returns>The new instance of the <see cref="TORMETO.ApplicationIntegration.ICustomCommand"/>.</returns>
        /// <remarks>
        /// The compilation of the Sql statement may require to use the Sql Server.
        /// </remarks>
        new ICustomCommand CreateIsolatedCommand(string sqlTemplate);
        /// <summary>
        /// Creates a new transactional context.
        /// </summary>
        /// <returns>The new instance of the <see cref="TORMETO.ApplicationIntegration.ICustomSession"/>.</returns>
        /// <remarks>
        /// Business logics use only 1 session in an atomic transaction.
        /// They hold an exclusive lock (defrined in the TORMETO system config database) during a session.
        /// </remarks>
        new ICustomSession CreateTransactionalSession();
    }
    /// <summary>
    /// Version 21. COM does not carry inherited members into a derived dual interface's vtable, so
    /// every base member is declared again here with new, in the same order, before the members
    /// added in this version. Keep that order and the Guid unchanged once published.
    /// </summary>
    [ComVisible(true)]
    [Guid("D24971C8-C636-4A1C-AEAC-749A553127E0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _IIntegratedApplication21 : _IIntegratedApplication20, IDisposable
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
        /// <summary>
        /// Gets or sets the certification string of the custom integrated service.
        /// </summary>
        new string ServiceCertString { get; set; }
        /// <summary>
        /// Checks the certification of the custom integrated service.
        /// </summary>
        new IIntegratedResult CertifyService();
        /// <summary>
        /// Attach an addin which is specified by the caller ID.
        /// </summary>
        /// <param name="callerID">The specifier of the addin.</param>
        new IIntegratedResult AttachAddin(string callerId);
        /// <summary>
        /// Creates a new <see cref="TORMETO.ApplicationIntegration.ICustomCommand"/>, 
        /// opens its connection, compiles the input Sql statement,  
        /// and binds parameters of the command. The command itselft is 
        /// independent of the current session.
        /// </summary>
        /// <param name="uri">The Sql statement to compile.</param>
        /// <returns>The new instance of the <see cref="TORMETO.ApplicationIntegration.ICustomCommand"/>.</returns>
        /// <remarks>
        /// The compilation of the Sql statement may require to use the Sql Server.
        /// </remarks>
        new ICustomCommand CreateIsolatedCommand(string sqlTemplate);
        /// <summary>
        /// Creates a new transactional context.
        /// </summary>
        /// <returns>The new instance of the <see cref="TORMETO.ApplicationIntegration.ICustomSession"/>.</returns>
        /// <remarks>
        /// Business logics use only 1 session in an atomic transaction.
        /// They hold an exclusive lock (defrined in the TORMETO system config database) during a session.
        /// </remarks>
        new ICustomSession CreateTransactionalSession();
        /// <summary>
        /// Executes a Sql query which may return results.
        /// </summary>
        /// <param name="uri">Encodes a query to a data area.</param>
        /// <param name="condition">Encodes values of Sql parameters separated by commas.</param>
        new IIntegratedResult FindByCondition(string uri, string condition);
        /// <summary>
        /// Executes a specific client query (in .Net) which returns a result object.
        /// </summary>
        /// <param name="uri">Specifies a query and an entity class name to return.</param>
        /// <param name="behavior">Specifies a calculation unit name.</param>
        /// <param name="condition">Specifies a series of calculation parameters.</param>
        new IIntegratedResult CalculateOutput(string uri, string behavior, string condition);
        /// <summary>
        /// Executes a arbitrary command in the server hosts.
        /// </summary>
        /// <param name="verb">Specifies the command.</param>
        /// <param name="uri">Specifies the tareget. Its meaning depends on the verb value.</param>
        /// <param name="condition">Specifies a parameter. Its meaning depends on the verb value.</param>
        new IIntegratedResult InvokeVerb(string verb, string uri, string condition);
        /// <summary>
        /// Gets the system-wide configuration value (single value which is not assigned to a data area.).
        /// </summary>
        /// <param name="name">Specifies the configuration value name.</param>
        new string GetSystemValue(string name);
        /// <summary>
        /// Gets a user name which is assigned to the current interface object.
        /// </summary>
        new IIntegratedResult GetLogOnUser();
        /// <summary>
        /// Gets a data area which the current interface object refers to.
        /// </summary>
        new IIntegratedResult GetLogOnDataArea();
    }
    /// <summary>
    /// Version 22. It lists every earlier interface directly so that a managed implementer and
    /// QueryInterface can reach each published Guid. The redeclared members keep the base order,
    /// and only ApiLicenseKey and SwitchDataAreaInCompany are new. IIntegratedApplication derives
    /// from this interface and adds OnetimePassword.
    /// </summary>
    [ComVisible(true)]
    [Guid("34606A54-4212-4F0A-9151-D8DB8F3DE0CA")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _IIntegratedApplication22 : _IIntegratedApplication21, _IIntegratedApplication20, _IIntegratedApplication12, _IIntegratedApplication10, IDisposable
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
        /// <summary>
        /// Gets or sets the certification string of the custom integrated service.
        /// </summary>
        new string ServiceCertString { get; set; }
        /// <summary>
        /// Checks the certification of the custom integrated service.
        /// </summary>
        new IIntegratedResult CertifyService();
        /// <summary>
        /// Attach an addin which is specified by the caller ID.
        /// </summary>
        /// <param name="callerID">The specifier of the addin.</param>
        new IIntegratedResult AttachAddin(string callerId);
        /// <summary>
        /// Creates a new <see cref="TORMETO.ApplicationIntegration.ICustomCommand"/>, 
        /// opens its connection, compiles the input Sql statement,  
        /// and binds parameters of the command. The command itselft is 
        /// independent of the current session.
        /// </summary>
        /// <param name="uri">The Sql statement to compile.</param>
        /// <returns>The new instance of the <see cref="TORMETO.ApplicationIntegration.ICustomCommand"/>.</returns>
        /// <remarks>
        /// The compilation of the Sql statement may require to use the Sql Server.
        /// </remarks>
        new ICustomCommand CreateIsolatedCommand(string sqlTemplate);
        /// <summary>
        /// Creates a new transactional context.
        /// </summary>
        /// <returns>The new instance of the <see cref="TORMETO.ApplicationIntegration.ICustomSession"/>.</returns>
        /// <remarks>
        /// Business logics use only 1 session in an atomic transaction.
        /// They hold an exclusive lock (defrined in the TORMETO system config database) during a session.
        /// </remarks>
        new ICustomSession CreateTransactionalSession();
        /// <summary>
        /// Executes a Sql query which may return results.
        /// </summary>
        /// <param name="uri">Encodes a query to a data area.</param>
        /// <param name="condition">Encodes values of Sql parameters separated by commas.</param>
        new IIntegratedResult FindByCondition(string uri, string condition);
        /// <summary>
        /// Executes a specific client query (in .Net) which returns a result object.
        /// </summary>
        /// <param name="uri">Specifies a query and an entity class name to return.</param>
        /// <param name="behavior">Specifies a calculation unit name.</param>
        /// <param name="condition">Specifies a series of calculation parameters.</param>
        new IIntegratedResult CalculateOutput(string uri, string behavior, string condition);
        /// <summary>
        /// Executes a arbitrary command in the server hosts.
        /// </summary>
        /// <param name="verb">Specifies the command.</param>
        /// <param name="uri">Specifies the tareget. Its meaning depends on the verb value.</param>
        /// <param name="condition">Specifies a parameter. Its meaning depends on the verb value.</param>
        new IIntegratedResult InvokeVerb(string verb, string uri, string condition);
        /// <summary>
        /// Gets the system-wide configuration value (single value which is not assigned to a data area.).
        /// </summary>
        /// <param name="name">Specifies the configuration value name.</param>
        new string GetSystemValue(string name);
        /// <summary>
        /// Gets a user name which is assigned to the current interface object.
        /// </summary>
        new IIntegratedResult GetLogOnUser();
        /// <summary>
        /// Gets a data area which the current interface object refers to.
        /// </summary>
        new IIntegratedResult GetLogOnDataArea();
        /// <summary>
        /// Gets or sets the API license key which is used by the current inferface object.
        /// </summary>
        new string ApiLicenseKey { get; set; }
        /// <summary>
        /// Changes a data area of a connection while keeping its transaction.
        /// </summary>
        /// <param name="dataArea">A new data area to refer to.</param>
        new IIntegratedResult SwitchDataAreaInCompany(string dataArea);
    }
}
