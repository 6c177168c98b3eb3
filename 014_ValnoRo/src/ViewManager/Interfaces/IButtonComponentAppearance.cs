/*
 * Declares button appearance settings: description text with an optional colour and a size, plus
 * tooltip text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValnoRo.ViewManager.Interfaces {
   public interface IButtonComponentAppearance {

      string DescriptionText { get; set; }
      Color? DescriptionColor { get; set; }
      int DescriptionSize { get; set; }
      string ToolTipText { get; set; }
   }
}
