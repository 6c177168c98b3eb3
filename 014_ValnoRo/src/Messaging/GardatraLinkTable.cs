/*
 * Holds a display name, a logical table name and the kind of link for a table that messages can
 * link to. All three values are set once in the constructor and are read-only from outside
 * afterwards.
 */
using ValnoRo.Database.Data;

namespace ValnoRo.Messaging
{
    [System.Serializable]
    public class GardatraLinkTable
    {
        public GardatraLinkTable(string displayName, string logicalName, GardatraMessageLinkType linkType)
        {
            this.DisplayName = displayName;
            this.LogicalName = logicalName;
            this.LinkType = linkType;
        }

        public string DisplayName { get; private set; }

        public string LogicalName { get; private set; }

        public GardatraMessageLinkType LinkType { get; private set; }
    }
}
