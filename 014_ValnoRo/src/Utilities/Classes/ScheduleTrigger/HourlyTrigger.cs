/*
 * Trigger that repeats every Hours hours, beginning at the date of StartDate and the hour and
 * minute of StartTime.
 */
using System;

namespace ValnoRo.Utilities.Classes.ScheduleTrigger
{
    [Serializable]
    public class HourlyTrigger : ScheduleTrigger
    {
        #region ScheduleTrigger Member

        public override ScheduleTriggerType TriggerType => ScheduleTriggerType.Hourly;

        public override TimeSpan GetPeriod()
        {
            return new TimeSpan(Hours, 0, 0);
        }

        public override TimeSpan GetDueTime()
        {
            // Seconds and milliseconds are zeroed, so the start always falls on a whole minute.
            var start = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, StartTime.Hour, StartTime.Minute, 0, 0);

            // Once the start has passed, the wait is one whole period counted from this call; for
            // example, Hours = 3 gives 3:00:00.
            return start > DateTime.Now ? start - DateTime.Now : GetPeriod();
        }

        #endregion

        public int Hours { get; set; }

        public override string ToString()
        {
            return Hours != 1 ? $"Alle {Hours} Stunden" : "Jede Stunde";
        }
    }
}
