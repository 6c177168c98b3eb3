/*
 * Event data carrying one settable message text for the identity field check on source data.
 */
using System;

namespace ValnoRo.ExportManager.Events
{
    public class IdentityFieldsCheckedSourceDataEventArgs : EventArgs
    {
        public string Message { get; set; }

        public IdentityFieldsCheckedSourceDataEventArgs(string message)
        {
            this.Message = message;
        }
    }
}
