/*
 * Holds the same connection details as the closed-event data, for a unit of work that has been
 * opened, in a form that serializers can write and rebuild.
 */
using System;
using System.Runtime.Serialization;
using ValnoRo.Database.Classes;

namespace ValnoRo.UnitOfWorkManagement {
    /// <summary>
    /// Marked for both data-contract and binary serialization. DataContractSerializer does not run
    /// the constructor and fills the object through the setters of the DataMember properties, which
    /// is why each property is writable.
    /// </summary>
    [DataContract]
    [Serializable]
    public class UnitOfWorkOpenedEventArgs : EventArgs {
        private UnitOfWorkType _UnitOfWorkType;
        private string _ServerName;
        private string _DatabaseName;
        private string _Login;
        private string _SqlConnectionString;

        public UnitOfWorkOpenedEventArgs(UnitOfWorkType type, string serverName, string databaseName, string login, string sqlConnectionstring) {
            _UnitOfWorkType = type;
            _ServerName = serverName;
            _DatabaseName = databaseName;
            _Login = login;
            _SqlConnectionString = sqlConnectionstring;
        }

        /// <summary>
        /// Under the data contract only DataMember properties are serialized, while binary
        /// serialization writes the backing fields directly.
        /// </summary>
        [DataMember]
        public UnitOfWorkType UnitOfWorkType {
            get { return _UnitOfWorkType; }
            set { _UnitOfWorkType = value; }
        }

        [DataMember]
        public string ServerName {
            get { return _ServerName; }
            set { _ServerName = value; }
        }

        [DataMember]
        public string DatabaseName {
            get { return _DatabaseName; }
            set { _DatabaseName = value; }
        }

        [DataMember]
        public string Login {
            get { return _Login; }
            set { _Login = value; }
        }

        [DataMember]
        public string SqlConnectionString {
            get { return _SqlConnectionString; }
            set { _SqlConnectionString = value; }
        }
    }
}
