/*
 * Carries the type, server, database, login and SQL connection string of a closed unit of work as
 * event data. The constructor fixes every value, and the properties expose them read-only, so no
 * handler can change what the other handlers see.
 */
using System;
using ValnoRo.Database.Classes;

namespace ValnoRo.UnitOfWorkManagement {
    public class UnitOfWorkClosedEventArgs : EventArgs {
        private UnitOfWorkType _UnitOfWorkType;
        private string _ServerName;
        private string _DatabaseName;
        private string _Login;
        private string _SqlConnectionString;

        public UnitOfWorkClosedEventArgs(UnitOfWorkType type, string serverName, string databaseName, string login, string sqlConnectionstring) {
            _UnitOfWorkType = type;
            _ServerName = serverName;
            _DatabaseName = databaseName;
            _Login = login;
            _SqlConnectionString = sqlConnectionstring;
        }

        public UnitOfWorkType UnitOfWorkType {
            get { return _UnitOfWorkType; }
        }

        public string ServerName {
            get { return _ServerName; }
        }

        public string DatabaseName {
            get { return _DatabaseName; }
        }

        public string Login {
            get { return _Login; }
        }

        public string SqlConnectionString {
            get { return _SqlConnectionString; }
        }
    }
}
