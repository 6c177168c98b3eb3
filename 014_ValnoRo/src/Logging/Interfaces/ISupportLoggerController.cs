using System;
using System.Collections.Generic;

using ValnoRo.Logging.Classes;

namespace ValnoRo.Logging.Interfaces
{
    /// <summary>
    /// Flag values may be combined; None, 0, means no extra data is collected.
    /// </summary>
    [Flags]
    public enum Extensions
    {
        None                      = 0,
        /// <summary>
        /// Values start at 2, so the bit 1 is unused.
        /// </summary>
        CurrentView               = 2,
        CurrentDatabasTemplate    = 4,
    }


    /// <summary>
    /// Manages which processes and extras are logged and builds support packages.
    /// </summary>
    public interface ISupportLoggerController
    {
        /// <summary>
        /// True when logging is switched on for the named process.
        /// </summary>
        bool IsProcessActivated( string processName );

        /// <summary>
        /// Reads the active extension flags; SetActivatedExtensions replaces them as a whole.
        /// </summary>
        Extensions GetActivatedExtensions();

        void SetActivatedExtensions(Extensions extensions);

        /// <summary>
        /// Loggers known to the controller at this moment.
        /// </summary>
        List<ISupportLogger> CurrentlyKnownSupportLoggers { get; }

        /// <summary>
        /// Get's the full qualified filename to the file where logging happens.
        /// </summary>
        string OutputLogFileName { get; set; }

        /// <summary>
        /// Lowlevel method to test a logger class.
        /// </summary>
        void CheckCriticalStop();

        /// <summary>
        /// Creates a zip file containing all information to support the user's running process(es) 
        /// and opens explorer to select it and optionally attach it to a support mail.
        /// </summary>
        /// <returns>CreateSupportLoggerPackageResult</returns>
        CreateSupportLoggerPackageResult CreateSupportLoggerPackage();

        /// <summary>
        /// Sends to current logfiles of the process with ProcessId [Pid]
        /// </summary>
        CreateSupportLoggerPackageResult SendCurrentLogfilesPackage();

        /// <summary>
        /// Returns the names of the processes with logging switched on.
        /// </summary>
        IEnumerable<string> GetActivatedProcesses();

        /// <summary>
        /// Replaces the set of activated processes with the names given.
        /// </summary>
        void SetActivatedProcesses(IEnumerable<string> processNames);

        /// <summary>
        /// Returns the log file path for the named process.
        /// </summary>
        string GetLogFileName(string processName);

        /// <summary>
        /// Commit stores pending settings; Reload discards them and reads the stored ones.
        /// </summary>
        void Commit();
        void Reload();
    }
}
