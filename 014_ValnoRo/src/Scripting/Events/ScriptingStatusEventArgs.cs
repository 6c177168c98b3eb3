/*
 * Reports a scripting run's status to event handlers, with a message, a completion percentage or
 * an exception plus a message. It derives from CancelEventArgs, so a handler can set Cancel to ask
 * the run to stop.
 */
using System;
using System.ComponentModel;

namespace ValnoRo.Scripting.Events
{
    public class ScriptingStatusEventArgs : CancelEventArgs
    {
        public ScriptingStatusEventArgs(ScriptingStatus status, string message)
        {
            Status = status;
            Message = message;
        }

        /// <summary>
        /// Message stays null here, and the other constructors leave PercentCompleted at 0.
        /// </summary>
        public ScriptingStatusEventArgs(ScriptingStatus status, int percentCompleted)
        {
            Status = status;
            PercentCompleted = percentCompleted;
        }

        public ScriptingStatusEventArgs(ScriptingStatus status, Exception ex, string message)
        {
            Status = status;
            Message = message;
            Exception = ex;
        }

        public ScriptingStatus Status { get; private set; }
        public int PercentCompleted { get; set; }
        public string Message { get; private set; }
        public Exception Exception { get; set; }
    }
}
