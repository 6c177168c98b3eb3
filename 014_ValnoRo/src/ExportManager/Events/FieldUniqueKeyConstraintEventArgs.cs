/*
 * Event data carrying the values involved in a unique key check on fields, as a settable sequence.
 */
using System;
using System.Collections.Generic;

namespace ValnoRo.ExportManager.Events
{
    public class FieldUniqueKeyConstraintEventArgs : EventArgs
    {
        public IEnumerable<object> Values { get; set; }

        public FieldUniqueKeyConstraintEventArgs(IEnumerable<object> values)
        {
            Values = values;
        }
    }
}
