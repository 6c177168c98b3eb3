/*
 * Holds the data of one context menu command: the table it belongs to, its command and item IDs,
 * caption, description, image index, shortcut text and an optional ribbon command name. Both
 * constructors set the same values, but only the longer one takes beginGroup; the shorter one
 * leaves BeginGroup false. Only ID can be changed after construction, because every other property
 * has a private setter.
 */
namespace ValnoRo.GridControls.Classes 
{
    public class ContextMenuItem
    {
        public ContextMenuItem(string tableName, int commandID, int id, string caption, string description, int imageIndex, string shortCut, string ribbonCommandName="")
        {
            // TableLogicalName is stored exactly as given here, unlike DataSourceInfo, whose
            // setter upper-cases it.
            TableLogicalName = tableName;
            CommandID = commandID;
            ID = id;
            Caption = caption;
            Description = description;
            ImageIndex = imageIndex;
            ShortCut = shortCut;
            RibbonCommandName = ribbonCommandName;
        }

        public ContextMenuItem(string tableName, int commandID, int id, string caption, string description,
                               int imageIndex, bool beginGroup, string shortCut, string ribbonCommandName="")
        {
            TableLogicalName = tableName;
            CommandID = commandID;
            ID = id;
            Caption = caption;
            Description = description;
            ImageIndex = imageIndex;
            BeginGroup = beginGroup;
            ShortCut = shortCut;
            RibbonCommandName = ribbonCommandName;
        }

        public string Name { get; private set; }

        public int CommandID { get; private set; }

        public string Caption { get; private set; }

        public int ID { get; set; }

        public string Description { get; private set; }

        public int ImageIndex { get; private set; }

        public bool BeginGroup { get; private set; }

        public string TableLogicalName { get; private set; }

        public string ShortCut { get; private set; }

        public string RibbonCommandName { get; private set; }
    }
}
