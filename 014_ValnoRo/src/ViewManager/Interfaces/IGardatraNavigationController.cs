/*
 * Finds navigation items by name, navigates to an item passed as a plain object, and moves focus
 * to a target by name; both actions report success as a boolean.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraNavigationController {

      IGardatraViewNavigationItem GetGardatraNavigationItem(string itemName);
      bool GotoNavigationItem(object navigationItem);
      bool SetFocusOnTarget(string targetName);
   }
}
