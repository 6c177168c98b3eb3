/*
 * Carries a schema table to event handlers; Table is fixed, while Supress has a public setter that
 * handlers can change.
 */
using System;
using ValnoRo.Database.Schema;

namespace ValnoRo.Settings.UserControlConfig.BusinessObjects
{
    public class AddTableEventArgs : EventArgs
    {
        public AddTableEventArgs(TableInfo table, bool supress)
        {
            Table = table;
            Supress = supress;
        }

        public TableInfo Table { get; private set; }

        public bool Supress { get; set; }
    }
}
