using System;

namespace ValnoRo.Database.Interfaces
{
    /// <summary>
    /// Immutable description of one step of a database update.
    /// </summary>
    public class UpdateStep
    {
        public UpdateStep(string name, string caption, string updateName)
        {
            this.Name = name;
            this.Caption = caption;
            this.UpdateName = updateName;
        }

        public string Caption { get; }

        public string Name { get; }

        public string UpdateName { get; }

    }

    /// <summary>
    /// Raised after a step finishes. Warning is null unless one is supplied.
    /// </summary>
    public class UpdateProgressChangedEventArgs : EventArgs
    {
        public UpdateProgressChangedEventArgs(string message, UpdateStep stepCompleted, string warningMessage = null)
        {
            Message = message;
            StepCompleted = stepCompleted;
            Warning = warningMessage;
        }

        public string Message { get; }

        public UpdateStep StepCompleted { get; }

        public string Warning { get; }

    }

    /// <summary>
    /// Carries the step during which the update failed, together with the cause.
    /// </summary>
    public class UpdateErrorEventArgs : EventArgs
    {
        public UpdateErrorEventArgs(string errormessage, Exception innerException, UpdateStep errorStep)
        {
            ErrorMessage = errormessage;
            InnerException = innerException;
            ErrorStep = errorStep;
        }

        public string ErrorMessage { get; }

        public Exception InnerException { get; }

        public UpdateStep ErrorStep { get; }
    }

    /// <summary>
    /// Represents an update error with link to manual release steps 
    /// </summary>
    public class UpdateErrorWithLinkEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor of UpdateErrorWithLinkEventArgs
        /// </summary>
        /// <param name="errormessage">error message</param>
        /// <param name="innerException">the original exception</param>
        /// <param name="link">link to manual release steps</param>
        /// <param name="errorStep">the update step were the error occoured</param>
        public UpdateErrorWithLinkEventArgs(string errormessage, Exception innerException, string link, UpdateStep errorStep)
        {
            ErrorMessage = errormessage;
            InnerException = innerException;
            ErrorStep = errorStep;
            Link = link;
        }

        /// <summary>
        /// Get the error message
        /// </summary>
        public string ErrorMessage { get; }

        /// <summary>
        /// Get the link to manual release steps
        /// </summary>
        public string Link { get; }

        /// <summary>
        /// Get the original exception
        /// </summary>
        public Exception InnerException { get; }

        /// <summary>
        /// Get the update step were the error occoured
        /// </summary>
        public UpdateStep ErrorStep { get; }
    }
}
