/*
 * Implements ISecurity with auto-properties only, so every value is whatever was last assigned,
 * starting at null, false or DateTime.MinValue. AfterConstruction does nothing, so the type can be
 * used wherever an ISecurity is needed without a persisted object behind it.
 */
using System;

using ValnoRo.Scheduler.Interfaces;

namespace ValnoRo.Scheduler.Classes
{
    public class SecurityDummy : ISecurity 
    {
        #region ISecurity Members

        /// <summary>
        /// Empty body satisfying ISecurity; calling it changes no state.
        /// </summary>
        public void AfterConstruction()
        {
        }

        public object CalendarId
        {
            get;
            set;
        }

        public string CreatedBy
        {
            get;
            set;
        }

        public DateTime DateCreate
        {
            get;
            set;
        }

        public DateTime DateModified
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }


        public object SecurityId
        {
            get;
            set;
        }

        #endregion

        #region Implementation of ValnoRo.Scheduler.Interfaces.ISecurity

        public bool IsGroup
        {
            get;
            set;
        }

        public bool Writable
        {
            get;
            set;
        }

        public string WriteableForCalendar
        {
            get;
            set;
        }

        #endregion
    }

}
