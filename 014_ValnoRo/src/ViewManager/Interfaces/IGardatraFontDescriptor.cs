/*
 * Describes a font by family, size, unit and underline, italic, bold and strikeout flags. It also
 * holds a table index, an inherit flag and a set of properties to ignore. GetStyle returns the
 * style as a FontStyle value.
 */
using System.Drawing;

namespace ValnoRo.ViewManager.Interfaces {

   public interface IGardatraFontDescriptor {

      string Family { get; set; }
      float Size { get; set; }
      GraphicsUnit Unit { get; set; }

      bool Underline { get; set; }
      bool Italic { get; set; }
      bool Bold { get; set; }
      bool Strikeout { get; set; }
      int TableIndex { get; set; }
      bool Inherit { get; set; }
      IgnoreProperty IgnoreProperties { get; set; }

      FontStyle GetStyle();
   }
}
