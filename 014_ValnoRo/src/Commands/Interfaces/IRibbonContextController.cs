/*
 * Tracks registered context controls, exposes the current one and reorganizes ribbon items,
 * optionally for one named category.
 */
namespace ValnoRo.Commands.Interfaces
{
    public interface IRibbonContextController
    {
        IRibbonContextControl Current { get; }

        void Register(IRibbonContextControl module);

        void Unregister(IRibbonContextControl module);

        void UnregisterAll();

        void ReorganizeRibbonItems(string categoryName = null);
    }
}
