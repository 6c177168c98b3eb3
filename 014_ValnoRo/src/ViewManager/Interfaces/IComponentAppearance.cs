/*
 * Declares the full visual state of a view component. This covers a selection flag, nullable
 * colours for text, background, items and labels, and text and label fonts, each paired with an
 * inherited flag. It also covers an image given by name with size and alignment, four margins and
 * a border switch.
 */
using System.Drawing;

namespace ValnoRo.ViewManager.Interfaces {
   
   public interface IComponentAppearance {

      bool Selected { get; set; }

      Color? ForeColor { get; set; }
      Color? BackgroundColor { get; set; }
      Color? ItemBackgroundColor { get; set; }

      Color? LabelTextColor { get; set; }
      Color? LabelBackgroundColor { get; set; }

      IGardatraFontDescriptor TextFont { get; set; }
      bool TextFontInherited { get; set; }

      IGardatraFontDescriptor LabelFont { get; set; }
      bool LabelFontInherited { get; set; }

      string ImageName { get; set; }
      Size ImageSize { get; set; }
      GardatraImageAlignment ImageAlignment { get; set; }

      /// <summary>
      /// The ...Def members are read-only counterparts of several settable colours, fonts and the
      /// image name above. They have no setters.
      /// </summary>
      Color? ForeColorDef { get; }
      Color? BackgroundColorDef { get; }
      Color? LabelTextColorDef { get; }
      Color? LabelBackgroundColorDef { get; }
      IGardatraFontDescriptor TextFontDef { get; }
      IGardatraFontDescriptor LabelFontDef { get; }
      string ImageNameDef { get; }

      int MarginLeft { get; set; }
      int MarginTop { get; set; }
      int MarginRight { get; set; }
      int MarginBottom { get; set; }

      bool ShowBorders { get; set; }
   }
}
