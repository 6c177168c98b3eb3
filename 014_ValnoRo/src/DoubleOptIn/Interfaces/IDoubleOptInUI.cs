/*
 * WinForms dialogs for double opt-in configuration and new registrations; the address is optional.
 */
using System.Windows.Forms;

using ValnoRo.Database.Data;

namespace ValnoRo.DoubleOptIn.Interfaces
{
    public interface IDoubleOptInUI
    {
        void ShowDoubleOptInConfigDialog(IWin32Window parent);

        void ShowNewRegistrationDialog(IWin32Window parent, ReadOnlyDynamicClass address = null);
    }
}
