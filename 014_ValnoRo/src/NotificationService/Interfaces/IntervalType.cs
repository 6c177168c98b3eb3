using System.ComponentModel;

namespace ValnoRo.NotificationService.Interfaces
{
    /// <summary>
    /// Defines the interval type of the wait intervals.
    /// </summary>
    public enum IntervalType
    {
        /// <summary>
        /// One Time.
        /// </summary>
        [Description("Once")]
        Once,

        /// <summary>
        /// Every minute.
        /// </summary>
        [Description("Minute")]
        Minute,

        /// <summary>
        /// One hour.
        /// </summary>
        [Description("Hourly")]
        Hourly,

        /// <summary>
        /// One day
        /// </summary>
        [Description("Daily")]
        Daily,

        /// <summary>
        /// One week
        /// </summary>
        [Description("Weekly")]
        Weekly,
    }
}
