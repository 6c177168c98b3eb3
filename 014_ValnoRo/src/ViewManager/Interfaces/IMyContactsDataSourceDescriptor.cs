/*
 * Adds a load limit and a contact type filter to the filter, route and supplier settings of
 * IGardatraDataSourceDescriptor.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IMyContactsDataSourceDescriptor : IGardatraDataSourceDescriptor {

      int MaxCountToLoad { get; set; }
      string ContactTypeFilter { get; set; }
   }
}
