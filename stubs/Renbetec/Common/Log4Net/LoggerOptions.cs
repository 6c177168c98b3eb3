// Stand-in for the maker's library (Renbetec.Common.Log4Net): where Logger writes (read from LoggerOptions.json).
namespace Renbetec.Common.Log4Net
{
    public class LoggerOptions
    {
        /// <summary>Folder of the log file.</summary>
        public string LogPath { get; set; }

        /// <summary>Also write every entry to the console.</summary>
        public bool ConsoleOutput { get; set; }
    }
}
