/*
 * Sets a data type by its string name; kept apart from IImportDataProvider.
 */
namespace ValnoRo.ExportManager.Interfaces
{
    public interface IImportDataProviderEx
    {
        void SetDataType(string name);
    }
}
