/*
 * Declares a tile list that keeps its layout as a string and reports whether an image name is
 * used.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface ITileListComponent {

      string Layout { get; set; }
      bool IsImageUsed(string imageName);
   }
}
