/*
 * Describes a wait as a time unit plus either an amount or a fixed date, and turns it into a
 * target timestamp or a short text. A Duration either stands alone and keeps the values in its own
 * fields, or is bound to a parent XPO object and reads and writes three of its members by name, so
 * changes land in that object's persistent state. All CalculateTimestamp overloads funnel into the
 * static one taking unit, amount and date, which calls CalculateDateTime and then drops the time
 * of day for day-based units. The Reaction overloads read its DurationUnit, DurationTime and
 * DurationDate.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.Campaign
{
    public class Duration
    {
        /// <summary>
        /// Set only by the internal constructor; each property checks it to choose between the
        /// parent's members and the local fields below.
        /// </summary>
        private readonly XPLiteObject _Parent;
        private readonly string _TimeUnitProperty;
        private readonly string _DateTimeProperty;
        private readonly string _TimeToWaitProperty;

        /// <summary>
        /// Used only without a parent; defaults are an amount of 0 and DateTime.MinValue, which is
        /// what new DateTime() yields.
        /// </summary>
        internal TimeUnits _TimeUnitValue;
        internal int? _TimeDuration = 0;
        internal DateTime? _DateValue = new DateTime();

        /// <summary>
        /// The three names must be members of p whose values cast to TimeUnits, DateTime? and int?,
        /// since the getters cast GetMemberValue's result to those types.
        /// </summary>
        internal Duration(XPLiteObject p, string timeUnitPropertyname, string dateTimePropertyname, string timeToWaitPropertyname)
        {
            _Parent = p;
            _TimeUnitProperty = timeUnitPropertyname;
            _DateTimeProperty = dateTimePropertyname;
            _TimeToWaitProperty = timeToWaitPropertyname;
        }

        public Duration()
        {
            _Parent = null;
        }

        public TimeUnits TimeUnit
        {
            get
            {
                if (_Parent != null)
                {
                    // Read through the parent on every access, so changes made directly on the
                    // parent are visible here at once.
                    return (TimeUnits) _Parent.GetMemberValue(_TimeUnitProperty);
                }
                return _TimeUnitValue;
            }
            set
            {
                if (_Parent != null)
                {
                    _Parent.SetMemberValue(_TimeUnitProperty, value);
                }
                else
                {
                    _TimeUnitValue = value;
                }
            }
        }

        public DateTime? Date
        {
            get
            {
                if (_Parent != null)
                {
                    return (DateTime?)_Parent.GetMemberValue(_DateTimeProperty);
                }
                return _DateValue;
            }
            set
            {
                if (_Parent != null)
                {
                    _Parent.SetMemberValue(_DateTimeProperty, value);
                }
                else
                {
                    _DateValue = value;
                }
            }
        }

        public int? TimeToWait
        {
            get
            {
                if (_Parent != null)
                {
                    return (int?)_Parent.GetMemberValue(_TimeToWaitProperty);
                }
                return _TimeDuration;
            }
            set
            {
                if (_Parent != null)
                {
                    _Parent.SetMemberValue(_TimeToWaitProperty, value);
                }
                else
                {
                    _TimeDuration = value;
                }
            }
        }

        public DateTime CalculateTimestamp(DateTime startTime, bool useTooCalculateRepeatTimeStamp = false)
        {
            return CalculateTimestamp(TimeUnit, TimeToWait, Date, startTime, useTooCalculateRepeatTimeStamp);
        }

        public static DateTime CalculateTimestamp(Reaction reation, DateTime startTime, bool useTooCalculateRepeatTimeStamp = false)
        {
            return CalculateTimestamp(reation.DurationUnit, reation.DurationTime, reation.DurationDate, startTime, useTooCalculateRepeatTimeStamp);
        }

        public static DateTime CalculateTimestamp(Reaction reation, bool useTooCalculateRepeatTimeStamp = false)
        {
            // Measures from the current local time.
            return CalculateTimestamp(reation.DurationUnit, reation.DurationTime, reation.DurationDate, DateTime.Now, useTooCalculateRepeatTimeStamp);
        }

        /// <summary>
        /// Days, Hours, Seconds, Weeks and Workdays need timeToWait to have a value, and FixDate
        /// needs Date, since .Value throws InvalidOperationException otherwise. Immediately ignores
        /// startTime and returns the current time, one hour later when the repeat flag is set; a
        /// unit matching no case also returns the current time.
        /// </summary>
        private static DateTime CalculateDateTime(TimeUnits timeUint, int? timeToWait, DateTime? Date, DateTime startTime, bool useTooCalculateRepeatTimeStamp)
        {
            switch (timeUint)
            {
                case TimeUnits.FixDate:
                    return Date.Value;
                case TimeUnits.Days:
                    return startTime.AddDays(timeToWait.Value);
                case TimeUnits.Hours:
                    return startTime.AddHours(timeToWait.Value);
                case TimeUnits.Immediately:
                    return useTooCalculateRepeatTimeStamp ? DateTime.Now.AddHours(1) : DateTime.Now;
                case TimeUnits.Seconds:
                    return startTime.AddSeconds(timeToWait.Value);
                case TimeUnits.Weeks:
                    return startTime.AddDays(timeToWait.Value*7);
                case TimeUnits.Workdays:
                    DateTime diff = startTime;
                    // Steps one day at a time; a Saturday, Sunday or date IsGermanHoliday reports
                    // undoes the increment of i, so only working days count. Example: a Friday
                    // start with 1 gives the next Monday, or Tuesday if that Monday is a holiday;
                    // 0 or less returns startTime unchanged.
                    for (int i = 0; i < timeToWait.Value; i++)
                    {
                        diff = diff.AddDays(1);
                        if (diff.DayOfWeek == DayOfWeek.Saturday || diff.DayOfWeek == DayOfWeek.Sunday || DateUtils.IsGermanHoliday(diff))
                        {
                            i--;
                        }
                    }
                    return diff;
            }
            return DateTime.Now;
        }

        public static DateTime CalculateTimestamp(TimeUnits timeUint, int? timeToWait, DateTime? Date, DateTime startTime, bool useTooCalculateRepeatTimeStamp = false)
        {
            DateTime result = CalculateDateTime(timeUint, timeToWait, Date, startTime, useTooCalculateRepeatTimeStamp);
            // Days, Weeks, Workdays and any unit not listed are cut to midnight, while FixDate,
            // Hours, Immediately and Seconds keep their time. Example: Days with 2 from 10:30 on
            // the 5th gives 00:00 on the 7th.
            if (timeUint != TimeUnits.FixDate && timeUint != TimeUnits.Hours && timeUint != TimeUnits.Immediately && timeUint != TimeUnits.Seconds)
            {
                result = new DateTime(result.Year, result.Month, result.Day);
            }
            return result;
        }

        public override string ToString()
        {
            return Format(TimeUnit, TimeToWait, Date);
        }

        public static string Format(Reaction r)
        {
            return Format(r.DurationUnit, r.DurationTime, r.DurationDate);
        }

        /// <summary>
        /// An amount followed by a unit suffix, e.g. Hours with 3 gives 3h; a null amount gives
        /// only the suffix, because an empty int? prints as an empty string. FixDate uses the
        /// current culture's short date format, and a unit matching no case gives an empty string.
        /// </summary>
        public static string Format(TimeUnits uni, int? timeToWait, DateTime? fixDate)
        {
            string result = string.Empty;
            switch (uni)
            {
                case TimeUnits.Hours:
                    result = timeToWait.ToString();
                    result += "h";
                    break;
                case TimeUnits.Seconds:
                    result = timeToWait.ToString();
                    result += "s";
                    break;
                case TimeUnits.Days:
                    result = timeToWait.ToString();
                    result += Duration.DAY_SHORT;
                    break;
                case TimeUnits.Workdays:
                    result = timeToWait.ToString();
                    result += Duration.WORKDAY_SHORT;
                    break;
                case TimeUnits.Weeks:
                    result = timeToWait.ToString();
                    result += Duration.WEEK_SHORT;
                    break;
                case TimeUnits.FixDate:
                    // ReSharper disable once PossibleInvalidOperationException
                    result = fixDate.Value.ToShortDateString();
                    break;
                case TimeUnits.Immediately:
                    result = Duration.IMMEDIATELY;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Public and not readonly, so other code can replace these suffixes at runtime; Format
        /// reads them on every call.
        /// </summary>
        public static string DAY_SHORT = "t";
        public static string WORKDAY_SHORT = "wt";
        public static string WEEK_SHORT = "wt";
        public static string IMMEDIATELY = "wt";
    }
}
