/*
 * Six splitter colours, each settable and Color.Empty until assigned.
 */
using System.Drawing;

namespace ValnoRo.Styles.Classes
{
    public class StyleDefinitionSplitter
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public Color Color3 { get; set; }
        public Color Color4 { get; set; }
        public Color Color5 { get; set; }
        public Color Color6 { get; set; }
    }
}
