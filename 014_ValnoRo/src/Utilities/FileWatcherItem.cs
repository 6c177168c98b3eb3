/*
 * Plain data holder with public fields for a watched file, its process, a key, two stored hash
 * strings and a handler to call.
 */
namespace ValnoRo.Utilities
{
    public class FileWatcherItem
    {
        public string Key;

        public string ProcessName;
        public string WatchFile;
        public FileWatcherItemType WatchType;
        public string md5Original;
        public string md5Current;
        public OnWatchActionHappenedHandler OnWatchActionHappened;
    }
}
