/*
 * Adds three string settings to a descriptor: a filter criteria text, a relation route string and
 * a supplier data source name.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraDataSourceDescriptor {

      string FilterCriteria { get; set; }
      string RelationRouteString { get; set; }
      string SupplierDataSource { get; set; }
   }
}
