using System.ComponentModel;
using System.Drawing;

namespace Gardatra.UserControlLib.UserControls
{
    /// <summary>
    /// Conversions of the appearance values the native view manager hands to its user controls.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// An OLE_COLOR (0x00BBGGRR, or a system colour index with the high bit set) as a Color.
        /// </summary>
        public static Color ColorFromValue(uint value)
        {
            return ColorTranslator.FromOle(unchecked((int)value));
        }

        /// <summary>
        /// A font descriptor in the invariant text form of a Font ("Arial, 9pt, style=Bold").
        /// </summary>
        public static Font ConvertFontDescriptor(string fontDescriptor)
        {
            return (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(fontDescriptor);
        }
    }
}
