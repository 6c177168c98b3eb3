using System;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für UserControlRichEdit
    /// </summary>
    public interface IUserControlRichEdit : IUserControlBase
    {
        /// <summary>
        /// Layout aus der DB wird geladen
        /// </summary>
        /// <param name="layout">Menü Layout</param>
        void RestoreMenuLayout(Byte[] layout);

        /// <summary>
        /// Speichert das Layout in die DB.
        /// </summary>
        /// <returns>Menü Layout</returns>
        Byte[] SaveMenuLayout();

        /// <summary>
        /// Zeigt den Dialog mit den Konfigurationsmöglichkeiten an.
        /// </summary>
        void ShowMenuCustomization();

        /// <summary>
        /// Ansichtsart. 
        /// </summary>
        int ViewType { get; set; }
    }
}
