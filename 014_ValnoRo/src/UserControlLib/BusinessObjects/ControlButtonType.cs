using System.ComponentModel;
using System.Resources;
using ValnoRo.Utilities;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// The type of the control button
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    [DefaultValue(ControlButtonType.DependOnFieldtype)]
    public enum ControlButtonType
    {
        /// <summary>
        /// IControl has no control button
        /// </summary>
        [Description("ControlButtonType_None")]
        None = 1,

        /// <summary>
        /// Automatic: Show a control button if the field type is an internet, e-mail, phone (or iPhone if internet connection is available, else telephone) or Skype account field
        /// </summary>
        [Description("ControlButtonType_DependOnFieldtype")]
        DependOnFieldtype = 0,

        /// <summary>
        /// Show a control button to call the field content as an internet link
        /// </summary>
        [Description("ControlButtonType_Internet")]
        Internet = 5,

        /// <summary>
        /// Show a control button to call the field content as an application
        /// </summary>
        [Description("ControlButtonType_RunApplication")]
        RunApplication = 8,

        /// <summary>
        /// Show a control button to call the field content as a phone number
        /// </summary>
        [Description("ControlButtonType_Phone")]
        Phone = 4,

        /// <summary>
        /// Show a control button to call the field content as an e-Mail account, including a preview of possible surrogates
        /// </summary>
        [Description("ControlButtonType_EMail")]
        EMail = 6,

        /// <summary>
        /// Show a control button to all the field content as a Skype account/ number
        /// </summary>
        [Description("ControlButtonType_Skype")]
        Skype = 7
    }
}
