/*
 * Carries a schema field to event handlers; Field is fixed, while Supress has a public setter that
 * handlers can change.
 */
using System;
using ValnoRo.Database.Schema;

namespace ValnoRo.Settings.UserControlConfig.BusinessObjects
{
    public class AddFieldEventArgs : EventArgs
    {
        public AddFieldEventArgs(FieldInfo field, bool supress)
        {
            Field = field;
            Supress = supress;
        }

        public FieldInfo Field { get; private set; }

        public bool Supress { get; set; }
    }
}
