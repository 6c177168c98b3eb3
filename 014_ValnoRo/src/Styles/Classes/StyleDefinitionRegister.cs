/*
 * Gathers colours for a register control: background, bar, eight palette entries and tab colours,
 * with two colours and a fore colour for the selected tab. Every property is an independent
 * settable Color that stays Color.Empty until assigned.
 */
using System.Drawing;

namespace ValnoRo.Styles.Classes
{
    public class StyleDefinitionRegister
    {
        public Color BackColor { get; set; }
        public Color BarColor { get; set; }
        public Color ColorPalette1 { get; set; }
        public Color ColorPalette2 { get; set; }
        public Color ColorPalette3 { get; set; }
        public Color ColorPalette4 { get; set; }
        public Color ColorPalette5 { get; set; }
        public Color ColorPalette6 { get; set; }
        public Color ColorPalette7 { get; set; }
        public Color ColorPalette8 { get; set; }
        public Color TabColor { get; set; }
        public Color TabSelectedColor1 { get; set; }
        public Color TabSelectedColor2 { get; set; }
        public Color TabSelectedForeColor { get; set; }
        public Color TabSlashColor { get; set; }
    }
}
