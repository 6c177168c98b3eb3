using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using DevExpress.Utils.Svg;

namespace BririZa.Properties
{
    /// <summary>
    /// No .resx of this assembly exists: the strings come from the generated Resources.resx, and
    /// every image is a blank placeholder (16x16, or 32x32 where the name ends in 32; the one SVG
    /// image an empty SVG).
    /// </summary>
    internal class PlaceholderResourceManager : ResourceManager
    {
        private static readonly HashSet<string> SvgNames = new HashSet<string> { "magnifying_glass" };
        private readonly Dictionary<string, object> _images = new Dictionary<string, object>();

        public PlaceholderResourceManager(string baseName, Assembly assembly) : base(baseName, assembly)
        {
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            lock (_images)
            {
                if (!_images.TryGetValue(name, out object image))
                {
                    if (SvgNames.Contains(name))
                    {
                        image = SvgImage.FromStream(new MemoryStream(Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\"/>")));
                    }
                    else
                    {
                        int size = name.EndsWith("32") ? 32 : 16;
                        image = new Bitmap(size, size, PixelFormat.Format32bppArgb);
                    }
                    _images[name] = image;
                }
                return image;
            }
        }
    }
}
