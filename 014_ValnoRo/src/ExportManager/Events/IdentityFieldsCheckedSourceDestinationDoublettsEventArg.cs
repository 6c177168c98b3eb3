/*
 * Event data carrying one settable message text for the identity field duplicate check between
 * source and destination.
 */
using System;

namespace ValnoRo.ExportManager.Events
{
    public class IdentityFieldsCheckedSourceDestinationDoublettsEventArg : EventArgs
    {
        public IdentityFieldsCheckedSourceDestinationDoublettsEventArg(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
    }
}
