/*
 * Declares a view component bound to a data source by name. It initializes or clears its data
 * source control, tests whether a descriptor is supported, lists the candidate descriptors,
 * returns its own descriptor, and can create a new data source.
 */
using System.Collections.Generic;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraViewDataComponent: IGardatraViewComponent {

      string DataSourceName { get; set; }

      void InitDataSourceControl(bool databaseClosed);
      void ClearDataSourceControl();

      bool SupportsDataSource(IDataSourceDescriptor descriptor);
      bool HasTableChanged();
      IEnumerable<IDataSourceDescriptor> GetAvailableDataSourceDescriptors();
      IDataSourceDescriptor GetDataSourceDescriptor();

      void CreateNewDataSource();
   }
}
