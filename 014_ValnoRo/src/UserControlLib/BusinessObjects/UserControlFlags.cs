using System;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// Flags for user control (normally reclaimed in attributes for the control).
    /// </summary>
    [Flags]
    public enum UserControlFlags
    {
        /// <summary>
        /// Default (empty) property
        /// </summary>
        Default = 0,

        /// <summary>
        /// This control is a gardatra system component. Cannot be unload. Dont include this control in control list in gardatra view builder.
        /// </summary>
        SystemComponent = 4 * 1024, // 0x0001 - 0x1000 - 4096

        /// <summary>
        /// The field has his own setting dialog
        /// </summary>
        HasSettingsDialog = 2, // 0x0002 

        /// <summary>
        /// Don't include this control in control list in gardatra view builder.
        /// </summary>
        HideInViewEditor = 4, //0x0004

        /// <summary>
        /// DesignMode
        /// </summary>
        DesignMode = 16, //0x0010

        /// <summary>
        /// Only one instance per view
        /// </summary>
        OneControlPerView = 32 * 1024, // 0x0000 - 0x8000 - 32768

        /// <summary>
        /// 256 and 512 are separate bits, so one value can carry both load methods.
        /// </summary>
        ControlLoadByXml = 256, //0x0100
        ControlLoadByMef = 512, // 0x0200


        /// <summary>
        /// The comments beside SystemComponent, UseDotNetContainer, LoadOnStart and
        /// OneControlPerView give 4096, 8192, 16384 and 32768; each is a single bit that does not
        /// clash with the lower flags.
        /// </summary>
        UseDotNetContainer = 8 * 1024, // 0x0000 - 0x2000 - 8192

        LoadOnStart = 16 * 1024, //0x4000
        HasTitle = 1, //0x0001
        DocumentScope = 64, //0x0040
        GlobalScope = 128, //0x0080
        MultiInstance = 1024, //0x0400

    }
}
