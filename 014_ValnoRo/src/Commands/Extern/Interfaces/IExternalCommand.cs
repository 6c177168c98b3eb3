/*
 * Declares a command supplied by an external module, with ribbon display data and property change
 * notification.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ValnoRo.Commands.Interfaces;

namespace ValnoRo.Commands.Extern.Interfaces
{
    /// <summary>
    /// A command provided by an external module.
    /// </summary>
    public interface IExternalCommand : IGardatraCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Obsolete makes the compiler warn wherever this property is used; SvgIcon supplies the
        /// icon as raw bytes.
        /// </summary>
        [Obsolete("Use SvgIcon instead.")]
        Image LargeIcon { get; }

        [Obsolete("Use SvgIcon instead.")]
        Image SmallIcon { get; }

        string Tooltip { get; }

        string Caption { get; }

        byte[] SvgIcon { get; }

        RibbonCommandStyle Style { get; }
    }
}
