using System.ComponentModel;
using System.Resources;
using ValnoRo.Utilities;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// Defines the layout mode of a control's label.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum TextAlignmentMode
    {
        /// <summary>
        /// Normal mode: The ego is set to a fixed size (standard), all labels are left aligned, and the ego is positioned at a layout defined position. 
        /// </summary>
        [Description("TextAlignmentMode_Normal")]
        Normal = 0,

        /// <summary>
        /// Ego mode: another behaviour of the ego settings
        /// </summary>
        [Description("TextAlignmentMode_EgoMode")]
        EgoMode = 1,

        /// <summary>
        /// Custom mode: The whole layout footprint of the control can be defined freely
        /// </summary>
        [Description("TextAlignmentMode_Custom")]
        Custom = 2
    }
}
