using System.ComponentModel;
using System.Resources;
using ValnoRo.Utilities;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// Defines the layout mode of the LABEL controls' texts.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum GroupTextAlignmentMode
    {
        /// <summary>
        /// Normal mode: All LABEL controls in relation to the FIELD controls of EVERY group controls have the same length.
        /// </summary>
        [Description("GroupTextAlignmentMode_Normal")]
        Normal = 0,

        /// <summary>
        /// Local group mode: All LABEL controls in relation to the FIELD controls of a group control have the same length. The next group controls may have a different size.
        /// </summary>
        [Description("GroupTextAlignmentMode_LocalGroup")]
        LocalGroup = 1
    }
}
