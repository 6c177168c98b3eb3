/*
 * Extends IDataSourceDescriptor with a default item count, an item count to load, and a ReorgItems
 * operation.
 */
namespace ValnoRo.ViewManager.Interfaces {
   public interface IDataSourceDescriptorItem : IDataSourceDescriptor {

      int MaxCountDefault { get; set; }
      int MaxCountToLoad { get; set; }

      void ReorgItems();
   }
}
