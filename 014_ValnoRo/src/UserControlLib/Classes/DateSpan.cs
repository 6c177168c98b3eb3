/*
 * A mutable pair of nullable dates; the parameterless constructor starts both ends at the current
 * local time.
 */
using System;

namespace ValnoRo.UserControlLib.Classes
{
    public class DateSpan
    {
        public DateSpan() : this(DateTime.Now, DateTime.Now) { }

        public DateSpan(DateTime? from, DateTime? to)
        {
            From = from;
            To = to;
        }

        public DateTime? From { get; set; }

        public DateTime? To { get; set; }
    }
}
