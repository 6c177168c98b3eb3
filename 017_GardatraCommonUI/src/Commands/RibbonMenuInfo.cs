/*
 * Describes one entry of a ribbon menu tree, either a folder or a command item linked to its
 * parent by ID, path and caption, and keeps ImageIndex in step with it: 0 for folders, 1 for
 * enabled items and 2 for disabled ones.
 */
namespace Gardatra.CommonUI.Commands
{
    public class RibbonMenuInfo
    {
        public RibbonMenuInfo(int id, string caption, string path, string parentPathCaption, string parentPath, bool isFolder, int parentID = 0, string commandTag = "")
        {
            // Set first because the CommandTag setter below reads it; for an item that setter
            // recomputes ImageIndex from Enabled, still true, giving 1. Changing IsFolder later
            // does not update ImageIndex.
            IsFolder = isFolder;
            ImageIndex = isFolder ? 0 : 1;
            ID = id;
            Caption = caption;
            Path = path;
            CommandTag = commandTag;
            ParentID = parentID;
            ParentPath = parentPath;
            ParentPathCaption = parentPathCaption;
        }

        public string Caption { get; set; }

        string _commandTag = "-1";

        public string CommandTag
        {
            get
            {
                return _commandTag;
            }
            set
            {
                _commandTag = value;
                if(!IsFolder)
                {
                    ImageIndex = _enabled ? 1 : 2;
                }
            }
        }

        bool _enabled = true; 
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
                if (!IsFolder)
                {
                    ImageIndex = _enabled ? 1 : 2;
                }
            }
        }

        public int ID { get; set; }

        public int ImageIndex { get; private set; }
        public bool IsFolder { get; set; }

        public int ParentID { get; set; }

        public string ParentPath { get; set; }

        public string ParentPathCaption { get; set; }

        public string Path { get; set; }
    }
}
