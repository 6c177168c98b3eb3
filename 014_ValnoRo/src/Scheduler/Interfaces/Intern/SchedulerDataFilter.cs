using DevExpress.Utils;
using System;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
    /// <summary>
    /// Filter to create SchedulerData object
    /// </summary>
    public class SchedulerDataFilter
    {
        #region Fields

        /// <summary>
        /// Holds the preset range. Setting StartPeriod or EndPeriod switches it to UserDefined, and
        /// setting TimeSpan recomputes both period bounds.
        /// </summary>
        private SchedulerDataTimeSpan _TimeSpan;
        private string _AdressGUID;
        private SchedulerDataType _DataType;

        private SchedulerFolder _folder = null;

        private DateTime? _startPeriod = null;

        private DateTime? _endPeriod = null;

        private long _FilterFlags = 0;

        private int _TableId;
        private int _RecordId;
        private int _RecordMainId;

        #endregion Fields

        #region Constructors

        public SchedulerDataFilter()
        {
            // This assigns the field directly and skips the TimeSpan setter, so StartPeriod and
            // EndPeriod stay null until TimeSpan or a period is set.
            _TimeSpan = SchedulerDataTimeSpan.All;
            _AdressGUID = "";
            _DataType = SchedulerDataType.All;
            _folder = null;
            _FilterFlags = 0L;           
            PrivateDataOnly = false;
        }

        #endregion Constructors

        #region Properties

        public bool GetDataForWelcomeScreen { get; set; }

        /// <summary>
        /// Gets or sets the record id of the data to be loaded
        /// </summary>
        public int RecordId
        {
            get { return _RecordId; }
            set { _RecordId = value; }
        }

        /// <summary>
        /// Gets or sets the record main id of the data to be loaded
        /// </summary>
        public int RecordMainId
        {
            get { return _RecordMainId; }
            set { _RecordMainId = value; }
        }

        /// <summary>
        /// Gets or sets the table id of the data to be loaded
        /// </summary>
        public int TableId
        {
            get { return _TableId; }
            set { _TableId = value; }
        }

        /// <summary>
        /// Gets or sets the folder from which the data should be loaded
        /// </summary>
        public SchedulerFolder Folder
        {
            get { return _folder; }
            set { _folder = value; }
        }

        /// <summary>
        /// Gets or sets if group data should be included
        /// </summary>
        public bool IncludeGroupEntries { get; set; }

        /// <summary>
        /// Gets or sets the data type of the data to be loaded
        /// </summary>
        public SchedulerDataType DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }

        /// <summary>
        /// Gets or sets the adress GUID from which the data should be loaded
        /// </summary>
        public string AdressGUID
        {
            get { return _AdressGUID; }
            // Null or empty input is ignored and the previous value is kept, so the GUID cannot be
            // cleared once it has been set. Stored values are upper-cased, for example "ab12"
            // becomes "AB12".
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _AdressGUID = value.ToUpperInvariant();
                }
            }
        }

        /// <summary>
        /// Gets or sets the start date of the time period
        /// </summary>
        public DateTime? StartPeriod
        {
            get
            {
                return _startPeriod;
            }
            // Any assignment, null included, marks the filter as UserDefined. Set TimeSpan before
            // the periods, because setting TimeSpan afterwards overwrites both bounds.
            set
            {
                _startPeriod = value;
                _TimeSpan = SchedulerDataTimeSpan.UserDefined;
            }
        }

        /// <summary>
        /// Gets or sets the end date of the time period
        /// </summary>
        public DateTime? EndPeriod
        {
            get
            {
                return _endPeriod;
            }
            set
            {
                _endPeriod = value;
                _TimeSpan = SchedulerDataTimeSpan.UserDefined;
            }
        }

        /// <summary>
        /// Gets or sets the time span to load (predefined)
        /// </summary>
        public SchedulerDataTimeSpan TimeSpan
        {
            get { return _TimeSpan; }
            // Both bounds are always overwritten, including for UserDefined, which falls to
            // default and gets today to today plus one year.
            set
            {
                _TimeSpan = value;

                // Calc StartPeriod and EndPeriod since these are used in backend database queries
                // If no end is given, End Period is set to one year after the begin
                DateTime dtPeriodBegin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                DateTime dtPeriodEnd = DateTime.MinValue;

                // Each bound is midnight of a local date. The end lies after the range, for
                // example Today on 5 March gives 5 March 00:00 to 6 March 00:00.
                switch (_TimeSpan)
                {
                    default:
                        break;

                    case SchedulerDataTimeSpan.Today:
                        dtPeriodBegin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                        dtPeriodEnd = DateTime.Now.Date.AddDays(1);
                        break;

                    case SchedulerDataTimeSpan.FromNow7Days:
                        dtPeriodBegin = DateTime.Now.Date;
                        dtPeriodEnd = DateTime.Now.Date.AddDays(7);
                        break;

                    case SchedulerDataTimeSpan.FromNow30Days:
                        dtPeriodBegin = DateTime.Now.Date;
                        dtPeriodEnd = DateTime.Now.Date.AddDays(30);
                        break;

                    case SchedulerDataTimeSpan.FromNowpm7Days:

                        dtPeriodBegin = DateTime.Now.Date.AddDays(-7);
                        dtPeriodEnd = DateTime.Now.Date.AddDays(7);
                        break;

                    case SchedulerDataTimeSpan.FromNowpm30Days:

                        dtPeriodBegin = DateTime.Now.Date.AddDays(-30);
                        dtPeriodEnd = DateTime.Now.Date.AddDays(30);
                        break;

                    // FromNowAll keeps the begin at today and relies on the one-year fallback
                    // below.
                    case SchedulerDataTimeSpan.FromNowAll:
                        break;

                    // All and AllOpenTasks cover two years centred on today, for example 5 March
                    // gives the previous 5 March to the next 5 March.
                    case SchedulerDataTimeSpan.All:
                    case SchedulerDataTimeSpan.AllOpenTasks:

                        dtPeriodBegin = DateTime.Now.Date.AddYears(-1);
                        dtPeriodEnd = DateTime.Now.Date.AddYears(1);
                        break;
                }

                // MinValue means that no case set an end. The end then becomes one year after the
                // begin.
                if (dtPeriodEnd == DateTime.MinValue)
                {
                    dtPeriodEnd = dtPeriodBegin.AddYears(1);
                }

                _startPeriod = dtPeriodBegin;
                _endPeriod = dtPeriodEnd;
            }
        }

        /// <summary>
        /// This is a raw 64-bit mask, and it is 0 by default.
        /// </summary>
        public long FilterFlags
        {
            get { return _FilterFlags; }
            set { _FilterFlags = value; }
        }

        /// <summary>
        /// Gets or sets if the data should be filtered by private entries
        /// </summary>
        public bool PrivateDataOnly { get; set; }

        #endregion Properties
    }
}
