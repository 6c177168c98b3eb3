/*
 * Immutable event data that only carries the control an event concerns, typed as object and set
 * once in the constructor.
 */
using System;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    public class APControlEventArgs : EventArgs
    {
        public APControlEventArgs(object control)
        {
            _Control = control;
        }

        private readonly object _Control;

        public object Control
        {
            get { return _Control; }
        }
    }
}
