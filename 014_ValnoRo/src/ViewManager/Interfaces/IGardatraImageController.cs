/*
 * Looks up view images by name and creates a new view image from a file path.
 */
namespace ValnoRo.ViewManager.Interfaces {
   public interface IGardatraImageController {

      IGardatraViewImage GetImageByName(string imageName);
      IGardatraViewImage CreateNewViewImageFromPath(string filePath);
   }
}
