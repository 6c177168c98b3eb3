/*
 * Registers data sources by logical name. It lists all names, the Gardatra names and the extra
 * names, resolves display names and types, and exposes the report and dashboard managers. It also
 * tracks consumers: these are added with AddConsumer and removed per mask type.
 * UnregisterUnusedDataSources also works per mask type.
 */
using System.Collections.Generic;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IViewDataSourceManager {

      IEnumerable<string> GetAllDataSourceNames();
      IEnumerable<string> GetGardatraDataSourceNames();
      IEnumerable<string> GetExtraDataSourceNames();
      string GetDataSourceDisplayName(string logicalName);
      DataSourceType GetDataSourceType(string logicalName);

      IReportsManager ReportsManager { get; }
      IDashboardManager DashboardManager { get; }

      bool AddConsumer(IDataSourceConsumer consumer);
      bool RemoveConsumer(GardatraMaskType maskType, IDataSourceConsumer consumer);
      bool RefreshDataSources();
      void UnregisterUnusedDataSources(GardatraMaskType maskType);
   }
}
