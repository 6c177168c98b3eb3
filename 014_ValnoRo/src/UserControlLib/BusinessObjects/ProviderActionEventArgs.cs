/*
 * Event data pairing a ProviderAction with the control it targets; both are fixed in the
 * constructor and cannot be changed.
 */
using ValnoRo.UserControlLib.Interfaces;
using System;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    public class ProviderActionEventArgs : EventArgs
    {
        private readonly ProviderAction _Action;
        private readonly IUserControlBase _Control;

        public ProviderActionEventArgs(ProviderAction action, IUserControlBase control)
        {
            _Action = action;
            _Control = control;
            // Handled starts false and Arguments starts null; a handler sets Handled itself and
            // may supply an argument array.
            Handled = false;
            Arguments = null;
        }

        public IUserControlBase Control
        {
            get { return _Control; }
        }

        public ProviderAction Action
        {
            get { return _Action; }
        }

        public bool Handled { get; set; }

        public object[] Arguments { get; set; }
    }
}
