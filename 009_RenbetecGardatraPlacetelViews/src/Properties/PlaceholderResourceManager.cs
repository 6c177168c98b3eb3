namespace Renbetec.GardatraPlacetel.Views.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// No .resx exists for this assembly: every image resource is a blank placeholder.
    /// </summary>
    internal class PlaceholderResourceManager : ResourceManager
    {
        public override object GetObject(string name, CultureInfo culture)
        {
            return new Bitmap(16, 16);
        }
    }
}
