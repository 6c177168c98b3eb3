/*
 * Trigger that fires a single time at the combined StartDate and StartTime. Its period is zero, so
 * nothing repeats.
 */
using System;

namespace ValnoRo.Utilities.Classes.ScheduleTrigger
{
    [Serializable]
    public class OnceTrigger : ScheduleTrigger
    {
        #region ScheduleTrigger Member

        public override ScheduleTriggerType TriggerType => ScheduleTriggerType.Once;

        public override TimeSpan GetPeriod()
        {
            return new TimeSpan(0, 0, 0, 0);
        }

        public override TimeSpan GetDueTime()
        {
            var start = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, StartTime.Hour, StartTime.Minute, 0, 0);

            // When the start lies in the past, this returns the zero period, so the due time is
            // immediate.
            return start > DateTime.Now ? start - DateTime.Now : GetPeriod();
        }
        #endregion



        public override string ToString()
        {
            return "Einmalig";
        }
    }
}
