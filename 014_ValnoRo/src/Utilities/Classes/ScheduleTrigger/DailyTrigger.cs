using System;

namespace ValnoRo.Utilities.Classes.ScheduleTrigger
{
    [Serializable]
    public class DailyTrigger : ScheduleTrigger
    {
        public int Days { get; set; }

        #region ScheduleTrigger Member

        public override ScheduleTriggerType TriggerType => ScheduleTriggerType.Daliy;

        /// <summary>
        /// Days = 0 gives a zero period.
        /// </summary>
        public override TimeSpan GetPeriod()
        {
            return new TimeSpan (Days, 0, 0, 0);
        }

        /// <summary>
        /// Waits until the first start while it is still ahead, then until the next daily start
        /// time.
        /// </summary>
        public override TimeSpan GetDueTime()
        {
            var start = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, StartTime.Hour, StartTime.Minute, 0, 0);

            if (start > DateTime.Now)
            {
                return start - DateTime.Now;
            }

            // The latest scheduled day up to today at the configured time, which decides whether
            // the start time is still to come today.
            var now = Days > 1
                ? start.AddDays((DateTime.Now.Date - start.Date).Days / Days * Days)
                : new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, StartTime.Hour, StartTime.Minute, 0);

            if (now > DateTime.Now)
            {
                return now - DateTime.Now;
            }

            // That start time has passed, so the wait is counted from that start plus Days;
            // with Days = 2 and a start of 08:00, a call at 09:00 waits 47 hours.
            return now.AddDays(Days) - DateTime.Now;
        }
        #endregion

        public override string ToString()
        {
            return Days == 1 ? $"Täglich um {StartTime.ToShortTimeString()} Uhr" : $"Alle {Days} Tage um {StartTime.ToShortTimeString()} Uhr";
        }
    }
}
