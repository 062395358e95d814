using System;
using System.Collections.Generic;

namespace TORMETO.ApplicationIntegration.Remoting
{
    /// <summary>
    /// Represents an interface to a remote resource.
    /// </summary>
    public interface IRemoteCustomCommand : IDisposable
    {
        /// <summary>
        /// Announce a ssql template to the server host and Obtains type and 
        /// length information of the paramters used in that template.
        /// </summary>
        /// <param name="sqlString">Specifies a bulid Sql template.</param>
        List<CustomParameter> LoadSqlTemplate(string sqlTemplate);
        /// <summary>
        /// Excecute the Sql statement of the command and treats it as a delete/insert/update/sql script execution. 
        /// </summary>
        /// <param name="parameterValues">The parameter values bound to the Sql template.</param>
        int ExecuteNonQuery(object[] parameterValues);
        /// <summary>
        /// Excecutes the Sql statement of the command and returns a reader to obtain the query results.
        /// </summary>
        /// <param name="parameterValues">The parameter values bound to the Sql template.</param>
        IRemoteCustomDataReader ExecuteReader(object[] parameterValues);
    }
    /// <summary>
    /// Represents a interface provides a means of reading query results of a specified command.
    /// </summary>
    public interface IRemoteCustomDataReader : IDisposable
    {
        /// <summary>
        /// Names of the result columns, in the same order as the values returned by GetValues and
        /// Next.
        /// </summary>
        string[] GetColumnNames();
        /// <summary>
        /// Advance one row and make it available through the columns accessor methods.
        /// </summary>
        bool Read();
        /// <summary>
        /// Retrieves current row values from columns.
        /// </summary>
        /// <param name="values">The array of variables to receive column values.</param>
        void GetValues(ref object[] values);
        /// <summary>
        /// Reads multiple rows together and returns all columns of these rows.
        /// </summary>
        /// <param name="rowCount">The number of rows to read.</param>
        /// <param name="valuesList">The read results.</param>
        /// <remarks>
        /// Normally Read() is called rowCount times and values of columns are obtained per row.
        /// Instead of this, rowCount rows of columns are encoded in a memory space to send the caller.
        /// 
        /// This method is useful if the database is located at the remote host.
        /// </remarks>
        bool Next(int rowCount, out object[] valuesList);
    }
    /// <summary>
    /// Represents transactional context to perform coupled database operations.
    /// </summary>
    public interface IRemoteCustomSession : IDisposable
    {
        /// <summary>
        /// Establish a connection smoothly in an unidentified session.
        /// </summary>
        void Open(bool beginTransaction);
        /// <summary>
        /// Commits a transaction.
        /// </summary>
        void Commit();
        /// <summary>
        /// Rollbacks a transaction.
        /// </summary>
        void Rollback();
        /// <summary>
        /// Closes a connection and releases its transactional session.
        /// </summary>
        void Close();
        /// <summary>
        /// Creates a sql command and associates it with the current connection.
        /// </summary>
        IRemoteCustomCommand CreateCommand();
    }
    /// <summary>
    /// Represents a part of in-process interface of TORMETO.Application.
    /// </summary>
    public interface IRemoteDataAreaAccessor : IDisposable
    {
        /// <summary>
        /// Opens a new entity in the TORMETO.Application kernel.
        /// </summary>
        /// <param name="uri">Specifies the repository class name.</param>
        /// <param name="entity">Specifies the entity class name.</param>
        IntegratedResult Create(string uri, string entity);
        /// <summary>
        /// Updates an opened entity, which was previously created by Find() call.
        /// </summary>
        /// <param name="uri">Specifies the repository class name.</param>
        /// <param name="entity">Specifies the entity class name.</param>
        IntegratedResult Modify(string uri, string entity);
        /// <summary>
        /// Opens an entity to delete it, which was previously created by Find() call.
        /// </summary>
        /// <param name="uri">Specifies the repository class name.</param>
        /// <param name="entity">Specifies the entity class name.</param>
        IntegratedResult Erase(string uri, string entity);
        /// <summary>
        /// Opens an entity wich matches with the specified condition.
        /// </summary>
        /// <param name="uri">Specifies the repository class name and its condition.</param>
        IntegratedResult Find(string uri);
        /// <summary>
        /// Performs a bulid operation. Applicable only when no entity are opened or Find() has succeeded.
        /// </summary>
        /// <param name="verb">Specifies the method name.</param>
        /// <param name="uri">Specifies the repository class name and its condition.</param>
        /// <param name="condition">Specifies any condition strings which depend on the method.</param>
        IntegratedResult Invoke(string verb, string uri, string condition);
    }
    /// <summary>
    /// Represents an extended acceser to the database.
    /// </summary>
    public interface IRemoteDataAreaAccessor2
    {
        /// <summary>
        /// Return an IEnumerable<Entity> instance with the specified database query syntax.
        /// </summary>
        /// <param name="uri">Specifies an instance of ToNetPath and repository class name.</param>
        /// <param name="condition">Specifies a database query syntax.</param>
        IntegratedResult FindByCondition(string uri, string condition);
        /// <summary>
        /// Calls a calculation unit and returns the specified results.
        /// </summary>
        /// <param name="uri">Specifies the return type and parameters to a calculation unit.</param>
        /// <param name="behavior">Specifies a caslculation unit name.</param>
        /// <param name="condition">Specifies parameters to the calculation unit.</param>
        IntegratedResult CalculateOutput(string uri, string behavior, string condition);
    }
    /// <summary>
    /// Represents a data area cach
    /// </summary>
    public interface IRemoteDataAreaCaching
    {
        /// <summary>
        /// Synchronizes data caches in all data areas.
        /// </summary>
        /// <param name="condition">Specifies a condition to fetch records of all caches in the calling thread.</param>
        IntegratedResult SynchronizeAllCaches(string condition);
    }
    /// <summary>
    /// Represents a data area cach
    /// </summary>
    public interface IRemoteDataAreaCustomizable
    {
        /// <summary>
        /// Attaches an addin to modify the specified behavior of the business logics.
        /// </summary>
        /// <param name="callerId">Specifies the addin name.</param>
        /// <param name="additionalData">Specifies a set of name-value pair which are used 
        /// to corporate behaviors of the business logics and the addin.</param>
        IntegratedResult AttachAddin(string callerId, Dictionary<string, string> additionalData);
        /// <summary>
        /// Obatains a database context which is independent of the kernel session,
        /// so that you can gain an arbitrary transaction context.
        /// </summary>
        IRemoteCustomSession CreateSession();
    }
    /// <summary>
    /// A remote interface for moving to another data area inside the same company.
    /// </summary>
    public interface IRemoteDataAreaSwitchable
    {
        /// <summary>
        /// Change a current connection to the specified data area and commits a transaction of the old connection. A new transaction 
        /// Starts immediately for the new connection.
        /// </summary>
        /// <param name="dataArea">Specifies a data area.</param>
        IntegratedResult SwitchDataAreaInCompany(string dataArea);
    }
    /// <summary>
    /// Represents a remote application interface to TORMETO.Application covering all TORMETO modules.
    /// </summary>
    public interface IRemoteIntegratedApplication : IDisposable
    {
        /// <summary>
        /// Start a logon sequence to TORMETO.Application server.
        /// </summary>
        /// <param name="userId">Specifies a user id.</param>
        /// <param name="password">Specifies a password.</param>
        /// <param name="integratedSecurity">Use the Windows account logon.</param>
        /// <param name="additionalData">Supply a valid API license if you use the API edition.</param>
        IntegratedResult LogOnSystem(string userId, string password, bool integreatedSecurity, Dictionary<string, string> additionalData);
        /// <summary>
        /// Obtains a list of data areas which the user who logon to can open.
        /// </summary>
        IntegratedResult FindDataArea();
        /// <summary>
        /// Specifies a data area for future operations.
        /// </summary>
        IntegratedResult SelectDataArea(string dataArea);
        /// <summary>
        /// Logoff from the TORMETO.Application server.
        /// </summary>
        IntegratedResult LogOffSystem();
        /// <summary>
        /// Obtains an object to access to the database.
        /// </summary>
        IRemoteDataAreaAccessor GetDataAreaAccessor();
    }
    /// <summary>
    /// Represents a native service interface to TORMETO.Application covering all the functionality.
    /// </summary>
    /// <remarks>
    /// The server instance process will not start until you call StartupServer() of IIntegrationFactory.
    /// </remarks>
    public interface IRemoteIntegratedApplicationService
    {
        /// <summary>
        /// Determines whether you need to terminate the service server,
        /// that should be called at application exit.
        /// </summary>
        bool IsServiceRequired();
        /// <summary>
        /// Make sure using valid services.
        /// </summary>
        IntegratedResult CertifyService(string certString);
    }
    /// <summary>
    /// Represents a native service interface for system-wide settings.
    /// </summary>
    /// <remarks>
    /// The server instance process will not start until you call StartupServer() of IIntegrationFactory.
    /// </remarks>
    public interface IRemoteIntegratedApplicationSettings
    {
        /// <summary>
        /// Gets the configuration value of the specified configuration offset.
        /// </summary>
        /// <param name="name">Specifies the configuration offset.</param>
        IntegratedResult GetValue(string name);
        /// <summary>
        /// Sets the configuration value to the specified configuration setting.
        /// </summary>
        /// <param name="name">Specifies the configuration offset.</param>
        /// <param name="value">Specifies the configuration value.</param>
        IntegratedResult SetValue(string name, string value);
    }
    /// <summary>
    /// Represents a factory object to supply interfaces to TORMETO.Application.
    /// </summary>
    public interface IRemoteIntegrationFactory
    {
        /// <summary>
        /// Creates a new instance of IRemoteApplication for the underlying application process.
        /// </summary>
        IRemoteIntegratedApplication CreateApplication();
        /// <summary>
        /// Releases all resources used by this object.
        /// </summary>
        void ShutDown();
    }
    /// <summary>
    /// Remote counterpart of CallDirect. It stays internal so it does not become part of the public
    /// remoting contract.
    /// </summary>
    internal interface IRemoteInternalAccessor
    {
        /// <summary>
        /// Takes a request as name-value pairs and returns the concrete IntegratedResult type
        /// rather than the interface.
        /// </summary>
        IntegratedResult CallDirect(Dictionary<string, object> request);
    }
    /// <summary>
    /// Represents a set of generic methods for accessing the database.
    /// </summary>
    public interface IRemoteSystemAreaAccessor
    {
        /// <summary>
        /// Gets the system-wide configuration value (single value which is not assigned to a data area.).
        /// </summary>
        /// <param name="name">Specifies the configuration value name.</param>
        IntegratedResult GetSystemValue(string name);
        /// <summary>
        /// Gets a user name which is assigned to the current interface object.
        /// </summary>
        IntegratedResult GetLogOnUser();
        /// <summary>
        /// Gets a data area which the current interface object refers to.
        /// </summary>
        IIntegratedResult GetLogOnDataArea();
    }
    /// <summary>
    /// Internal hook that lets a caller id be applied to server requests.
    /// </summary>
    internal interface IServerAccessInterception
    {
        /// <summary>
        /// Identifies the caller on whose behalf requests are intercepted.
        /// </summary>
        string CallerId { get; set; }
        /// <summary>
        /// Tells whether a uri is a common request.
        /// </summary>
        bool IsCommonRequest(string uri);
        /// <summary>
        /// Returns an object for the uri that implements interfaceType. Callers cast the result to
        /// that type.
        /// </summary>
        object GetInterface(string uri, Type interfaceType);
    }
    /// <summary>
    /// Whether a uri addresses a single entity or an array of entities. Auto, which is 0, is the
    /// default.
    /// </summary>
    public enum UriEntityElement
    {
        /// <summary>
        /// Default value: the element form is decided automatically.
        /// </summary>
        Auto = 0,
        /// <summary>
        /// A single entity.
        /// </summary>
        Single = 1,
        /// <summary>
        /// An array of entities.
        /// </summary>
        Array = 2,
    }
    /// <summary>
    /// Format of an entity flag in a uri. Unspecified, which is 0, is the default.
    /// </summary>
    public enum UriEntityFlagFormat
    {
        /// <summary>
        /// Default value: no format given.
        /// </summary>
        Unspecified = 0,
        /// <summary>
        /// The flag is a number.
        /// </summary>
        Number = 1,
        /// <summary>
        /// The flag is a string.
        /// </summary>
        String = 2,
    }
    /// <summary>
    /// Transaction scope requested in a uri. Unspecified, which is 0, is the default.
    /// </summary>
    public enum UriTransactionScope
    {
        /// <summary>
        /// Default value: no scope given.
        /// </summary>
        Unspecified = 0,
        /// <summary>
        /// Individual scope.
        /// </summary>
        Individual = 1,
        /// <summary>
        /// Whole scope.
        /// </summary>
        Whole = 2,
    }
}
