using System;
using System.Drawing;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface UserControlButton
    /// </summary>
    public interface IUserControlButton : IUserControlBase, ISupportExtraButton
    {
        /// <summary>
        /// Angezeigter Text
        /// </summary>
        string ButtonText { get; set; }

        /// <summary>
        /// Der Text, der als Tooltip beim Hovern über den Button angezeigt werden soll
        /// </summary>
        string ToolTipText { get; set; }

        /// <summary>
        /// Enhält den Text, der im Template geändert werden kann
        /// </summary>
        string ButtonTemplateText { get; set; }

        /// <summary>
        /// Picture Image des Buttons
        /// </summary>
        Image ButtonImage { get; set; }

        /// <summary>
        /// Event für Schließungs-Reaktionen im parentDialog
        /// </summary>
        event EventHandler<bool> SaveAndCloseRecordDialogEvent;

        /// <summary>
        /// Gibt an wie das Image gerendert werden soll.
        /// </summary>
        int ImageAlignment { get; set; }

        /// <summary>
        /// Schließt den IRecordDialog.
        /// </summary>
        /// <param name="save"></param>
        void SaveAndCloseRecordDialog(bool save);
    }
}
