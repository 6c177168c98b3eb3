/*
 * Lets a host set the edit mode and single colors of an embedded view element; the enum picks one
 * of four color slots.
 */
using System.Drawing;

namespace ValnoRo.UserControlLib.ExternalControls
{
    public enum GardatraViewElementColor
    {
        Background,
        Foreground,
        LabelBackground,
        LabelForeground
    }

    public interface IGardatraViewElementProperties
    {
        bool EditMode { get; set; }

        void SetColor(GardatraViewElementColor colorType, Color newColor);
    }
}
