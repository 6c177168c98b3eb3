/*
 * Supplies fixed logging-support settings: a constant process name string, a caption read from the
 * project's resources, and empty file and folder name sequences, so no support files or folders
 * are listed.
 */
using System.Collections.Generic;
using System.Linq;

namespace ValnoRo.Logging.Classes
{
    public class SupportLogger : Interfaces.ISupportLogger
    {
        #region ISupportLogger Members

        public string ProcessName
        {
            get { return "gardatra"; }
        }

        public string Caption
        {
            get { return ValnoRo.Properties.Resources.LOGGIN_ProcessCaption; }
        }

        public IEnumerable<string> SupportFileNames
        {
            get { return Enumerable.Empty<string>(); }
        }

        public IEnumerable<string> SupportFolderNames
        {
            get { return Enumerable.Empty<string>(); }
        }

        #endregion
    }
}
