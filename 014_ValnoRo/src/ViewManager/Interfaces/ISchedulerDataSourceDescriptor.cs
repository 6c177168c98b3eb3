/*
 * Adds a show type and the number of days before and after to an item-based descriptor.
 */
namespace ValnoRo.ViewManager.Interfaces {
   public interface ISchedulerDataSourceDescriptor : IDataSourceDescriptorItem, IDataSourceDescriptor {

      DataSourceType ShowType { get; set; }
      int DaysBefore { get; set; }
      int DaysAfter { get; set; }
   }
}
