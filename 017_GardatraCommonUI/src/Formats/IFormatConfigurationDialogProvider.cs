/*
 * Contract for serving a FormatConfigurationDialog: it gives a title, a description per dialog
 * mode and a help id, fills and saves the dialog, lists format helpers for an area name, and opens
 * the format manager over an owner window.
 */
using System.Collections.Generic;
using ValnoRo.FormatManager.Interfaces;
using ValnoRo.FormatManager.Types;

namespace Gardatra.CommonUI.Formats
{
    public interface IFormatConfigurationDialogProvider
    {
        string GetTitle();
        string GetDescription(FormatConfigurationDialog.DialogMode mode);
        string HelpId { get; }
        void InitDialog(FormatConfigurationDialog dialog);
        void Save(FormatConfigurationDialog dialog);
        FormatType GetFormatType();
        IEnumerable<FormatConfigurationDisplayHelper> GetFormatsForArea(string areaName);
        IFormatConfigurationSettings GetSettingsInterface();
        void ShowFormatManager(System.Windows.Forms.IWin32Window owner);


        /// <summary>
        /// Read and write, unlike the other members, so the selection can be changed from outside.
        /// </summary>
        string CurrentSelectedDefaultSendType { get; set; }


    }
}
