/*
 * Event data for custom display text: the control is fixed, while handlers fill DisplayText and
 * Value and set Handled.
 */
using ValnoRo.UserControlLib.Interfaces;
using System;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    public class APUserControlCustomDisplayTextEventArgs : EventArgs
    {
        public APUserControlCustomDisplayTextEventArgs(IUserControlBase control)
        {
            Control = control;
        }

        public IUserControlBase Control { get; private set; }

        public string DisplayText { get; set; }

        public object Value { get; set; }

        public bool Handled { get; set; }
    }
}
