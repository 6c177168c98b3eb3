/*
 * Pairs a schema Field (ContextField) with a FieldInfo (GardatraField); both can be read and set.
 */
using ValnoRo.Database.Schema;
using ValnoRo.ExportManager.Classes;


namespace ValnoRo.ExportManager.Interfaces
{
    public interface IImportRelatedField
    {
        Field ContextField { get; set; }
        FieldInfo GardatraField { get; set; }
    }
}
