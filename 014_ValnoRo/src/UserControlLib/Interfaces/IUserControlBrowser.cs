using ValnoRo.UserControlLib.Classes;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface UrlbrowserControl
    /// </summary>
    public interface IUserControlBrowser : IUserControlBase
    {
        /// <summary>
        /// Adressleiste anzeigen
        /// </summary>
        bool ShowAddressBar { get; set; }
        
        /// <summary>
        /// Seite wird manuell geladen
        /// </summary>
        bool LoadPageManually { get; set; }

        /// <summary>
        /// ContextMenu deaktivieren
        /// </summary>
        bool DisableContextMenu { get; set; } 

        /// <summary>
        /// Dialoge zulassen
        /// </summary>
        bool AllowDialogs { get; set; }

        /// <summary>
        /// Einstellungen für die URL
        /// </summary>
        BrowserItemSettings UrlSettings { get; set; }
    }
}
