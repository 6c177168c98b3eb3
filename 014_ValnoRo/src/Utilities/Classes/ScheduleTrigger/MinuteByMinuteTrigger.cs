/*
 * Trigger that repeats every Minutes minutes, beginning at the combined StartDate and StartTime.
 */
using System;

namespace ValnoRo.Utilities.Classes.ScheduleTrigger
{
    [Serializable]
    public class MinuteByMinuteTrigger : ScheduleTrigger
    {
        #region ScheduleTrigger Member

        public override ScheduleTriggerType TriggerType =>
            ScheduleTriggerType.MinuteByMinute;

        public override TimeSpan GetPeriod()
        {
            // TimeSpan normalizes minutes above 59, so Minutes = 90 gives 1:30:00.
            return new TimeSpan(0, Minutes, 0);
        }

        public override TimeSpan GetDueTime()
        {
            var start = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, StartTime.Hour, StartTime.Minute, 0, 0);

            // Before the start, the wait is the time remaining until it. After the start, the wait
            // is a full period: with Minutes = 5, it is 5 minutes from the call.
            return start > DateTime.Now ? start - DateTime.Now : GetPeriod();
        }

        #endregion

        public int Minutes { get; set; }

        public override string ToString()
        {
            return Minutes != 1 ? $"Alle {Minutes} Minuten" : "Jede Minute";
        }
    }
}
