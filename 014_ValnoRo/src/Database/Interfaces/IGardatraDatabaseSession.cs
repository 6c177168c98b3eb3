/*
 * A disposable database session with its own data source, an underlying GardatraUnitOfWork, and
 * the transaction calls BeginTransaction, Commit, EndTransaction and RollbackTransaction. It also
 * inherits the connection and version data of IGardatraDatabaseSessionInfo.
 */
namespace ValnoRo.Database.Interfaces
{
    using ValnoRo.Database.Classes;
    using ValnoRo.Database.Data;
    using ValnoRo.UnitOfWorkManagement;
    using System.Collections;
    using System.Collections.Generic;

    public interface IGardatraDatabaseSession : IGardatraDatabaseSessionInfo, System.IDisposable
    {
        IGardatraDataSource DataSource { get; }

        GardatraUnitOfWork InnerSession { get; }

        int SessionId { get; }

        void BeginTransaction();
        void Commit();
        void EndTransaction();
        void RollbackTransaction();

        ICollection GetNewObjects();

        ICollection GetObjectsToDelete();

        IEnumerable<string> GetChangedProperties(ReadOnlyDynamicClass changedObject);

        bool IsChanged();

        /// <summary>
        /// Takes a non-generic IEnumerable of new objects plus the doublet event args.
        /// </summary>
        void CheckDoubletRecord(IEnumerable newObjects, Events.DataSource.DataSourceDoubletEventArgs doubletEventArgs);
    }
}
