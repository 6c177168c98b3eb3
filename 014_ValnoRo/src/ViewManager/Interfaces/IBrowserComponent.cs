/*
 * Declares the settings of a browser-type view component: navigation bar, manual page loading,
 * context menu, script dialogs and two URLs.
 */
namespace ValnoRo.ViewManager.Interfaces {

   public interface IBrowserComponent {

      bool ShowNavigationBar { get; set; }
      bool ManualPageLoad { get; set; }
      bool EnableContextMenu { get; set; }
      bool AllowJsDialogs { get; set; }
      string BrowserURL { get; set; }
      string BrowserDynamicURL { get; set; }
   }
}
