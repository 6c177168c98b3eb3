/*
 * Declares a named view image of some ViewImageType. It can be rendered as a bitmap scaled to a
 * requested size or as a DevExpress SVG image, and it reports its size.
 */
using System.Drawing;

namespace ValnoRo.ViewManager.Interfaces {
   public interface IGardatraViewImage {

      ViewImageType ImageType { get; set; }
      string ImageName { get; set; }
      string ImageSourceName { get; set; }

      Image GetScaledBitmapImage(Size bitmapSize);
      DevExpress.Utils.Svg.SvgImage GetSvgImage();
      Size GetImageSize();
   }
}
