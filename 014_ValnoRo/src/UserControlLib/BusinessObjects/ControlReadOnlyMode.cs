using System.ComponentModel;
using System.Resources;
using ValnoRo.Utilities;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// Controls the read-only mode of a control
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    [DefaultValue(ControlReadOnlyMode.Default)]
    public enum ControlReadOnlyMode
    {
        /// <summary>
        /// Default: The readonly mode is at run-time controlled by record set and/ or user's assigned role
        /// </summary>
        [Description("ControlReadOnlyMode_Default")]
        Default = 0,

        /// <summary>
        /// Always read-only in edit mode
        /// </summary>
        [Description("ControlReadOnlyMode_ReadOnly")]
        ReadOnly = 1
    }
}
