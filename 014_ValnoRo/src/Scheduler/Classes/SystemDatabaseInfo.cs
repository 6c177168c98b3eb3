/*
 * Holds the server name, database name, login and password needed to reach a database. The
 * parameterless constructor leaves all four null. The four-argument constructor rejects an empty
 * value with an ArgumentException before storing anything.
 */
using System;

namespace ValnoRo.Scheduler.Classes
{
    public class SystemDatabaseInfo
    {
        #region Properties

        private string _ServerName;
        private string _DatabaseName;
        private string _Login;
        private string _Password;

        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; }
        }

        public string DatabaseName
        {
            get { return _DatabaseName; }
            set { _DatabaseName = value; }
        }

        public string Login
        {
            get { return _Login; }
            set { _Login = value; }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves every field null, and the setters apply none of the checks the other constructor
        /// makes.
        /// </summary>
        public SystemDatabaseInfo()
        {

        }


        /// <summary>
        /// The checks run in the order server, database, login, password, and the first empty value
        /// throws, so a failure sets no field. A null argument throws NullReferenceException from
        /// .Length rather than ArgumentException.
        /// </summary>
        public SystemDatabaseInfo(string servername, string databasename, string login, string password)
        { 
            if(servername.Length == 0)
                throw new ArgumentException("Kein Servername vorhanden");
            if(databasename.Length == 0)
                throw new ArgumentException("Kein Datenbankname vorhanden");
            if(login.Length == 0)
                throw new ArgumentException("Kein Benutzername vorhanden");
            if (password.Length == 0)
                throw new ArgumentException("Kein Password vorhanden");

            this._ServerName = servername;
            this._DatabaseName = databasename;
            this._Login = login;
            this._Password = password;
        }

        #endregion
    }
}
