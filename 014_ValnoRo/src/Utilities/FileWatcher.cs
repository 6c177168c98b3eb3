/*
 * Tracks files until each reaches a finish condition, then runs a callback for it. Each watch item
 * pairs a path to check with a handler. A background thread wakes every three seconds and finds
 * the first item whose condition holds, either its "~$" lock file is gone or its file can be
 * opened exclusively. It removes that item and invokes the handler with the path the caller passed
 * in. Adding an item starts the thread when none is running, and the thread exits once the list is
 * empty. StopFileWatch ends polling and can hold off restarts until StartFileWatch is called.
 */
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using System;

namespace ValnoRo.Utilities
{
    public class FileWatcher
    {
        /// <summary>
        /// Pending watches. Adds and removals take _syncObject; an item leaves the list as soon as
        /// its condition is seen, so each handler fires at most once per added item.
        /// </summary>
        private readonly List<FileWatcherItem> _fileWatcherItems;
        private Thread _fileChangesWatcher;
        /// <summary>
        /// When true, ExecuteWatcher returns without starting a thread, so items added after
        /// StopFileWatch(true) wait in the list until StartFileWatch runs.
        /// </summary>
        private bool _blockExecution;
        /// <summary>
        /// Guards list changes and thread creation; Monitor locks are re-entrant, so ExecuteWatcher
        /// may lock it again while AddFileWatchItem still holds it.
        /// </summary>
        private object _syncObject;

        public FileWatcher()
        {
            this._fileWatcherItems = new List<FileWatcherItem>();
            this._syncObject = new object();
        }

        /// <summary>
        /// Aborting the thread does not clear the list; pending items resume on the next
        /// StartFileWatch or on an add when execution is not blocked.
        /// </summary>
        public void StopFileWatch(bool blockExecution)
        {
            this._fileChangesWatcher?.Abort();
            this._blockExecution = blockExecution;
        }

        /// <summary>
        /// Starts a new thread even with an empty list; that thread sleeps once, sees Count 0 and
        /// ends.
        /// </summary>
        public void StartFileWatch()
        {
            this._blockExecution = false;
            this.ExecuteWatcher();
        }

        public void AddFileWatchItem(FileWatcherItemType watchType, string processName, string watchFile, OnWatchActionHappenedHandler handler)
        {
            FileWatcherItem fileWatcherItem = new FileWatcherItem()
            {
                WatchType = watchType,
                Key = watchFile,
                OnWatchActionHappened = handler
            };

            string directoryName = Path.GetDirectoryName(watchFile);
            string fileName = Path.GetFileName(watchFile);
            string fileExtension = Path.GetExtension(watchFile);

            // A path lacking a directory, a file name or an extension is dropped silently, and no
            // thread is started.
            if (string.IsNullOrEmpty(directoryName) || string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(fileExtension))
            {
                return;
            }

            switch (watchType)
            {
                // The lock name keeps up to six characters before the extension, whose dot is
                // included. "report.docx" (6) gives "~$report.docx", "summary.docx" (7) gives
                // "~$ummary.docx", and "document.docx" (8) gives "~$cument.docx".
                case FileWatcherItemType.WatchForWordTyped:
                    //Construct the lock file	
                    if (fileName.Length - fileExtension.Length < 7)
                        fileName = "~$" + fileName;
                    else if (fileName.Length - fileExtension.Length < 8)
                        fileName = "~$" + fileName.Substring(1);
                    else
                        fileName = "~$" + fileName.Substring(2);

                    fileWatcherItem.WatchFile = Path.Combine(directoryName, fileName);
                    break;
                // The whole name is kept, so "book.xlsx" is watched as "~$book.xlsx" in the same
                // folder.
                case FileWatcherItemType.WatchForExcelTyped:
                    //Construct the lock file
                    fileName = "~$" + fileName;
                    fileWatcherItem.WatchFile = Path.Combine(directoryName, fileName);
                    break;
                case FileWatcherItemType.WatchForLockedFile:
                    fileWatcherItem.WatchFile = watchFile;
                    break;
                // Both of these types set the item to null, so it is never added.
                case FileWatcherItemType.WatchForProcessTerminate:
                    fileWatcherItem = null;
                    break;
                case FileWatcherItemType.WatchForAccessedFile:
                    fileWatcherItem = null;
                    break;
                default:
                    break;
            }

            if (fileWatcherItem != null)
            {
                lock (this._syncObject)
                {
                    this._fileWatcherItems.Add(fileWatcherItem);

                    // A running thread enumerates the list on every pass, so it picks up the new
                    // item without being restarted.
                    if (this._fileChangesWatcher == null || !this._fileChangesWatcher.IsAlive)
                    {
                        this.ExecuteWatcher();
                    }
                }
            }
        }

