using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;


namespace ValnoRo.Utilities
{
    public static class ImageUtility
    {
        /// <summary>
        /// Ändert die Größe eines Bildes entsprechend der übergebenen Size-Daten
        /// </summary>
        /// <param name="originalImage">Original-Image</param>
        /// <param name="newSize">Neue Size</param>
        /// <returns>Neues, resizetes Image</returns>
        public static Image ResizeImage(Image originalImage, Size newSize)
        {
            // A null image gives null instead of an exception, so callers must check the result.
            if (originalImage == null)
                return null;
            
            // The result is stretched to exactly newSize; the aspect ratio of the original is not
            // kept.
            Bitmap resizedImage = new Bitmap(newSize.Width, newSize.Height);

            using (Graphics gfx = Graphics.FromImage(resizedImage))
            {
                // These settings favour speed over quality, which suits thumbnails more than print
                // output.
                gfx.CompositingQuality = CompositingQuality.HighSpeed;
                gfx.SmoothingMode = SmoothingMode.HighSpeed;
                gfx.InterpolationMode = InterpolationMode.Low;
                gfx.DrawImage(originalImage, new Rectangle(0, 0, newSize.Width, newSize.Height));
            }

            return resizedImage;
        }

        /// <summary>
        /// Erzeugt einen Bytestream aus einem Image
        /// </summary>
        /// <param name="image">Image</param>
        /// <returns>Bytestream</returns>
        public static byte[] GetStream(Image image)
        {
            byte[] imageStream;
            using (var stmPhoto = new MemoryStream())
            {
                // BMP is uncompressed, so the array grows with width times height.
                image.Save(stmPhoto, System.Drawing.Imaging.ImageFormat.Bmp);
                imageStream = stmPhoto.ToArray();
            }
            return imageStream;
        }
    }
}
