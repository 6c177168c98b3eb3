using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo.DocumentManagement.Classes;

namespace ValnoRo.DocumentManagement.Interfaces
{
    /// <summary>
    /// This is the interface for the UI Behaviour of the DMS service
    /// </summary>
    public interface IDmsUI
    {
        /// <summary>
        /// Shows the settings dialog of the DMS
        /// </summary>
        void ShowConfigDialog();

        /// <summary>
        /// addDocumentAsExtern is passed by ref, so the dialog can change whether the document is
        /// added as external. The bool result is the dialog outcome.
        /// </summary>
        bool ShowResolveKeywordDialog(List<DmsKeyword> list, IcobraInfo gardatraInfo, string descriptionMessage, ref bool addDocumentAsExtern);

        /// <summary>
        /// Returns the WinForms DialogResult. Callers should compare it with Yes or No, not treat
        /// it as a bool.
        /// </summary>
        DialogResult AskYesNoQuestion(string messageText);

        /// <summary>
        /// Shows the conversion wizard dialog.
        /// </summary>
        void ShowDlgWizardConvert();
    }
}
