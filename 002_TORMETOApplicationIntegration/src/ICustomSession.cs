using System;
using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// Represents a transaction context.
    /// </summary>
    /// <remarks>
    /// Business logics which uses an object instance of this type must hold 
    /// an exclusive lock during its transaction.
    /// </remarks>
    [ComVisible(true)]
    [Guid("687AD010-C272-40EB-9A2D-36DD45CB8430")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICustomSession : IDisposable
    {
        /// <summary>
        /// Creates a command covered by the current transaction.
        /// </summary>
        /// <param name="sqlTemplate">A Sql statement to compile.</param>
        /// <returns>The new instance of the <see cref="TORMETO.ApplicationIntegration.ICustomCommand"/>.</returns>
        /// <remarks>
        /// The compilation of the Sql statement may require to use the Sql Server.
        /// </remarks>
        ICustomCommand CreateCommand(string sqlTemplate);
        /// <summary>
        /// Commit the transaction.
        /// </summary>
        void Commit();
        /// <summary>
        /// Rollback the transaction.
        /// </summary>
        void Rollback();
        /// <summary>
        /// Closes the transaction and releases the connection.
        /// </summary>
        /// <remarks>
        /// The transaction is rollbacked if it hasn't been commited yet.
        /// </remarks>
        void Dispose();
    }
}
