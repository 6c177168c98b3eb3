using System.Collections.Generic;

namespace ValnoRo.Logging.Interfaces
{
    /// <summary>
    /// One process whose logs and extra files go into the support package.
    /// </summary>
    public interface ISupportLogger
    {
        /// <summary>
        /// The name of the client executable, for example: Gardatra_Client.exe
        /// </summary>
        string ProcessName { get; }

        /// <summary>
        /// For example: Office 2010 Technical database template, Office 2013 Technical database template
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// Tells wich files should be packaged inside a zip.
        /// </summary>
        IEnumerable<string> SupportFileNames { get; }

        /// <summary>
        /// Tells wich folder should become packaged files in a zip
        /// </summary>
        IEnumerable<string> SupportFolderNames { get; }
    }
}
