/*
 * Selects which set of components is listed: components, stock items, or MyCorbaUserComponents.
 */
namespace ValnoRo.ViewManager
{
    public enum ComponentMode
    {
        Components,
        StockItems,
        MyCorbaUserComponents
    }
}
