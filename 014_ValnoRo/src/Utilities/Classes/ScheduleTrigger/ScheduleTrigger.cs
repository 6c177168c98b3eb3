/*
 * Abstract base of the schedule triggers. It holds a start date and a start time, and subclasses
 * compute the repeat period and the first wait from them.
 */
using System;
using System.Xml.Serialization;


namespace ValnoRo.Utilities.Classes.ScheduleTrigger
{
    /// <summary>
    /// XmlInclude lets XmlSerializer read and write a ScheduleTrigger value as any of these five
    /// subclasses; a new subclass must be added here too.
    /// </summary>
    [Serializable]   
    [XmlInclude(typeof(OnceTrigger))]
    [XmlInclude(typeof(MinuteByMinuteTrigger))]
    [XmlInclude(typeof(HourlyTrigger))]
    [XmlInclude(typeof(DailyTrigger))]
    [XmlInclude(typeof(WeeklyTrigger))]
    public abstract class ScheduleTrigger
    {
        /// <summary>
        /// Both properties default to now. Subclasses take only the date part from StartDate and
        /// only the hour and minute from StartTime.
        /// </summary>
        protected ScheduleTrigger()
        {
            StartDate = DateTime.Now;
            StartTime = DateTime.Now;
        }

        public DateTime StartDate { get; set; }
        public DateTime StartTime { get; set; }

        public abstract ScheduleTriggerType TriggerType { get; }
        public abstract TimeSpan GetPeriod();
        public abstract TimeSpan GetDueTime();
    }
}
