/*
 * One exported column: a field reached via a relation route, with an editable caption and custom
 * format, and a user attribute.
 */
using ValnoRo.Database.Schema;
using ValnoRo.UserManagement;

namespace ValnoRo.ExportManager.Interfaces
{
    public interface IExportField
    {
        RelationRoute Route { get; }

        FieldInfo Field { get; }

        string Caption { get; set; }

        IUserAttribute UserAttribute { get; }

        string CustomFormat { get; set; }
    }
}
