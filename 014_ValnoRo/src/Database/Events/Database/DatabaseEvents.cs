using ValnoRo.Database.Classes;
using ValnoRo.Database.Interfaces;
using System;
using System.ComponentModel;

namespace ValnoRo.Database.Events.Database
{
    /// <summary>
    /// Represents class that contains result of the BeforeDatabaseOpen delegate, which is fired before the databse is opened
    /// You may cancel this event to prevent the database from being opened
    /// </summary>
    public class BeforeDatabaseOpenEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Setting Cancel to true is what lets a handler stop the database from opening; the
        /// database type is the only other data passed.
        /// </summary>
        private readonly GardatraDatabaseType _databaseType;

        /// <summary>
        /// Gets the type of the database.
        /// </summary>
        /// <value>The type of the database.</value>
        public GardatraDatabaseType DatabaseType
        {
            get { return _databaseType; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BeforeDatabaseOpenEventArgs"/> class.
        /// </summary>
        /// <param name="databaseType">Type of the database.</param>
        public BeforeDatabaseOpenEventArgs(GardatraDatabaseType databaseType)
        {
            _databaseType = databaseType;
        }
    }

    /// <summary>
    /// Represents class that contains result of the BeforeDatabaseClose delegate, which gets fired before a database is closed
    /// You may cancel this event to prevent the database from being closed
    /// </summary>
    public class BeforeDatabaseCloseEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Setting Cancel to true lets a handler keep the database open.
        /// </summary>
        private readonly GardatraDatabaseType _databaseType;

        /// <summary>
        /// Gets the type of the database.
        /// </summary>
        /// <value>The type of the database.</value>
        public GardatraDatabaseType DatabaseType
        {
            get { return _databaseType; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BeforeDatabaseCloseEventArgs"/> class.
        /// </summary>
        /// <param name="databaseType">Type of the database.</param>
        public BeforeDatabaseCloseEventArgs(GardatraDatabaseType databaseType)
        {
            _databaseType = databaseType;
        }
    }

    /// <summary>
    /// Represents class that contains result of the DatabaseClosed delegate, which gets fired after a database is closed
    /// </summary>
    public class DatabaseClosedEventArgs : EventArgs
    {
        /// <summary>
        /// This is raised after the close, so it derives from EventArgs and there is nothing left
        /// to cancel.
        /// </summary>
        private readonly GardatraDatabaseType _databaseType;

        /// <summary>
        /// Gets the type of the database.
        /// </summary>
        /// <value>The type of the database.</value>
        public GardatraDatabaseType DatabaseType
        {
            get { return _databaseType; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseClosedEventArgs"/> class.
        /// </summary>
        /// <param name="databaseType">Type of the database.</param>
        public DatabaseClosedEventArgs(GardatraDatabaseType databaseType)
        {
            _databaseType = databaseType;
        }
    }

    /// <summary>
    /// Represents class that contains result of the DatabaseInitializing delegate, which gets fired in certain states of the IGardatraDatabaseSessionInfo's initialization
    /// </summary>
    public class DatabaseInitializingEventArgs : EventArgs
    {
        /// <summary>
        /// The same argument type is used for each initialization state, so handlers must branch on
        /// InitializeState before using SessionInfo.
        /// </summary>
        private readonly GardatraDatabaseType _databaseType;
        private readonly InitializeState _initializeState;
        private readonly IGardatraDatabaseSessionInfo _sessionInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseInitializingEventArgs"/> class.
        /// </summary>
        /// <param name="databaseType">Type of the database.</param>
        /// <param name="sessionInfo">          Information describing the session.</param>
        /// <param name="initializeState">      State of the initialize.</param>
        public DatabaseInitializingEventArgs(GardatraDatabaseType databaseType, IGardatraDatabaseSessionInfo sessionInfo, InitializeState initializeState)
        {
            // The fields are assigned in a different order from the parameters; order does not
            // matter here because each assignment stands alone.
            _sessionInfo = sessionInfo;
            _initializeState = initializeState;
            _databaseType = databaseType;
        }

        /// <summary>
        /// Gets the type of the database.
        /// </summary>
        /// <value>The type of the database.</value>
        public GardatraDatabaseType DatabaseType
        {
            get { return _databaseType; }
        }

        /// <summary>
        /// State is the state that occured.
        /// </summary>
        /// <value>The state of the initialize.</value>
        /// <remarks>Each state is useful for different tasks</remarks>
        public InitializeState InitializeState
        {
            get { return _initializeState; }
        }

        /// <summary>
        /// Gets information describing the session.
        /// </summary>
        /// <value>Information describing the session.</value>
        public IGardatraDatabaseSessionInfo SessionInfo
        {
            get { return _sessionInfo; }
        }
    }

    /// <summary>
    /// Represents class that contains result of the DatabaseOpened delegate, which gets fired after a database is opened
    /// </summary>
    public class DatabaseOpenedEventArgs : EventArgs
    {
        /// <summary>
        /// Raised after a successful open, so there is no Cancel flag, unlike the before-open
        /// arguments.
        /// </summary>
        private readonly GardatraDatabaseType _databaseType;

        /// <summary>
        /// Gets the type of the database.
        /// </summary>
        /// <value>The type of the database.</value>
        public GardatraDatabaseType DatabaseType
        {
            get { return _databaseType; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseOpenedEventArgs"/> class.
        /// </summary>
        /// <param name="databaseType">Type of the database.</param>
        public DatabaseOpenedEventArgs(GardatraDatabaseType databaseType)
        {
            _databaseType = databaseType;
        }
    }
}
