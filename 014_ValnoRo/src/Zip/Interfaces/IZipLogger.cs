using System;

namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// Simplified Loggin Interface for the Zip project
    /// </summary>
    public interface IZipLogger
    {
        /// <summary>
        /// Warning to user or the log
        /// </summary>
        /// <param name="message">short message why the error occured</param>
        /// <param name="ex">Exception that was thrown</param>
        void Warn(string message, Exception ex=null);

        /// <summary>
        /// Informational message for the logs
        /// </summary>
        /// <param name="message">short message why the info occured</param>
        /// <param name="ex">Exception that was thrown</param>
        void Debug(string message, Exception ex=null);

        /// <summary>
        /// Error message for the logs
        /// </summary>
        /// <param name="message">short message why the error occured</param>
        /// <param name="ex">Exception that was thrown</param>
        void Error(string message, Exception ex=null);
    }
}
