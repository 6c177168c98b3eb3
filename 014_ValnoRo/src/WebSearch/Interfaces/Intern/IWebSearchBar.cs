/*
 * Declares two small contracts: a zoomable web browser with a provider name, a zoom factor and
 * navigation, and a search bar that can be refreshed.
 */
namespace ValnoRo.WebSearch.Interfaces.Intern {
   public interface IWebBrowserWithZoom {

      string ProviderName { get; set; }
      void Zoom(int factor);
      void Navigate(string Url);
   }

   public interface IWebSearchBar {
      void RefreshBar();
   }
}
