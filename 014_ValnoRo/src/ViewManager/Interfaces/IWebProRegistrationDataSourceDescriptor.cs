/*
 * Adds a year range and a descending sort flag to an item-based descriptor.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IWebProRegistrationDataSourceDescriptor : IDataSourceDescriptorItem, IDataSourceDescriptor {

      int FromYear { get; set; }
      int ToYear { get; set; }
      bool SortDescending { get; set; }
   }
}
