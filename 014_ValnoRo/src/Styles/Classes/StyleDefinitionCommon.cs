/*
 * Four shared colours, each settable and Color.Empty until assigned.
 */
using System.Drawing;

namespace ValnoRo.Styles.Classes
{
    public class StyleDefinitionCommon
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Color LinkColor { get; set; }
        public Color LabelTextColor { get; set; }
    }
}
