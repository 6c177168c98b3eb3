/*
 * Declares a single method that shows a configuration dialog and returns a boolean result.
 */
using System.Windows.Forms;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IComponentConfiguration {
      bool ShowConfigDialog();
   }
}
