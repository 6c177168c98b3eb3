using System.Drawing;
using DevExpress.Utils;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für die Styledefinition
    /// </summary>
    public interface IStyleDefinition
    {
        /// <summary>
        /// Soll eine Border angezeigen werden true if yes
        /// </summary>
        bool ShowBorder { get; set; }

        /// <summary>
        /// Flat oder 3D Rand
        /// </summary>
        bool UseFlatBorder { get; set; }

        /// <summary>
        /// Schriftart
        /// </summary>
        Font Font { get; set; }
        
        /// <summary>
        /// Hintergrundfarbe
        /// </summary>
        Color BackColor { get; set; }
        
        /// <summary>
        /// Schriftfarbe
        /// </summary>
        Color ForeColor { get; set; }

        /// <summary>
        /// Randfarbe
        /// </summary>
        Color BorderColor { get; set; }

        /// <summary>
        /// Horizontale Ausrichtung
        /// </summary>
        HorzAlignment HorizontalTextAlignment { get; set; }

        /// <summary>
        /// FocusedAppearence beschreiben Form
        /// </summary>
        object FocusedAppearance { get; set; }

        /// <summary>
        /// ReadOnlyAppearence beschriebt die Form
        /// </summary>
        object ReadonlyAppearance { get; set; }

        /// <summary>
        /// DisabledAppearence beschriebt die Form
        /// </summary>
        object DisabledAppearance { get; set; }
    }
}
