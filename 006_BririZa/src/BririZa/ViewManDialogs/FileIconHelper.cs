using System.Drawing;
using System.IO;

namespace BririZa.ViewManDialogs
{
    /// <summary>
    /// The icon the shell shows for a document file.
    /// </summary>
    public class FileIconHelper
    {
        /// <summary>
        /// The file's associated icon, at 16x16 unless large; the application icon when the file
        /// does not exist or has none.
        /// </summary>
        public static Icon GetFileIcon(string fileName, bool large)
        {
            Icon icon = null;
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                icon = Icon.ExtractAssociatedIcon(fileName);
            icon = icon ?? SystemIcons.Application;
            return large ? icon : new Icon(icon, 16, 16);
        }
    }
}
