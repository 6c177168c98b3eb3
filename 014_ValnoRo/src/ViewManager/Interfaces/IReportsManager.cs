/*
 * Keeps reports grouped as lists of items per group, can reset that collection, and finds a report
 * item by name, optionally resetting the collection as part of the lookup.
 */
using System.Collections.Generic;

namespace ValnoRo.ViewManager.Interfaces {
   public interface IReportsManager {

      void ResetCollection();
      Dictionary<IGardatraDataViewGroup, List<IGardatraDataViewItem>> ReportCollection { get; }
      IGardatraDataViewItem GetReportItemFromName(string reportName, bool resetCollection = false);
   }
}
