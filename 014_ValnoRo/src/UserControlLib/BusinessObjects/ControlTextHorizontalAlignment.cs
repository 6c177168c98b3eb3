using System.ComponentModel;
using System.Resources;
using ValnoRo.Utilities;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// The horizontal text or control content alignment
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    [DefaultValue(ControlTextHorizontalAlignment.Default)]
    public enum ControlTextHorizontalAlignment
    {
        /// <summary>
        /// Automatic: The text aligns depending on its culture (e.g.: RTL languages = right aligned, LTR languages = left aligned)
        /// </summary>
        [Description("ControlTextHorizontalAlignment_Default")]
        Default = 0,

        /// <summary>
        /// The text is always left aligned
        /// </summary>
        [Description("ControlTextHorizontalAlignment_Left")]
        Left = 1,

        /// <summary>
        /// The text is always centered aligned
        /// </summary>
        [Description("ControlTextHorizontalAlignment_Center")]
        Center = 2,

        /// <summary>
        /// The text is always right aligned
        /// </summary>
        [Description("ControlTextHorizontalAlignment_Right")]
        Right = 3
    }
}
