/*
 * Immutable description of one document search target: identifier, caption, document field, route
 * to the address and numeric ID, all fixed in the constructor.
 */
using ValnoRo.Database.Schema;

namespace ValnoRo.DocumentManagement
{
    public class DocumentSearchDescriptor
    {
        /// <summary>
        /// Watch the argument order: caption comes second and the ID last.
        /// </summary>
        public DocumentSearchDescriptor(string identifier, string caption, FieldInfo fi, RelationRoute route, int id)
        {
            Identifier = identifier;
            DocumentField = fi;
            RouteToAddress = route;
            Id = id;
            Caption = caption;
        }
        public string Identifier { get; private set; }

        public string Caption { get; private set; }

        public FieldInfo DocumentField { get; private set; }

        public RelationRoute RouteToAddress { get; private set; }

        public int Id { get; private set; }
    }
}
