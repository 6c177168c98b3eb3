using ValnoRo.UserControlLib.BusinessObjects;
using System;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für Formatierung
    /// </summary>
    public interface ISupportFormatExt : ISupportFormat
    {
        /// <summary>
        /// Gibt die Formatierungsoverride deaktiviert an. 
        /// </summary>
        bool FormatMaskDisabled { get; set; }

        /// <summary>
        /// Zeigt ein OnCustomDisplayText Ereigniss an.
        /// </summary>
        event EventHandler<APUserControlCustomDisplayTextEventArgs> OnCustomDisplayText;
        /// <summary>
        /// Setzt den Flag der Eingabe
        /// </summary>
        bool InputCancelled { get; set; }

        /// <summary>
        /// Gibt an ob in Groß geschrieben werden soll
        /// </summary>
        bool UseUppercase { get; set; }
    }
}
