/*
 * Declares the provider of XPO units of work for the four databases named by UnitOfWorkType:
 * addresses, system, user and appointments. It exposes a default unit of work and one per
 * database, database file names, schema and data versions read either from an open connection or
 * from server credentials, replication roles, and events around opening and closing units of work.
 * ReloadDefaultUnitOfWork takes a flag that says whether to keep the unit of work open.
 */
using ValnoRo.Database.Classes;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ValnoRo.UnitOfWorkManagement
{
    public interface IUnitOfWorkProvider
	{
		/// <summary>
		/// The currently used addressdatabase: AddressDB1 or AddressDB2
		/// </summary>
		string CurrentAddressDataBase { get; set; }
		string CurrentSystemDatabaseFile { get; }
		string CurrentUserDatabaseFile { get; }
		string CurrentAppointmentDatabaseFile { get; }
		int CurrentDatabaseVersion { get; }
		int DatabaseSchemaVersionAddresses { get; }
		int DatabaseSchemaVersionSystem { get; }
		int DatabaseSchemaVersionUser { get; }
		int DatabaseSchemaVersionAppointments { get; }

		GardatraUnitOfWork DefaultUnitOfWork { get; }
		int GetDatabaseSchemaVersion(UnitOfWorkType unitOfWorkType, SqlConnection connection);
		int GetDatabaseSchemaVersion(UnitOfWorkType unitOfWorkType, string serverName, string databaseName, bool isTrustedConnection, string sqlLogin, string sqlPassword);
		int GetDatabaseVersion(UnitOfWorkType unitOfWorkType, SqlConnection connection);
		int GetDatabaseVersion(UnitOfWorkType unitOfWorkType, string serverName, string databaseName, bool isTrustedConnection, string sqlLogin, string sqlPassword);
		GardatraUnitOfWork GetNewUnitOfWork(UnitOfWorkType unitOfWorkType);
		GardatraUnitOfWork CreateNewUnitOfWork(string serverName, string databaseName, string login, string password);
		IEnumerable<Type> GetObjectsByAttribute(GardatraDatabaseType databaseType);

		void ReloadDefaultUnitOfWork(UnitOfWorkType unitOfWorkType, bool keepUnitOfWorkOpen);
		event EventHandler<UnitOfWorkClosedEventArgs> UnitOfWorkClosed;
		event EventHandler<UnitOfWorkClosedEventArgs> UnitOfWorkClosing;
		event EventHandler<UnitOfWorkOpenedEventArgs> UnitOfWorkOpened;
		GardatraUnitOfWork UnitOfWorkSystemDB { get; }
		GardatraUnitOfWork UnitOfWorkUserDB { get; }
		GardatraUnitOfWork UnitOfWorkAppointmentDB { get; }

		ReplicationType ReplicationType { get; }

		ReplicationType ReplicationTypeUserDb { get; }

		ReplicationType ReplicationTypeAppointmentDb { get; }

		ReplicationType ReplicationTypeSystemDb { get; }

		/// <summary>
		/// The result is a nullable bool, so a third state besides true and false can be reported.
		/// </summary>
		bool? GetReplicationDDLOption();

		bool SetReplicationDDLOption();
	}

    /// <summary>
    /// Replication role of a database: none, publication or subscription.
    /// </summary>
    public enum ReplicationType
    {
        NoReplication,
        Publication,
        Subscription
    }

	/// <summary>
	/// Selects one of the four databases; the values are 0 to 3 in declared order.
	/// </summary>
	public enum UnitOfWorkType
    {
        Addresses,
        System,
        User,
        Appointment
    }
}
