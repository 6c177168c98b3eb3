using ValnoRo.Database.Data;
using ValnoRo.UnitOfWorkManagement;

namespace ValnoRo.Mandator.Interfaces
{
    /// <summary>
    /// Dialogs for editing mandators.
    /// </summary>
    public interface IMandatorDialogs
    {
        /// <summary>
        /// Opens the dialog for editing mandators.
        /// </summary>
        void ShowMandatorEditDialog();

        /// <summary>
        /// Zeigt den Analyzer zum UseMultiMandator of DatabaseSchema = OutCommented
        /// </summary>
        void ShowAnalyzer();
    }
}
