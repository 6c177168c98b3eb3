/*
 * Trigger that repeats every Weeks weeks, beginning at the combined StartDate and StartTime.
 * GetDueTime returns the time until the start if it is still ahead, and one whole period
 * otherwise.
 */
using System;

namespace ValnoRo.Utilities.Classes.ScheduleTrigger
{
    [Serializable]
    public class WeeklyTrigger : ScheduleTrigger
    {
        #region ScheduleTrigger Member

        public override ScheduleTriggerType TriggerType => ScheduleTriggerType.Weekly;

        public override TimeSpan GetPeriod()
        {
            // Weeks = 2 gives a period of 14 days.
            return new TimeSpan (Weeks * 7, 0, 0, 0); // Days
        }

        public override TimeSpan GetDueTime()
        {
            var start = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, StartTime.Hour, StartTime.Minute, 0, 0);

            if (start > DateTime.Now)
            {
                return start - DateTime.Now;
            }

            // After the start has passed, the wait is a full period counted from this call; with
            // Weeks = 1, that is 7 days.
            return GetPeriod();
        }

        #endregion
        public int Weeks { get; set; }
        public DayOfWeek DayOfWeek { get; set; }

        public override string ToString()
        {
            return $"Alle {Weeks} Wochen am {DayOfWeek} um {StartTime.ToShortTimeString()} Uhr";
        }
    }
}
