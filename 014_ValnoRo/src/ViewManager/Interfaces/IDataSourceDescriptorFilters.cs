/*
 * Declares three boolean switches on a data source descriptor, for system, group and user filters.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IDataSourceDescriptorFilters {

      bool SystemFilter { get; set; }
      bool GroupFilter { get; set; }
      bool UserFilter { get; set; }
   }
}
