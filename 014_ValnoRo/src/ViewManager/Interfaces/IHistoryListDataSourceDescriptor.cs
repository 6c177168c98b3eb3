/*
 * Holds one setting, MaxCountToLoad, for a history list data source.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IHistoryListDataSourceDescriptor {

      int MaxCountToLoad { get; set; }
   }
}
