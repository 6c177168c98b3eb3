/*
 * Declares a named navigation item with a fixed item type, a description and a parameter name.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraViewNavigationItem {

      NavigationItemType ItemType { get; }
      string Name { get; set; }
      string Description { get; set; }
      string ParameterName { get; set; }

   }
}
