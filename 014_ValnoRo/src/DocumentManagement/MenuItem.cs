/*
 * Describes one menu entry: its texts, a bitmap and SVG bytes for its image, and whether a
 * separator precedes it.
 */
using System.Drawing;

namespace ValnoRo.DocumentManagement
{
    public class MenuItem
    {

        public string Caption { get; set; }
        public string Name { get; set; }
        public string Tooltip { get; set; }

        public Image Image { get; set; }
        public byte[] SvgImage { get; set; }

        public bool BeginSeperator { get; set; }
    }
}
