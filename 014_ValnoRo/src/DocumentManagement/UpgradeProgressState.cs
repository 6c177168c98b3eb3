/*
 * Progress record passed to UpgradeState callbacks during a file upgrade. It counts files,
 * collects the names of files missing on disc and of external documents, and carries a settable
 * Cancel flag.
 */
using System.Collections.Generic;

namespace ValnoRo.DocumentManagement
{
    public class UpgradeProgressState
    {
        public delegate void UpgradeState(UpgradeProgressState state);

        public UpgradeProgressState()
        {
            FilesNotOnDisc = new List<string>();
            ExternalDocs = new List<string>();
        }

        public int FilesCount { get; set; }
        public int CurrentPos { get; set; }
        public int FilesNotInDocman { get; set; }
        public List<string> FilesNotOnDisc { get; private set; }
        public List<string> ExternalDocs { get; private set; }
        public string FileName { get; set; }
        public bool Cancel { get; set; }

        public int GetPercent()
        {
            if (FilesCount == 0)
                return 0;
            // Example: 8 files at position 3 gives 100/8*3 = 37.5, truncated to 37; zero files
            // returns 0 before any division.
            return ((int)((100d / FilesCount) * CurrentPos));
        }
    }
}
