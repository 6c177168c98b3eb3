/*
 * Seven diagram palette colours as independent settable properties; any left unset stays
 * Color.Empty, and nothing here validates them.
 */
using System.Drawing;

namespace ValnoRo.Styles.Classes
{
    public class StyleDefinitionDiagram
    {
        public Color ColorPalette1 { get; set; }
        public Color ColorPalette2 { get; set; }
        public Color ColorPalette3 { get; set; }
        public Color ColorPalette4 { get; set; }
        public Color ColorPalette5 { get; set; }
        public Color ColorPalette6 { get; set; }
        public Color ColorPalette7 { get; set; }
    }
}
