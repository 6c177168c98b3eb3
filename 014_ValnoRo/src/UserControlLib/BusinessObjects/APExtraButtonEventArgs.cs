/*
 * Event data holding only which ExtraButtonType an event is about, fixed at construction.
 */
using System;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    public class APExtraButtonEventArgs : EventArgs
    {
        public APExtraButtonEventArgs(ExtraButtonType type)
        {
            Type = type;
        }

        public ExtraButtonType Type { get; private set; }
    }
}
