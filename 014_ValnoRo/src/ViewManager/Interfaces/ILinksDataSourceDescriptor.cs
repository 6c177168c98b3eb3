/*
 * Extends the descriptor contract with a settable count of items to load.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface ILinksDataSourceDescriptor : IDataSourceDescriptor {

      int ItemsToLoad { get; set; }
   }
}
