/*
 * Declares the key-taking callback for watched actions and the kinds of file, process and typing
 * events a watcher can track.
 */
using System;
using System.Windows.Forms;

namespace ValnoRo.Utilities
{
    public delegate void OnWatchActionHappenedHandler(String key);

    public enum FileWatcherItemType
    {
        WatchForWordTyped,
        WatchForAccessedFile,
        WatchForProcessTerminate,
        WatchForLockedFile,
        WatchForExcelTyped
    }
}
