/*
 * Supplies default text and label font descriptors, and turns any font descriptor into a
 * System.Drawing.Font.
 */
using System.Drawing;

namespace ValnoRo.ViewManager.Interfaces {
   
   public interface IGardatraFontController {
   
      IGardatraFontDescriptor DefaultTextFontDescriptor { get; }
      IGardatraFontDescriptor DefaultLabelFontDescriptor { get; }

      Font GetFont(IGardatraFontDescriptor fontDescriptor);
   }
}
