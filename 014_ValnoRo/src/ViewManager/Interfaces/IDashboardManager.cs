/*
 * Exposes a string-to-string dictionary of dashboards and a method that resets that collection.
 */
using System.Collections.Generic;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IDashboardManager {

      Dictionary<string, string> DashboardCollection { get; }

      void ResetCollection();
   }
}
