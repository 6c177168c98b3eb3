/*
 * Source of a symbol: none, a Gardatra symbol, or an image-list index.
 */
namespace ValnoRo.ViewManager
{
    public enum SymbolType
    {
        None = 0,
        Gardatra = 1,
        ImageIndex = 2
    }
}
