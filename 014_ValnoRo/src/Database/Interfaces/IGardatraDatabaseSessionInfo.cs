/*
 * Read-only connection, version, replication and settings data. IGardatraDatabaseSession extends
 * this interface, so every session exposes these members.
 */
namespace ValnoRo.Database.Interfaces
{
    using ValnoRo.Database.Classes;
    using ValnoRo.UnitOfWorkManagement;

    public interface IGardatraDatabaseSessionInfo
    {
        ConnectionInfoBase ConnectionInfo { get; }

        int DatabaseSchemaVersion { get; }

        int DatabaseVersion { get; }

        int PublicationCompatibilityLevel { get; }

        ReplicationType ReplicationType { get; }

        IDatabaseSettings Settings { get; }

        /// <summary>
        /// The name of the used ADL
        /// </summary>
        string AdlFileName { get; }
    }
}
