/*
 * Declares a single operation for showing a web search configuration dialog.
 */
using System.Windows.Forms;

namespace ValnoRo.WebSearch.Interfaces.Intern
{
    public interface IWebSearchUI
    {
        void ShowConfigDialog();
    }
}
