/*
 * Declares a separate contract that gives a component a single Refresh operation.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraViewComponentExt {
      void Refresh();
   }
}
