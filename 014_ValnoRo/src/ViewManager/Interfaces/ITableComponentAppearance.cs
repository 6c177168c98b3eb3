/*
 * Defines a table's look: nullable colours for the selection marker, the query and odd rows, plus
 * a switch for the auto filter row.
 */
using System.Drawing;

namespace ValnoRo.ViewManager.Interfaces {

   public interface ITableComponentAppearance {

      Color? SelectionMarkerColor { get; set; }
      Color? QueryColor { get; set; }
      Color? OddRowColor { get; set; }
      bool ShowAutoFilterRow { get; set; }
   }
}
