/*
 * Two collection kinds; DefaultCollection is 0 and ServerCollection is 1.
 */
namespace ValnoRo.GridControls.Classes
{
    public enum DataSourceCollectionType
    {
        DefaultCollection,
        ServerCollection
    }
}
