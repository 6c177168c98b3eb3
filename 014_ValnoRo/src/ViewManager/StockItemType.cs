/*
 * Kinds of stock item, from masks and user masks to components, items and their groups.
 */
namespace ValnoRo.ViewManager
{
    public enum StockItemType
    {
        Mask,
        UserMask,
        ComponentGroup,
        Component,
        ItemGroup,
        Item
    }
}
