using System.ComponentModel;
using System.Resources;
using ValnoRo.Utilities;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// Defines the layout mode of the the extra buttons' images.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum TextVertAlignmentMode
    {
        /// <summary>
        /// layout mode defined by the control's definition: EditButtonHorzAlignment is set to
        ///  the opposite side of the controls label (e.g.: text after, edit button before)
        ///  and the ego is set accordingly (e.g.: centered, left button has default width)
        /// </summary>
        [Description("TextVertAlignmentMode_Default")]
        Default = 0,

        /// <summary>
        /// the images are top vertical aligned
        /// </summary>
        [Description("TextVertAlignmentMode_Top")]
        Top = 1,

        /// <summary>
        /// the images are center vertical aligned
        /// </summary>
        [Description("TextVertAlignmentMode_Center")]
        Center = 2,

        /// <summary>
        /// the images are bottom vertical aligned
        /// </summary>
        [Description("TextVertAlignmentMode_Bottom")]
        Bottom = 3
    }
}
