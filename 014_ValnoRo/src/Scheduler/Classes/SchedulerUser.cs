/*
 * Holds the current user's ID, long and short name, stored password string and path for
 * ISchedulerUser as plain properties. Every field starts as an empty string instead of null. The
 * setters accept null without any check.
 */
using System;
using ValnoRo.Scheduler.Interfaces.Intern;

namespace ValnoRo.Scheduler.Classes
{
    public class SchedulerUser : ISchedulerUser 
    {
        #region Properties

        private String _CurrentUserID = string.Empty;

        public String CurrentUserID
        {
            get { return _CurrentUserID; }
            set { _CurrentUserID = value; }
        }


        private String _CurrentUserLongname = string.Empty;

        public String CurrentUserLongname
        {
            get { return _CurrentUserLongname; }
            set { _CurrentUserLongname = value; }
        }


        private String _CurrentUserShortname = string.Empty;

        public String CurrentUserShortname
        {
            get { return _CurrentUserShortname; }
            set { _CurrentUserShortname = value; }
        }

        /// <summary>
        /// The value is kept exactly as assigned, since this class neither encrypts nor decrypts
        /// it.
        /// </summary>
        private String _CurrentUserEncPassword = string.Empty;

        public String CurrentUserEncPassword
        {
            get { return _CurrentUserEncPassword; }
            set { _CurrentUserEncPassword = value; }
        }


        private String _CurrentUserAPpath = string.Empty;

        public String CurrentUserAPpath
        {
            get { return _CurrentUserAPpath; }
            set { _CurrentUserAPpath = value; }
        }

        #endregion
    
    }
}
