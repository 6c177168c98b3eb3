/*
 * Exposes the read-only name that navigation, such as
 * IGardatraNavigationController.SetFocusOnTarget, uses to address a target.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraNavigationTarget {

      string TargetName { get; }
   }
}
