using System.ComponentModel;
using ValnoRo.Utilities;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// the view mode of a picture
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum PictureViewMode
    {
        /// <summary>
        /// The picture is shown in its original form
        /// </summary>
        [Description("PictureViewMode_Normal")]
        Normal = 0,

        /// <summary>
        /// The picture is shown as a preview
        /// </summary>
        [Description("PictureViewMode_Preview")]
        Preview = 1
    }
}
