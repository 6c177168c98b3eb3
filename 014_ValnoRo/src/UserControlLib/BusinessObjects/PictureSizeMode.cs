using System.ComponentModel;
using System.Resources;
using ValnoRo.Utilities;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// the size mode of an pictureEdit
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum PictureSizeMode
    {
        /// <summary>
        /// Content responds to containing Control bounds
        /// </summary>
        [Description("PictureSizeMode_Normal")]
        Normal = 0,

        /// <summary>
        /// Picture is located at the IControl default position
        /// </summary>
        [Description("PictureSizeMode_Center")]
        Center = 1,

        /// <summary>
        /// Content responds to image size
        /// </summary>
        [Description("PictureSizeMode_Stretch")]
        Stretch = 2,

        /// <summary>
        /// Stretch the image to the space available.
        /// </summary>
        [Description("PictureSizeMode_Scale")]
        Scale = 3
    }
}
