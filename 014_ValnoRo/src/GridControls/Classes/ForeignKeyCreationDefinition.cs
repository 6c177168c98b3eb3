/*
 * A plain settable record of a field logical name, a grid data source ID, a relation path and an
 * active flag.
 */
namespace ValnoRo.GridControls.Classes
{
    public class ForeignKeyCreationDefinition
    {
        public bool Active { get; set; }
        public string FieldLogicalName { get; set; }
        public int GridDataSourceId { get; set; }
        public string RelationPath { get; set; }

        public ForeignKeyCreationDefinition()
        {
        }
    }
}
