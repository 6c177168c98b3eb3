using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoRo.UserControlLib.ExternalControls
{
    /// <summary>
    /// Flags enum. The values are separate bits, so DesignMode | LoadOnStart equals 0x4010.
    /// </summary>
    [Flags]
    public enum ControlFlags
    {
        /// <summary>
        /// No special flags
        /// </summary>
        Default = 0,

        /// <summary>
        /// The control is in designmode
        /// </summary>
        DesignMode = 0x00000010,

        /// <summary>
        /// The control is loaded at viewmanager initialization
        /// </summary>
        LoadOnStart = 0x00004000,

        /// <summary>
        /// only one control per viewmanager instance can be created
        /// </summary>
        OneControlPerView = 0x00008000,
        DocumentScope = 0x00000040,
        GlobalScope = 0x00000080,
        MultiInstance = 0x00000400
    }

    /// <summary>
    /// A factory that registers an external control with the view manager and creates its
    /// instances.
    /// </summary>
    public interface IGardatraViewElementFactory
    {
        string DisplayName { get; }

        string ControlId { get; }

        Image SmallIcon { get; }

        Image LargeIcon { get; }

        ControlFlags Flags { get; }

        /// <summary>
        /// Returns a new control on each call. OneControlPerView in Flags limits this to one
        /// instance per view.
        /// </summary>
        Control CreateControlInstance();
    }
}
