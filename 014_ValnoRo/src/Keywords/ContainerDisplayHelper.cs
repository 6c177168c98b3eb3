/*
 * Holds a container's id, name, full name and table id; ToString returns Name, so controls that
 * display objects through ToString show it.
 */
using ValnoRo.Database.Schema;

namespace ValnoRo.Keywords
{
    public class ContainerDisplayHelper
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int TableId { get; set; }
        public string FullName { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