        public int ActiveWatchesCount()
        {
            return this._fileWatcherItems.Count;
        }

        /// <summary>
        /// Replaces any existing poller with a new thread, so at most one thread started here keeps
        /// polling the list.
        /// </summary>
        private void ExecuteWatcher()
        {
            if (this._blockExecution)
            {
                return;
            }

            try
            {
                // Abort failures are swallowed so a new thread can still be started.
                if (this._fileChangesWatcher != null)
                {
                    this._fileChangesWatcher.Abort();
                }
            }
            catch (Exception)
            {
            }

            lock (this._syncObject)
            {
                try
                {
                    // A background thread does not keep the process alive at shutdown, and
                    // below-normal priority keeps the three-second poll out of the way of the UI.
                    this._fileChangesWatcher =
                    new Thread(this.FileChangesWatcherExecutingThread) { Priority = ThreadPriority.BelowNormal, IsBackground = true };
                    this._fileChangesWatcher.Start();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Each pass handles at most one item. With three items that are all ready, the last
        /// handler runs about nine seconds after the first pass starts.
        /// </summary>
        private void FileChangesWatcherExecutingThread()
        {
            try
            {
                do
                {
                    // The sleep comes before the first check, so a condition already true when the
                    // item is added is reported about three seconds later.
                    Thread.Sleep(3000);

                    try
                    {
                        bool actionHappened = false;
                        bool itemFoundForDelete = false;
                        FileWatcherItem itemForDelete = null;

                        // Enumeration stops at the first item that meets its condition; the loop
                        // breaks right after, so the flags never carry over to a later item.
                        foreach (FileWatcherItem watchItem in this._fileWatcherItems)
                        {
                            switch (watchItem.WatchType)
                            {
                                case FileWatcherItemType.WatchForWordTyped:
                                case FileWatcherItemType.WatchForExcelTyped:
                                    if (File.Exists(watchItem.WatchFile) == false)
                                    {
                                        actionHappened = true;
                                        itemFoundForDelete = true;
                                    }
                                    break;
                                case FileWatcherItemType.WatchForLockedFile:
                                    if (!this.IsFileLocked(watchItem.WatchFile))
                                    {
                                        actionHappened = true;
                                        itemFoundForDelete = true;
                                    }
                                    break;
                                case FileWatcherItemType.WatchForAccessedFile:
                                    // These types are removed without calling the handler, because
                                    // actionHappened stays false.
                                    itemFoundForDelete = true;
                                    break;
                                case FileWatcherItemType.WatchForProcessTerminate:
                                    itemFoundForDelete = true;
                                    break;
                                default:
                                    break;
                            }

                            if (itemFoundForDelete)
                            {
                                itemForDelete = watchItem;
                                break;
                            }
                        }

                        // The handler runs while the lock is held, so a slow handler delays
                        // AddFileWatchItem callers on other threads.
                        lock (this._syncObject)
                        {
                            if (itemForDelete != null)
                            {
                                this._fileWatcherItems.Remove(itemForDelete);
                                if (actionHappened)
                                {
                                    // The handler receives Key, the path given to
                                    // AddFileWatchItem, not the derived lock-file path.
                                    itemForDelete.OnWatchActionHappened?.Invoke(itemForDelete.Key);
                                }
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // Leaving the loop here lets the outer catch absorb the abort, which the
                        // runtime re-raises at the end of each catch block.
                        break;
                    }
                    catch (Exception)
                    {
                    }
                }
                while (this._fileWatcherItems.Count > 0);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception)
            {
                // Reached only by exceptions outside the inner try, such as one thrown from Sleep;
                // it drops every pending watch without calling any handler.
                this._fileWatcherItems.Clear();
            }
        }

        /// <summary>
        /// A missing file counts as unlocked, so a deleted file also ends a WatchForLockedFile
        /// item.
        /// </summary>
        private bool IsFileLocked(string fwiWatchFile)
        {
            if (!File.Exists(fwiWatchFile))
            {
                return false;
            }

            FileStream stream = null;
            FileInfo file = new FileInfo(fwiWatchFile);

            try
            {
                // FileShare.None fails with an IOException while any other handle is open. Other
                // exceptions, such as access denied, are not caught here; the poll loop swallows
                // them and the item stays.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

            return false;
        }
    }
}
